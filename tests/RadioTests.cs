/*
 * Exercises the radio controls of the form: transceiver CAT connection, frequency set and
 * read-back through an IF offset, VFO toggle, init, mode and split, the Doppler timers, the
 * frequency helpers, the PCR1000 receiver, the GPS port and the port-list refresh. Radio builds an
 * App whose settings point the transceiver at a device under App.Sims; each such device keeps a
 * log that App.Mark and App.Sim read from a position onward. Cases take App.Mark before acting and
 * search only the later log with Last and Kind, so earlier commands cannot satisfy a check. Values
 * the form writes back into boxes are read with Num or app.Text.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace demo_form.Tests
{
    /// <summary>
    /// The radio side (issue 5): FT-817 and TS-2000 by CAT, the PCR1000 receiver and the GPS, each
    /// on its stand-in under App.Sims. Frequencies are read back through the program; what the
    /// program cannot read back (modes, split, PCR1000 commands) is taken from the stand-in's log.
    /// </summary>
    public class RadioTests
    {
        static App Radio(string radio, bool connect = true)
        {
            // Passes setting lines naming the radio, its port App.Sims/<radio in lower case> and a
            // controller port at App.Sims/none; connect is handed to App as its first argument.
            return new App(connect, "TRANSCEIVER " + radio, "TransceiverPORT " + App.Sims + "/" + radio.ToLowerInvariant(),
                "ControllerComPort " + App.Sims + "/none");
        }

        static double Num(App app, string box)
        {
            double v;
            // An empty or unparsable box gives NaN, so InRange fails on a comparison instead of
            // throwing a parse exception.
            return double.TryParse(app.Text(box), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : double.NaN;
        }

        /// <summary>Clicks a radio button as the user does (its group then unchecks the others).</summary>
        static void Pick(App app, string radio)
        {
            RadioButton r = app.Get<RadioButton>(radio);
            app.Show(r);
            // PerformClick runs the click handler that sends the choice to the radio; Pump lets it
            // finish before the log is read.
            r.PerformClick();
            app.Pump(100);
        }

        /// <summary>The last match of pattern in what the stand-in logged since mark, or null.</summary>
        static string Last(string device, long mark, string pattern)
        {
            // App.Sim returns the device's log from mark on; only the last match counts, so a
            // later command of the same kind overrides an earlier one.
            MatchCollection all = Regex.Matches(App.Sim(device, mark), pattern);
            return all.Count == 0 ? null : all[all.Count - 1].Value;
        }

        /// <summary>A pattern for notes of the same kind: the note with its last word left open.</summary>
        static string Kind(string note)
        {
            // Everything up to and including the last space is kept literally and the last word
            // left open, e.g. "VFO A mode 0x0A" becomes "VFO A mode " plus \S+ and also matches
            // "VFO A mode 0x02"; a note with no space becomes \S+ alone.
            return Regex.Escape(note.Substring(0, note.LastIndexOf(' ') + 1)) + @"\S+";
        }

        [Fact]
        public void Transceiver_connects_by_radio_type_and_close_disables_the_cat_buttons()
        {
            string[] cat = { "button48", "button50", "button53", "button54", "button55", "button56", "button59" };
            Ui.Run(() =>
            {
                using (App app = Radio("FT817", connect: false))
                {
                    SerialPort port = app.Get<SerialPort>("portTransceiver");
                    // textBox26 and textBox59 become WaitAfterWrite and WaitAfterRead when
                    // button28 connects, as the checks on 40 and 30 show.
                    app.Type("textBox26", "40");
                    app.Type("textBox59", "30");
                    app.Click("button28");
                    Assert.True(port.IsOpen);
                    Assert.Contains("FT817 connected on " + App.Sims + "/ft817", app.Log);
                    // The FT817 connection uses two stop bits and the TS2000 below, on the same
                    // SerialPort object, uses one, so the port settings follow the radio type on
                    // each connect.
                    Assert.Equal(StopBits.Two, port.StopBits);
                    Assert.Equal(40, app.Get<int>("WaitAfterWrite"));
                    Assert.Equal(30, app.Get<int>("WaitAfterRead"));

                    app.Click("button27");
                    Assert.False(port.IsOpen);
                    // Closing with button27 must disable every CAT button in cat.
                    Assert.All(cat, b => Assert.False(app.Get<Button>(b).Enabled, b));

                    app.Show(app.Get<Control>("comboBox20"));
                    app.Get<ComboBox>("comboBox20").SelectedItem = "TS2000";
                    app.Type("comboBox5", App.Sims + "/ts2000");
                    app.Type("textBox26", "60");
                    // Reconnecting the same port object as a TS2000 with a new write wait must
                    // re-enable all of them.
                    app.Click("button28");
                    Assert.True(port.IsOpen);
                    Assert.Contains("TS2000 connected on " + App.Sims + "/ts2000", app.Log);
                    Assert.Equal(StopBits.One, port.StopBits);
                    Assert.Equal(60, app.Get<int>("WaitAfterWrite"));
                    Assert.All(cat, b => Assert.True(app.Get<Button>(b).Enabled, b));
                }
            });
        }

        [Fact]
        public void Transceiver_connect_and_close_report_a_missing_or_already_open_port()
        {
            Ui.Run(() =>
            {
                using (App app = new App(false, "TransceiverPORT " + App.Sims + "/noradio"))
                {
                    // Closing before any open is reported in the log instead of throwing.
                    app.Click("button27");
                    Assert.Contains("Port not open. Nothing to close", app.Log);
                    app.Click("button28");
                    Assert.Contains("Cannot open transceiver port " + App.Sims + "/noradio", app.Log);
                    Assert.False(app.Get<SerialPort>("portTransceiver").IsOpen);

                    app.Type("comboBox5", App.Sims + "/ft817");
                    app.Click("button28");
                    // The second connect must be refused with a log line and leave the first
                    // connection open.
                    app.Click("button28");
                    Assert.Contains("Transceiver port already open", app.Log);
                    Assert.True(app.Get<SerialPort>("portTransceiver").IsOpen);
                }
            });
        }

        /// <summary>The radio holds the frequency less the IF offset: read with offset 0 it shows the IF.</summary>
        [Theory]
        [InlineData("FT817")]
        [InlineData("TS2000")]
        public void Rx_and_tx_are_set_less_the_if_offset_and_read_back(string radio)
        {
            Ui.Run(() =>
            {
                using (App app = Radio(radio))
                {
                    // The IF offset defaults to 1152000000 Hz, so setting 1296.1 MHz puts 144.1
                    // MHz on the radio, as the read with offset 0 below shows.
                    Assert.Equal("1152000000", app.Text("textBox16"));
                    app.Type("textBox65", "1296.1");
                    app.Click("button53");
                    app.Type("textBox93", "1296.2");
                    app.Click("button54");
                    // After button54, textBox7 holds the TX frequency in Hz.
                    Assert.Equal("1296200000", app.Text("textBox7"));

                    // With offset 0, button56 reads both VFOs as the radio holds them; with the
                    // offset restored, button48 reads RX and button55 TX, each adding it back.
                    app.Type("textBox16", "0");
                    app.Click("button56");
                    Assert.Equal("144.1", app.Text("textBox65"));
                    Assert.Equal("144.2", app.Text("textBox93"));
                    app.Type("textBox16", "1152000000");
                    app.Click("button48");
                    app.Click("button55");
                    Assert.Equal("1296.1", app.Text("textBox65"));
                    Assert.Equal("1296.2", app.Text("textBox93"));
                }
            });
        }

        [Fact]
        public void Toggle_vfo_swaps_the_ft817_between_its_rx_and_tx_vfos()
        {
            Ui.Run(() =>
            {
                using (App app = Radio("FT817"))
                {
                    app.Type("textBox65", "1296.11");
                    app.Click("button53");
                    app.Type("textBox93", "1296.22");
                    app.Click("button54");
                    // button50 swaps VFOs, so the RX read after it returns the value set as TX; a
                    // second swap brings the RX value back.
                    app.Click("button50");
                    app.Click("button48");
                    string toggled = app.Text("textBox65");
                    app.Click("button50");
                    app.Click("button48");
                    Assert.Equal("1296.22", toggled);
                    Assert.Equal("1296.11", app.Text("textBox65"));

                    // A TX read that gets no reply in time still swaps the radio back to its RX VFO.
                    app.Set("WaitAfterWrite", 0);
                    // WaitAfterWrite 0 is what makes the read time out; the mark taken here limits
                    // the VFO check to this read.
                    long mark = App.Mark("ft817");
                    app.Click("button55");
                    Assert.Contains("Check connection to Radio", app.Log);
                    Assert.Equal("VFO A now", Last("ft817", mark, @"VFO \S+ now"));
                }
            });
        }

        /// <summary>notes: what the stand-in last logged of each kind (the last word varies).</summary>
        [Theory]
        [InlineData("FT817", "button59", "1296.065", "radioButton7", "radioButton10", "split on", "VFO A mode 0x0A", "VFO B mode 0x0A")]
        [InlineData("FT817", "button64", "1296.02", "radioButton7", "radioButton9", "split on", "VFO A mode 0x0A", "VFO B mode 0x02")]
        [InlineData("TS2000", "button59", "1296.065", "radioButton5", "radioButton8", "transmit VFO B", "receive VFO A", "VFO A mode USB", "VFO B mode USB")]
        [InlineData("TS2000", "button64", "1296.02", "radioButton5", "radioButton9", "transmit VFO B", "receive VFO A", "VFO A mode USB", "VFO B mode CW")]
        public void Init_sets_split_modes_and_band_start_on_both_vfos(string radio, string button, string mhz, string rxMode, string txMode, params string[] notes)
        {
            Ui.Run(() =>
            {
                using (App app = Radio(radio))
                {
                    string device = radio.ToLowerInvariant();
                    // The mark follows connecting so only the init's commands are matched.
                    long mark = App.Mark(device);
                    app.Click(button);
                    Assert.Contains("Transceiver init done", app.Log);
                    foreach (string note in notes)
                        Assert.Equal(note, Last(device, mark, Kind(note)));
                    // Init must also check the matching RX and TX mode radio buttons on the form.
                    Assert.True(app.Get<RadioButton>(rxMode).Checked, rxMode);
                    Assert.True(app.Get<RadioButton>(txMode).Checked, txMode);

                    // Zeroing both boxes and reading with button56 shows the band start that init
                    // put on both VFOs.
                    app.Type("textBox65", "0");
                    app.Type("textBox93", "0");
                    app.Click("button56");
                    Assert.Equal(mhz, app.Text("textBox65"));
                    Assert.Equal(mhz, app.Text("textBox93"));
                }
            });
        }

        [Theory]
        [InlineData("FT817", "VFO A mode 0x02", "VFO B mode 0x01", "split on", "split off")]
        [InlineData("TS2000", "VFO A mode CW", "VFO B mode USB", "transmit VFO B", "transmit VFO A")]
        public void Mode_and_split_radios_reach_the_radio(string radio, string rxCw, string txUsb, string splitOn, string splitOff)
        {
            Ui.Run(() =>
            {
                using (App app = Radio(radio))
                {
                    string device = radio.ToLowerInvariant();
                    long mark = App.Mark(device);
                    // radioButton6 gives RX CW, radioButton8 TX USB, radioButton19 split on and
                    // radioButton20 split off, each sent to the radio as soon as it is clicked.
                    Pick(app, "radioButton6");
                    Assert.Equal(rxCw, Last(device, mark, Kind(rxCw)));
                    Pick(app, "radioButton8");
                    Assert.Equal(txUsb, Last(device, mark, Kind(txUsb)));
                    Pick(app, "radioButton19");
                    Assert.Equal(splitOn, Last(device, mark, Kind(splitOn)));
                    // A new mark is needed before switching split off, since the split-on line
                    // also matches the pattern used next.
                    mark = App.Mark(device);
                    Pick(app, "radioButton20");
                    // Kind(splitOn) also matches the off line: "split on" gives "split \S+" and
                    // "transmit VFO B" gives "transmit VFO \S+".
                    Assert.Equal(splitOff, Last(device, mark, Kind(splitOn)));
                }
            });
        }

        /// <summary>
        /// FT817: the TX timer tunes the active VFO (set_TX_freq's continuous Doppler call does not
        /// toggle VFOs). Each interval outlasts one tick's CAT exchange, or Mono's DoEvents (hence
        /// Pump) never runs dry and never returns.
        /// </summary>
        [Fact]
        public void Doppler_timers_tune_the_rx_vfo_and_the_tx_vfo_until_stopped()
        {
            Ui.Run(() =>
            {
                using (App app = Radio("FT817"))
                {
                    Timer rx = app.Get<Timer>("timer4"), tx = app.Get<Timer>("timer5");
                    // textBox1 is timer4's interval in ms and textBox78 the RX frequency it tunes
                    // to; button11 starts the timer and button13 stops it.
                    app.Type("textBox1", "1000");
                    app.Type("textBox78", "1296.07");
                    app.Click("button11");
                    Assert.Equal(1000, rx.Interval);
                    Assert.True(app.WaitFor(() => app.Text("textBox65") == "1296.07", 3000));
                    app.Click("button13");
                    Assert.False(rx.Enabled);

                    app.Type("textBox13", "2500");
                    app.Type("textBox6", "1296.1");
                    app.Type("textBox77", "2");
                    app.Click("button29");
                    Assert.Equal(2500, tx.Interval);
                    // 1296.1 MHz less textBox77's 2 kHz gives 1296.098 in the TX box; the 6 s wait
                    // covers two 2.5 s ticks.
                    Assert.True(app.WaitFor(() => app.Text("textBox93") == "1296.098", 6000));
                    app.Click("button14");
                    Assert.False(tx.Enabled);

                    app.Type("textBox65", "0");
                    // Reading RX after zeroing its box returns the TX timer's value, so that timer
                    // tuned the VFO active at the time.
                    app.Click("button48");
                    Assert.Equal("1296.098", app.Text("textBox65"));
                }
            });
        }

        [Fact]
        public void Doppler_timers_stop_on_a_frequency_they_cannot_read()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    app.Type("textBox1", "100");
                    app.Type("textBox13", "100");
                    // Empty frequency boxes cannot be parsed, so each timer must disable itself on
                    // its first 100 ms tick and log why.
                    app.Type("textBox78", "");
                    app.Type("textBox6", "");
                    app.Click("button11");
                    app.Click("button29");
                    Assert.True(app.WaitFor(() => !app.Get<Timer>("timer4").Enabled && !app.Get<Timer>("timer5").Enabled, 2000));
                    Assert.Contains("Error,RX timer disabled", app.Log);
                    Assert.Contains("Error,TX timer disabled", app.Log);
                }
            });
        }

        [Fact]
        public void Msync_send_and_reinit_retune_the_radio()
        {
            Ui.Run(() =>
            {
                using (App app = Radio("FT817"))
                {
                    app.Type("textBox6", "1296.1");
                    app.Type("textBox77", "2");
                    // button105 computes 1296.1 MHz less 2 kHz, 1296.098, and sends it; reading TX
                    // after zeroing the box shows the radio holds it.
                    app.Click("button105");
                    Assert.Equal("1296.098", app.Text("textBox93"));
                    app.Type("textBox93", "0");
                    app.Click("button55");
                    Assert.Equal("1296.098", app.Text("textBox93"));

                    app.Type("textBox65", "1296.05");
                    app.Type("textBox93", "1296.07");
                    // button79 sends both boxes again; zeroing them and reading with button56 must
                    // return the values sent.
                    app.Click("button79");
                    app.Type("textBox65", "0");
                    app.Type("textBox93", "0");
                    app.Click("button56");
                    Assert.Equal("1296.05", app.Text("textBox65"));
                    Assert.Equal("1296.07", app.Text("textBox93"));
                }
            });
        }

        /// <summary>inputs: "box=value;…"; textBox20 is the CW offset in Hz, textBox77/74 are kHz.</summary>
        [Theory]
        [InlineData("button1", "radioButton9,radioButton13", "textBox6=1296.1;textBox77=2;textBox20=700", "textBox93", 1296.0987)]
        [InlineData("button60", "", "textBox73=1296.2;textBox77=2;textBox20=700", "textBox93", 1296.198)]
        [InlineData("button62", "radioButton9,radioButton11", "textBox79=1296.3;textBox77=2;textBox20=700", "textBox93", 1296.2987)]
        [InlineData("button61", "radioButton12", "textBox78=1296.05;textBox20=700", "textBox65", 1296.0493)]
        [InlineData("button63", "radioButton9,radioButton7", "textBox90=1296.07;textBox20=700", "textBox65", 1296.0693)]
        [InlineData("button15", "radioButton12", "textBox65=1296.1;textBox69=1296.09;textBox20=700", "textBox79", 1296.1107)]
        [InlineData("button101", "", "textBox6=1296.1;textBox74=1500", "textBox79", 1294.6)]
        public void Frequency_helpers_compute_with_the_cw_offset_where_their_modes_call_for_it(string button, string radios, string inputs, string result, double mhz)
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // Modes are picked before the inputs are typed so they are in force when the
                    // helper runs. E.g. button1 with 1296.1 MHz, 2 kHz and 700 Hz gives 1296.1 −
                    // 0.002 + 0.0007 = 1296.0987; button61 subtracts the offset, 1296.05 − 0.0007
                    // = 1296.0493; button60 and button101 apply none.
                    foreach (string r in radios.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        Pick(app, r);
                    // Each entry must have the form box=value, or kv[1] throws.
                    foreach (string[] kv in inputs.Split(';').Select(s => s.Split('=')))
                        app.Type(kv[0], kv[1]);
                    app.Click(button);
                    // A tolerance of 1e-7 MHz, 0.1 Hz, absorbs floating-point error while still
                    // telling a 700 Hz offset apart.
                    Assert.InRange(Num(app, result), mhz - 1e-7, mhz + 1e-7);
                }
            });
        }

        [Fact]
        public void Pcr1000_connects_tunes_sets_volume_and_offset_reads_the_smeter_and_closes()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // Clears the S-meter box, waits for the form to refill it, then parses the
                    // reply as hexadecimal.
                    Func<int> smeter = () =>
                    {
                        app.Type("textBox31", "");
                        Assert.True(app.WaitFor(() => app.Text("textBox31") != "", 3000));
                        return Convert.ToInt32(app.Text("textBox31"), 16);
                    };
                    // The mark comes before connecting so the power-on command is in range.
                    long mark = App.Mark("pcr1000");
                    app.Type("comboBox9", App.Sims + "/pcr1000");
                    app.Click("button82");
                    Assert.Contains("Connected to PCR1000", app.Log);
                    Assert.Equal("power on", Last("pcr1000", mark, @"power \S+"));

                    app.Type("textBox7", "1296065000");
                    app.Type("textBox21", "0");
                    app.Click("button83");
                    Assert.Contains("PCR1000 set : 1296065000", app.Log);
                    Assert.Equal("tuned 1296065000", Last("pcr1000", mark, @"tuned \d+"));
                    int on = smeter();

                    app.Type("textBox30", "20");
                    // button87 raises the volume box by one and sends it as J40; button88 lowers
                    // it and sends the value again.
                    app.Click("button87");
                    Assert.Equal("21", app.Text("textBox30"));
                    Assert.Equal("setting J40 = 21", Last("pcr1000", mark, @"setting J40 = \d+"));
                    app.Click("button88");
                    Assert.Equal("setting J40 = 20", Last("pcr1000", mark, @"setting J40 = \d+"));

                    // button2 adds 100 Hz to the offset in textBox21 and retunes to 1296065100;
                    // button73 returns it to 0.
                    app.Click("button2");
                    Assert.Equal("100", app.Text("textBox21"));
                    Assert.Equal("tuned 1296065100", Last("pcr1000", mark, @"tuned \d+"));
                    app.Click("button73");
                    Assert.Equal("0", app.Text("textBox21"));
                    Assert.Equal("tuned 1296065000", Last("pcr1000", mark, @"tuned \d+"));

                    app.Type("textBox7", "1296165000");
                    app.Click("button83");
                    int off = smeter();
                    // Tuning 100 kHz away must drop the reading by more than 0x20, so the meter
                    // follows the tuned frequency.
                    Assert.True(on > off + 0x20, "S-meter on the signal " + on + ", off it " + off);

                    app.Click("button81");
                    Assert.Contains("Disconnected from PCR1000", app.Log);
                    Assert.False(app.Get<SerialPort>("portPCR1000").IsOpen);
                    Assert.Equal("power off", Last("pcr1000", mark, @"power \S+"));
                }
            });
        }

        /// <summary>Both build fixed-width frequency fields by padding; 100 MHz is a decade.</summary>
        [Fact]
        public void Tune_commands_keep_their_width_on_an_exact_decade_and_refuse_out_of_range()
        {
            Ui.Run(() =>
            {
                using (App app = Radio("TS2000"))
                {
                    app.Type("comboBox9", App.Sims + "/pcr1000");
                    app.Click("button82");
                    // The mark follows connecting so only the tune commands are searched.
                    long mark = App.Mark("pcr1000");
                    app.Type("textBox21", "0");
                    app.Type("textBox7", "100000000");
                    app.Click("button83");
                    // A frequency one digit shorter than 1296065000 must still be tuned exactly as
                    // given.
                    string decade = Last("pcr1000", mark, @"tuned \d+");
                    mark = App.Mark("pcr1000");
                    app.Type("textBox7", "1310000000");
                    app.Click("button83");
                    // 1310000000 Hz must not reach the receiver at all; the form logs a frequency
                    // error instead.
                    string beyond = Last("pcr1000", mark, @"tuned \d+");

                    app.Type("textBox65", "1252");
                    // Record.Exception captures any throw so the later checks still run; with the
                    // 1152 MHz offset, 1252 MHz puts 100 MHz on the radio, read back with offset 0
                    // as "100".
                    Exception set = Record.Exception(() => app.Click("button53"));
                    app.Type("textBox16", "0");
                    app.Click("button48");

                    // Assert.Multiple runs every check and reports all failures together.
                    Assert.Multiple(
                        () => Assert.Equal("tuned 100000000", decade),
                        () => Assert.Null(beyond),
                        () => Assert.Contains("PCR1000 frequency error", app.Log),
                        () => Assert.Null(set),
                        () => Assert.Equal("100", app.Text("textBox65")));
                }
            });
        }

        [Fact]
        public void Gps_connects_shows_lock_and_position_copies_it_and_closes()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    app.Type("comboBox19", App.Sims + "/gps");
                    app.Show(app.Get<Control>("comboBox13"));
                    app.Get<ComboBox>("comboBox13").SelectedItem = "9600";
                    app.Click("button95");
                    SerialPort port = app.Get<SerialPort>("portGPS");
                    Assert.True(port.IsOpen);
                    // Picking 9600 in comboBox13 before button95 sets the port's baud rate.
                    Assert.Equal(9600, port.BaudRate);
                    Button gps = app.Get<Button>("button96");
                    Assert.True(app.WaitFor(() => gps.Text.EndsWith("GPS LOCKED"), 4000), gps.Text);
                    Assert.Equal(System.Drawing.Color.Green, gps.BackColor);

                    // textBox130 begins with the fix time as hhmmss.
                    TimeSpan fix = TimeSpan.ParseExact(app.Text("textBox130").Substring(0, 6), "hhmmss", CultureInfo.InvariantCulture);
                    double late = Math.Abs((DateTime.UtcNow.TimeOfDay - fix).TotalSeconds);
                    // The difference is taken both ways round midnight, e.g. a fix at 23:59:58
                    // read at 00:00:01 gives 86397 s, and 86400 − 86397 = 3 s passes.
                    Assert.True(Math.Min(late, 86400 - late) < 5, app.Text("textBox130"));
                    Assert.InRange(Num(app, "textBox131"), 37.98 - 1e-4, 37.98 + 1e-4);
                    Assert.InRange(Num(app, "textBox132"), 23.73 - 1e-4, 23.73 + 1e-4);
                    Assert.Matches(@"^Visible : 1[0-2]$", app.Text("label145"));
                    Assert.Matches(@"^Tracking : 0[7-9]$", app.Text("label146"));
                    Assert.Matches(@"^PDOP : \d+\.\d$", app.Text("label147"));
                    Assert.Equal("3D", app.Text("label148"));

                    app.Type("textBox28", "0");
                    app.Type("textBox29", "0");
                    // button97 copies the GPS latitude and longitude over the zeroed boxes.
                    app.Click("button97");
                    Assert.Equal(app.Text("textBox131"), app.Text("textBox28"));
                    Assert.Equal(app.Text("textBox132"), app.Text("textBox29"));

                    // button94 closes the port, stops timer9 and turns the lock button red.
                    app.Click("button94");
                    Assert.False(port.IsOpen);
                    Assert.False(app.Get<Timer>("timer9").Enabled);
                    Assert.Equal(System.Drawing.Color.Red, gps.BackColor);
                }
            });
        }

        [Fact]
        public void Refresh_fills_the_four_port_lists_with_the_machines_ports()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // The ports are read as the case runs, so the expected list matches whatever
                    // the machine has.
                    string[] names = SerialPort.GetPortNames();
                    app.Click("button104");
                    foreach (string box in new[] { "comboBox3", "comboBox5", "comboBox9", "comboBox19" })
                    {
                        ComboBox c = app.Get<ComboBox>(box);
                        Assert.Equal(names, c.Items.Cast<object>().Select(o => o.ToString()).ToArray());
                        // With no ports only the empty lists are compared, since there is no first
                        // name to select.
                        if (names.Length > 0) Assert.Equal(names[0], c.Text);
                    }
                }
            });
        }
    }
}
