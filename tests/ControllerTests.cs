/*
 * Drives Form1's antenna-controller features end to end. Each test starts the real form through
 * App, with init.txt lines that point it at a simulated EME_FUN_PWM, EME_FUN or SPID controller.
 * It then clicks buttons and types into boxes by field name, and checks the form's boxes, timers,
 * log and message boxes, plus what the simulated device logged after a Mark offset. Run wraps
 * every body so it starts on an idle, drained port and fails rather than hangs. Away picks targets
 * relative to the current reading, so a move always happens and stays in range. A running timer3
 * means a goto is under way; timer2 means AUTO tracking.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace demo_form.Tests
{
    /// <summary>
    /// Issue 5, controller part: the antenna controller on its serial port (EME_FUN_PWM, EME_FUN and
    /// SPID stand-ins of stubs/devices/sim.py), driven through Form1's own buttons and timers.
    /// </summary>
    public class ControllerTests
    {
        /// <summary>
        /// Base init lines for the EME_FUN_PWM tests. Tests extend them with With; a later line
        /// replaces an earlier one with the same key, because SetInit applies the lines in order.
        /// </summary>
        static readonly string[] EmeFun = { "ControllerComPort " + App.Sims + "/emefun", "TransceiverPORT " + App.Sims + "/ft817" };
        /// <summary>
        /// SPID setup with two pulses per degree on both axes, an accuracy of one pulse and an az
        /// range of -180..540. Tests use that range with Away when picking SPID az targets.
        /// </summary>
        static readonly string[] Spid = { "ControllerComPort " + App.Sims + "/spid", "TransceiverPORT " + App.Sims + "/ft817",
            "ANTENNA_CONTROLLER SPID_BIG_RAS", "AzPulsesPerDegree 2", "AzPulsesAccuracy 1", "LeftLimitPerDegree -180",
            "RightLimitDegrees 540", "ElPulsesPerDegree 2", "ElPulseAccuracy 1" };

        /// <summary>
        /// Starts Form1 connected with the given init.txt lines, once the controller is idle (CTS high).
        /// The stand-in keeps a pty open between sessions, so bytes a previous session left unread
        /// are dropped first. A watchdog closes the port if the UI thread stays stuck (Mono's DoEvents
        /// does not return while a timer handler outlasts its interval), so a hang fails the test.
        /// </summary>
        static void Run(string[] init, Action<App> body)
        {
            // Everything runs inside Ui.Run, so the form, its timers and the watchdog's port all
            // belong to the one STA thread.
            Ui.Run(() =>
            {
                using (App app = new App(true, init))
                {
                    SerialPort port = app.Get<SerialPort>("port");
                    // Waits up to 5 s for CTS or a closed port. If the port never opened, the body
                    // still runs and the tests see the closed-port paths.
                    app.WaitFor(() => !port.IsOpen || port.CtsHolding, 5000);
                    // Drains bytes a previous session left behind, so the first reply the form
                    // reads belongs to its own request.
                    if (port.IsOpen) port.DiscardInBuffer();
                    bool stuck = false;
                    // The watchdog fires once after 60 s on a thread-pool thread. Closing the port
                    // there makes any blocked serial read in the UI thread fail. The timer is
                    // disposed when body returns, so only the body is watched.
                    using (new System.Threading.Timer(_ => { stuck = true; port.Close(); }, null, 60000, System.Threading.Timeout.Infinite))
                    {
                        try
                        {
                            body(app);
                        }
                        finally
                        {
                            // This runs in finally, so the stuck flag is checked even when body
                            // threw. A port closed by the watchdog is reported here instead of as
                            // whatever error followed.
                            Assert.False(stuck, "the UI thread was stuck for a minute: the watchdog closed the controller port");
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Appends extra init lines. When a key repeats, the appended line wins, because SetInit
        /// replaces lines in array order.
        /// </summary>
        static string[] With(string[] init, params string[] more) { return init.Concat(more).ToArray(); }

        /// <summary>
        /// Reads the Enabled flag of one of Form1's WinForms timers through reflection.
        /// </summary>
        static bool Running(App app, string timer) { return app.Get<Timer>(timer).Enabled; }

        /// <summary>
        /// Parses a box as a double. It throws if the box holds anything that is not a number,
        /// which makes an unexpected reading fail the test.
        /// </summary>
        static double Num(App app, string box) { return double.Parse(app.Text(box)); }

        /// <summary>A target <paramref name="step"/> away from <paramref name="from"/> that stays within lo..hi.</summary>
        static double Away(double from, double step, double lo, double hi) { return from + step <= hi ? from + step : from - step; }

        /// <summary>Waits for the goto started by a click to end (timer3 off), noting whether the box changed while it ran.</summary>
        static bool ReadDuringMove(App app, string box, int ms)
        {
            // The starting text is captured before waiting, so any change the goto makes can be
            // detected.
            string before = app.Text(box);
            bool changed = false;
            app.WaitFor(() =>
            {
                // A change only counts while timer3 still runs. The final reading after the move
                // ends does not prove the box was refreshed during it.
                if (Running(app, "timer3") && app.Text(box) != before) changed = true;
                return !Running(app, "timer3");
            }, ms);
            // Returns false both when the box never changed and when the goto outlasted ms.
            // Callers check timer3 separately.
            return changed;
        }

        // ---------------------------------------------------------------- jobs

        [Fact]
        public void Controller_connects_at_startup_or_with_the_Connect_button()
        {
            // With connect true, the startup question is answered Yes, so the controller port
            // opens while Form1 is built.
            Run(EmeFun, app => Assert.Contains("EME_FUN_PWM connected on " + App.Sims + "/emefun", app.Log));
            Ui.Run(() =>
            {
                // With connect false, the startup questions are refused, so nothing connects until
                // button3.
                using (App app = new App(false, EmeFun))
                {
                    Assert.DoesNotContain("connected on", app.Log);
                    app.Click("button3");
                    Assert.Contains("EME_FUN_PWM connected on " + App.Sims + "/emefun", app.Log);
                    // A second connect on the already open port must only log, not reopen.
                    app.Click("button3");
                    Assert.Contains("Controller port already open", app.Log);
                }
            });
        }

        [Fact]
        public void Goto_az_el_and_azel_read_the_position_during_and_after_the_move()
        {
            Run(EmeFun, app =>
            {
                // button35 reads the position first, so textBox10 and textBox11 hold current
                // values for Away to move from.
                app.Click("button35");
                // Moves 20 degrees in az and 10 in el. For example, el 85 gives 75, because 95
                // would be over 90.
                double az = Away(Num(app, "textBox10"), 20, 0, 360), el = Away(Num(app, "textBox11"), 10, 0, 90);
                app.Type("textBox17", az.ToString());
                app.Click("button10");
                Assert.Contains("SENT GOTO AZ", app.Log);
                Assert.True(ReadDuringMove(app, "textBox10", 10000), "textBox10 did not follow the az move");
                Assert.False(Running(app, "timer3"));
                // The final reading must equal the target exactly, so the round trip through
                // controller counts must not lose precision at these step sizes.
                Assert.Equal(az, Num(app, "textBox10"));

                app.Type("textBox19", el.ToString());
                app.Click("button18");
                Assert.Contains("SENT GOTO EL", app.Log);
                Assert.True(ReadDuringMove(app, "textBox11", 10000), "textBox11 did not follow the el move");
                Assert.False(Running(app, "timer3"));
                Assert.Equal(el, Num(app, "textBox11"));

                el = Away(el, 10, 0, 90);
                // If the 20-degree az target would land within a degree of the new el, a 40-degree
                // step is used. For example, az 50 and el 70 give 90 instead of 70. Either way the
                // az and el targets differ.
                az = Away(az, Math.Abs(Away(az, 20, 0, 360) - el) < 1 ? 40 : 20, 0, 360);
                app.Type("textBox17", az.ToString());
                app.Type("textBox19", el.ToString());
                // button8 sends both axes in one goto, so the wait is longer (15 s) than for a
                // single axis.
                app.Click("button8");
                Assert.True(ReadDuringMove(app, "textBox10", 15000), "textBox10 did not follow the az/el move");
                Assert.False(Running(app, "timer3"));
                Assert.Equal(new[] { az, el }, new[] { Num(app, "textBox10"), Num(app, "textBox11") });
            });
        }

        [Fact]
        public void STOP_halts_the_move_and_latches_gotos_until_released()
        {
            Run(EmeFun, app =>
            {
                // The log offset is taken before the goto, so only the bytes of this move and stop
                // are searched.
                long mark = App.Mark("emefun");
                app.Click("button35");
                double az = Away(Num(app, "textBox10"), 30, 0, 360);
                app.Type("textBox17", az.ToString());
                app.Click("button10");
                // 200 ms lets the motor start before STOP, so the stop lands mid-move.
                app.Pump(200);
                app.Click("STOP");
                // Red on groupBox2 is the STOP latch; button32 later turns it back to Green.
                Assert.Equal(Color.Red, app.Get<Control>("groupBox2").BackColor);
                Assert.False(Running(app, "timer3") || Running(app, "timer2"));
                Assert.True(app.WaitFor(() => App.Sim("emefun", mark).Contains("stopped a at"), 2000), "the motor was not stopped");
                Match stopped = Regex.Match(App.Sim("emefun", mark), @"stopped a at (\d+)");
                // The stop count is compared with the target times ten (the controller counts
                // tenths of a degree, as the readings in Read_position show), so the motor must
                // have stopped short of the target.
                Assert.NotEqual(az * 10, double.Parse(stopped.Groups[1].Value));

                // While STOP is latched, a goto is refused with a message rather than sent.
                app.Click("button10");
                // The refusal message is expected on the log's second line.
                Assert.StartsWith("STOP is enabled/RELEASE STOP", app.Log.Split('\n')[1]);

                app.Click("button32");
                Assert.Equal(Color.Green, app.Get<Control>("groupBox2").BackColor);
                Assert.Contains("RELEASED STOP", app.Log);
                // Releasing STOP must also reach the device as a change of its RTS line, which the
                // simulator logs.
                Assert.True(app.WaitFor(() => App.Sim("emefun", mark).Contains("RTS low (stop released)"), 1000));
            });
        }

        [Fact]
        public void Counter_and_degree_presets_are_asked_for_sent_and_read_back()
        {
            Run(EmeFun, app =>
            {
                // Each preset is typed and then sent by its own button. Counters go through
                // button30/button31, degrees through button34/button33.
                app.Type("textBox15", "1500");
                app.Click("button30");
                app.Type("textBox53", "300");
                app.Click("button31");
                // After the counter presets, textBox8/textBox9 show exactly the counts that were
                // sent.
                Assert.Equal(new[] { "1500", "300" }, new[] { app.Text("textBox8"), app.Text("textBox9") });
                app.Type("textBox55", "160");
                app.Click("button34");
                app.Type("textBox54", "35");
                app.Click("button33");
                // The degree presets 160 and 35 must read back unchanged in textBox10/textBox11.
                Assert.Equal(new[] { "160", "35" }, new[] { app.Text("textBox10"), app.Text("textBox11") });
                // Four clicks, four confirmation boxes. Each was answered Yes, so every preset was
                // sent.
                Assert.Equal(4, app.Boxes.Count(b => b.StartsWith("This will program") || b.StartsWith("This sets")));
            });
        }

        [Fact]
        public void PWM_threshold_and_pulse_settings_reach_the_controller_at_connect_and_on_click()
        {
            // The mark is taken before Run so the settings sent during connect are captured.
            long mark = App.Mark("emefun");
            Run(With(EmeFun, "PWM_FAST_AZ 210", "PWM_SLOW_EL 82", "EL_SLOW_THRES 22", "ElPulsesPerDegree 12"), app =>
            {
                string sent = App.Sim("emefun", mark);
                // Each init value must appear in the simulator log as sent at connect, without any
                // click.
                foreach (string s in new[] { "fast PWM az = 210", "slow PWM el = 82", "slow threshold el = 22", "y el = 12" })
                    Assert.Contains("setting " + s, sent);

                mark = App.Mark("emefun");
                string[] boxes = { "textBox97", "textBox96", "textBox100", "textBox98", "textBox104", "textBox103", "textBox135", "textBox134" };
                // Fills the eight boxes with 301..308 in order, so each box maps to a distinct
                // value. For example, textBox97 gets 301 and textBox134 gets 308.
                for (int i = 0; i < boxes.Length; i++) app.Type(boxes[i], (301 + i).ToString());
                // button102 is clicked last and sends y el = 308, so waiting for that line means
                // all four sends have reached the device.
                foreach (string b in new[] { "button74", "button75", "button76", "button102" }) app.Click(b);
                Assert.True(app.WaitFor(() => App.Sim("emefun", mark).Contains("setting y el = 308"), 1000));
                sent = App.Sim("emefun", mark);
                // Names are listed in the same order as the boxes, so names[i] must be sent with
                // the value 301 + i.
                string[] names = { "fast PWM az", "fast PWM el", "slow PWM az", "slow PWM el", "slow threshold az", "slow threshold el", "x az", "y el" };
                for (int i = 0; i < names.Length; i++)
                    Assert.Contains("setting " + names[i] + " = " + (301 + i), sent);

                // Five-digit counts and a zero threshold are sent as entered.
                mark = App.Mark("emefun");
                // 12345 and 23456 check five-digit values; 0 checks that zero is sent rather than
                // dropped.
                app.Type("textBox104", "12345");
                app.Type("textBox103", "0");
                app.Type("textBox135", "23456");
                app.Click("button76");
                app.Click("button102");
                // Waits for the last setting, from button102, so the three earlier ones are
                // already logged.
                Assert.True(app.WaitFor(() => App.Sim("emefun", mark).Contains("setting y el"), 1000));
                sent = App.Sim("emefun", mark);
                foreach (string s in new[] { "slow threshold az = 12345", "slow threshold el = 0", "x az = 23456" })
                    Assert.Contains("setting " + s, sent);
            });
        }

        [Fact]
        public void Read_position_shows_the_controller_counters()
        {
            Run(EmeFun, app =>
            {
                // The offset isolates the exchange caused by this one read.
                long mark = App.Mark("emefun");
                app.Click("button35");
                // The form's reading is compared with the simulator's own replies, so the test
                // does not depend on where the antenna happens to be.
                string sim = App.Sim("emefun", mark);
                // Takes the digits the simulator sent back after it received c followed by CR LF.
                // The e request below is handled the same way.
                int az = int.Parse(Regex.Match(sim, @"RX ""c\\r\\n""\s+\S+ TX ""(\d+)").Groups[1].Value);
                int el = int.Parse(Regex.Match(sim, @"RX ""e\\r\\n""\s+\S+ TX ""(\d+)").Groups[1].Value);
                // The c reply shows as the textBox8 count and the e reply as textBox9, and each
                // shows in degrees at a tenth of the count. For example, 1500 reads as 150.
                Assert.Equal(new[] { az, el, az / 10.0, el / 10.0 },
                    new[] { Num(app, "textBox8"), Num(app, "textBox9"), Num(app, "textBox10"), Num(app, "textBox11") });
                app.Click("button103");
                // The log pads counts to five digits. For example, 1500 is logged as
                // AZIMUTH+01500.
                Assert.Contains("AZIMUTH+" + az.ToString("00000"), app.Log);
                Assert.Contains("ELEVATION=" + el.ToString("00000"), app.Log);
            });

            // A controller that stays silent leaves the readings as they were and the program free.
            Run(With(EmeFun, "ControllerComPort " + App.Sims + "/pcr1000", "ANTENNA_CONTROLLER EME_FUN"), app =>
            {
                string[] before = { app.Text("textBox8"), app.Text("textBox9") };
                app.Click("button35");
                app.Click("button103");
                // No reply means no update: the counters keep their text and nothing is logged.
                Assert.Equal(before, new[] { app.Text("textBox8"), app.Text("textBox9") });
                Assert.DoesNotContain("AZIMUTH+", app.Log);
            });
        }

        [Fact]
        public void SPID_goto_read_and_stop()
        {
            Run(Spid, app =>
            {
                // Mark on the spid log, so the STOP frame below is searched only in this test's
                // traffic.
                long mark = App.Mark("spid");
                app.Click("button35");
                // SPID moves are kept small (8 degrees az, 4 el) and az uses the SPID range
                // -180..540.
                double az = Away(Num(app, "textBox10"), 8, -180, 540), el = Away(Num(app, "textBox11"), 4, 0, 90);
                app.Type("textBox17", az.ToString());
                app.Type("textBox19", el.ToString());
                app.Click("button8");
                Assert.True(ReadDuringMove(app, "textBox10", 10000), "textBox10 did not follow the move");
                Assert.False(Running(app, "timer3"));
                // A fresh read after the move confirms the controller itself reports the target,
                // not only the form's last display.
                app.Click("button35");
                Assert.Equal(new[] { az, el }, new[] { Num(app, "textBox10"), Num(app, "textBox11") });

                app.Type("textBox17", Away(az, 20, -180, 540).ToString());
                app.Click("button8");
                // 1.5 s into a 20-degree move, STOP should land mid-way.
                app.Pump(1500);
                app.Click("STOP");
                Assert.False(Running(app, "timer3"));
                // The STOP must reach the device as a frame of this shape in the SPID simulator's
                // log.
                Assert.Matches(@"RX 57( \S\S){10} 0F 20", App.Sim("spid", mark));
                app.Pump(1000);
                app.Click("button35");
                double halted = Num(app, "textBox10");
                // The halt must be at least 1 degree from the start and under 19 degrees away,
                // short of the 20-degree target.
                Assert.True(Math.Abs(halted - az) >= 1 && Math.Abs(halted - az) < 19, "halted at " + halted);
                // A second read a second later must match the first, so the antenna no longer
                // moves.
                app.Pump(1000);
                app.Click("button35");
                Assert.Equal(halted, Num(app, "textBox10"));
            });
        }

        [Fact]
        public void AUTO_tracks_the_object_with_both_controllers_until_STOP()
        {
            foreach (string[] init in new[] { EmeFun, Spid })
            {
                Run(init, app =>
                {
                    // Reference comparison works because the loop yields the same static arrays.
                    bool spid = init == Spid;
                    app.Click("button35");
                    double az = Away(Num(app, "textBox10"), spid ? 6 : 20, 0, 360), el = Away(Num(app, "textBox11"), spid ? 3 : 10, 0, 90);
                    // checkBox1 is cleared before the target is typed into textBox46/textBox56, as
                    // the form's AUTO path expects.
                    app.Get<CheckBox>("checkBox1").Checked = false;
                    app.Type("textBox46", az.ToString());
                    app.Type("textBox56", el.ToString());
                    // Choosing AUTO raises a confirmation box, which is answered Yes and then
                    // checked below.
                    app.Get<RadioButton>("radioButton15").PerformClick();
                    app.Pump(200);
                    Assert.Contains(app.Boxes, b => b.StartsWith("NOW ENTERING AUTO TRACKING MODE"));
                    // STOP is released first, or the AUTO gotos would be refused by the latch.
                    app.Click("button32");
                    app.Type("textBox57", "2");
                    app.Click("button12");
                    // timer2 must run once button12 starts tracking.
                    Assert.True(Running(app, "timer2"));
                    // AUTO must bring both readings exactly onto the target within 20 s.
                    Assert.True(app.WaitFor(() => Num(app, "textBox10") == az && Num(app, "textBox11") == el, 20000),
                        "AUTO did not bring the antenna to " + az + "/" + el + ", shown " + app.Text("textBox10") + "/" + app.Text("textBox11"));
                    app.Click("STOP");
                    // STOP must end AUTO as well as any goto under way.
                    Assert.False(Running(app, "timer2") || Running(app, "timer3"));
                });
            }
        }

        // ---------------------------------------------------------------- rules and error paths

        [Fact]
        public void A_goto_out_of_the_limits_is_refused_and_one_within_the_accuracy_is_skipped()
        {
            Run(EmeFun, app =>
            {
                long mark = App.Mark("emefun");
                // 361 is past the right limit for EME_FUN; the goto is refused and TRACKNOW stays
                // cleared.
                app.Type("textBox17", "361");
                app.Click("button10");
                Assert.Contains("Out of Left/Right limits", app.Log);
                Assert.False(app.Get<CheckBox>("TRACKNOW").Checked);
                // 91 is above the 90-degree top, so the el goto is refused and TRACKELNOW stays
                // cleared.
                app.Type("textBox19", "91");
                app.Click("button18");
                Assert.Contains("Out of Up/Down limits", app.Log);
                Assert.False(app.Get<CheckBox>("TRACKELNOW").Checked);

                app.Get<CheckBox>("TRACKNOW").Checked = true;
                // 0.4 degrees is 4 counts at ten counts per degree, below the az accuracy, so the
                // goto is skipped.
                app.Type("textBox17", (Num(app, "textBox10") + 0.4).ToString());
                app.Click("button10");
                Assert.Contains("delta pulses<az_accuracy", app.Log);
                Assert.False(Running(app, "timer3"));
                // No move request of this pattern may have reached the device since the mark.
                Assert.DoesNotMatch(@"RX ""[im]\d", App.Sim("emefun", mark));
            });
        }

        [Fact]
        public void The_az_offset_from_init_applies_to_gotos_and_readings()
        {
            Run(With(EmeFun, "AzOffset 5"), app =>
            {
                // Count 1000 reads as 1000/10 - 5 = 95 degrees with AzOffset 5.
                app.Type("textBox15", "1000");
                app.Click("button30");
                Assert.Equal("95", app.Text("textBox10"));
                // A goto to 100 degrees with the offset must end at count (100 + 5) * 10 = 1050.
                app.Type("textBox17", "100");
                app.Click("button10");
                // The return value is ignored; only the final counts matter here.
                ReadDuringMove(app, "textBox10", 10000);
                Assert.Equal(new[] { "1050", "100" }, new[] { app.Text("textBox8"), app.Text("textBox10") });
            });
        }

        [Fact]
        public void A_mode_change_stops_the_move_and_the_STOP_latch_holds_the_gotos()
        {
            Run(EmeFun, app =>
            {
                long mark = App.Mark("emefun");
                app.Click("button35");
                app.Type("textBox17", Away(Num(app, "textBox10"), 30, 0, 360).ToString());
                app.Click("button10");
                app.Pump(200);
                // Switching to radioButton16 (MANUAL, per the message below) mid-move must stop
                // timer3, latch STOP and halt the motor.
                app.Get<RadioButton>("radioButton16").PerformClick();
                app.Pump(200);
                Assert.False(Running(app, "timer3"));
                Assert.Equal(Color.Red, app.Get<Control>("groupBox2").BackColor);
                Assert.True(app.WaitFor(() => App.Sim("emefun", mark).Contains("stopped a at"), 2000), "MANUAL did not stop the motor");

                // Changing mode again does not release the latch; only button32 does.
                app.Get<RadioButton>("radioButton14").PerformClick();
                app.Pump(200);
                Assert.Equal(Color.Red, app.Get<Control>("groupBox2").BackColor);
                app.Click("button18");
                Assert.StartsWith("STOP is enabled/RELEASE STOP", app.Log.Split('\n')[1]);
            });
        }

        [Fact]
        public void Settings_are_clamped_to_0_4096()
        {
            Run(EmeFun, app =>
            {
                // Values are typed out of range on purpose; button75 clamps them before sending.
                app.Type("textBox100", "5000");
                app.Type("textBox98", "-3");
                app.Click("button75");
                // 5000 becomes 4096 and -3 becomes 0, both written back five digits wide.
                Assert.Equal("04096", app.Text("textBox100"));
                Assert.Equal("00000", app.Text("textBox98"));
                // The clamped pair is logged in the form sent, padded after r and s.
                Assert.StartsWith("r04096s00000", app.Log.Split('\n')[1]);
            });
        }

        [Fact]
        public void Without_an_open_controller_port_the_controls_say_so_and_nothing_throws()
        {
            Ui.Run(() =>
            {
                // The nodevice path cannot be opened, so every controller action sees a closed
                // port.
                using (App app = new App(false, With(EmeFun, "ControllerComPort " + App.Sims + "/nodevice")))
                {
                    // Each button must report the closed port in its own words instead of
                    // throwing.
                    app.Click("button3");
                    Assert.Contains("Cannot open controller port " + App.Sims + "/nodevice", app.Log);
                    app.Click("button35");
                    Assert.Contains("PORT CLOSED", app.Log);
                    app.Click("button30");
                    Assert.Contains("PORT is closed", app.Log);
                    app.Click("button32");
                    Assert.Contains("Controller port appears closed", app.Log);
                    app.Click("button18");
                    Assert.Contains("Port not open or PIC not connected", app.Log);
                    // STOP is last and has nothing to assert: it only must not throw on a closed
                    // port.
                    app.Click("STOP");
                }
            });
        }

        [Fact]
        public void EME_FUN_goto_reads_the_position_back()
        {
            // Same goto as above with the EME_FUN protocol; only the final reading is checked.
            Run(With(EmeFun, "ANTENNA_CONTROLLER EME_FUN"), app =>
            {
                app.Click("button35");
                double az = Away(Num(app, "textBox10"), 20, 0, 360);
                app.Type("textBox17", az.ToString());
                app.Click("button10");
                Assert.True(app.WaitFor(() => Num(app, "textBox10") == az, 8000), "the az reading did not reach " + az);
            });
        }
    }
}
