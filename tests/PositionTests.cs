/*
 * Drives the form through App inside Ui.Run and checks the position side: the target list loaded
 * from an element file, the target's distance, light delays, azimuth and elevation as timer1
 * refreshes them, Doppler for the home and DX stations, Maidenhead locator conversion, the
 * common-window file and the element update. Each fact opens its own App in a using block, so
 * every case starts from a fresh form and disposes of it. The helpers share one pattern: a box is
 * first overwritten with a marker or a value, the form's handlers or timer get time to replace it,
 * and only then is the text parsed with the invariant culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace demo_form.Tests
{
    public class PositionTests
    {
        /// <summary>
        /// Speed of light in km/s, the unit of the distance label; a distance divided by it is the
        /// one-way delay in seconds, e.g. 384400 km / 299792.458 ≈ 1.28 s.
        /// </summary>
        const double C = 299792.458;

        static double Num(string text)
        {
            // The invariant culture makes a '.' decimal point parse the same on any machine
            // locale; a box without a number throws and fails the case.
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        static double Distance(App app)
        {
            string text = app.Text("label_range");
            Assert.StartsWith("Distance ", text);
            Assert.EndsWith(" Km", text);
            // The label reads "Distance <n> Km": skip the 9 characters of "Distance " and drop the
            // 3 of " Km", e.g. "Distance 384400 Km" (18 characters) gives Substring(9, 6) =
            // "384400".
            return Num(text.Substring(9, text.Length - 12));
        }

        /// <summary>Waits for timer1 to write the target's azimuth again.</summary>
        static bool Tick(App app, int ms = 2500)
        {
            // The '-' marker means any later change can only come from the form rewriting the
            // azimuth; the result is false when no rewrite arrives within ms, which callers use to
            // show the position has stopped updating.
            app.Type("textBox46", "-");
            return app.WaitFor(() => app.Text("textBox46") != "-", ms);
        }

        /// <summary>Types into a box a character at a time, then moves the focus on, as the user leaves it.</summary>
        static void TypeAndLeave(App app, string box, string text)
        {
            TextBox t = app.Get<TextBox>(box);
            app.Show(t);
            Assert.True(t.Focus(), box);
            // Setting the text prefix by prefix raises a change for every partial value, as
            // keystrokes would, so handlers that must act only on a complete value also see the
            // partial ones.
            for (int i = 1; i <= text.Length; i++) t.Text = text.Substring(0, i);
            // Focusing textBox17 makes the box lose focus so its leave handling runs; Pump then
            // lets the queued events finish before the caller reads results.
            app.Get<Control>("textBox17").Focus();
            app.Pump(50);
        }

        [Fact]
        public void Element_file_lists_moon_sun_and_its_satellites_and_the_choice_becomes_the_target()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    ListBox list = app.Get<ListBox>("listBox1");
                    // An index is chosen before the element file changes, yet the target asserted
                    // below is MOON rather than the entry at index 2 of the new list.
                    list.SelectedIndex = 2;
                    app.Get<ComboBox>("comboBox4").SelectedItem = "VISUAL\\visual.txt";
                    Assert.Equal(new[] { "MOON", "SUN", "ISS (ZARYA)", "HST", "CSS (TIANHE)", "SL-16 R/B" }, list.Items.Cast<string>());
                    Assert.Equal("MOON", app.Get<string>("satname"));
                    // Index 3 is HST in the new list; both the shown name and satname must follow,
                    // and after one refresh the distance must fall in a near-orbit range.
                    list.SelectedIndex = 3;
                    Assert.Equal("HST", app.Text("current_sat"));
                    Assert.Equal("HST", app.Get<string>("satname"));
                    Assert.True(Tick(app));
                    Assert.InRange(Distance(app), 300, 14000);
                }
            });
        }

        [Theory]
        [InlineData("MOON", 356000, 407000)]
        [InlineData("SUN", 1.47e8, 1.521e8)]
        [InlineData("ISS (ZARYA)", 300, 14000)]
        public void Target_position_distance_and_delays_follow_the_clock_in_real_time(string target, double near, double far)
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    app.Get<CheckBox>("checkBox12").Checked = true;
                    app.Get<ListBox>("listBox1").SelectedItem = target;
                    // A fresh refresh is awaited so the distance and delays belong to the chosen
                    // target and not to the one before it.
                    Assert.True(Tick(app));
                    double d = Distance(app);
                    Assert.InRange(d, near, far);
                    // Compared to two decimals, textBox50 must hold d/C and textBox51 2d/C, the
                    // one-way and round-trip delay in seconds for the same distance.
                    Assert.Equal(d / C, Num(app.Text("textBox50")), 2);
                    Assert.Equal(2 * d / C, Num(app.Text("textBox51")), 2);
                    double az = Num(app.Text("textBox46"));
                    double el = Num(app.Text("textBox56"));
                    Assert.InRange(az, 0, 360);
                    Assert.InRange(el, -90, 90);
                    // A product of zero would mean one angle was left at zero; both must have been
                    // computed.
                    Assert.NotEqual(0, az * el);
                    Assert.True(Tick(app));
                    // A second refresh must give a different distance, which holds only while the
                    // position follows the clock.
                    Assert.NotEqual(d, Distance(app));

                    // Real time off: nothing moves any more.
                    app.Get<CheckBox>("checkBox1").Checked = false;
                    d = Distance(app);
                    // Tick must time out here: the '-' marker survives 2200 ms, and the distance
                    // read before it stays unchanged.
                    Assert.False(Tick(app, 2200));
                    Assert.Equal(d, Distance(app));
                }
            });
        }

        [Fact]
        public void Doppler_home_echo_and_dx_for_the_moon()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // FN20XR goes into the DX locator box; one refresh fills the home and DX
                    // Doppler boxes, then real time is switched off so the values hold still while
                    // they are compared.
                    app.Type("textBox70", "FN20XR");
                    Assert.True(Tick(app));
                    app.Get<CheckBox>("checkBox1").Checked = false;
                    // With no RX frequency typed the 1296 MHz default is used.
                    double oneWay = Num(app.Text("textBox66"));
                    Assert.InRange(oneWay, -5, 5);
                    // The received frequency in MHz is 1296 plus the shift in kHz over 1000, e.g.
                    // a shift of -2.5 gives 1295.9975, checked to six decimals.
                    Assert.Equal(1296 + oneWay / 1000, Num(app.Text("textBox67")), 6);
                    // The echo shift is twice the one-way shift, since the signal goes to the
                    // target and back.
                    Assert.Equal(2 * oneWay, Num(app.Text("textBox64")), 3);
                    double dx = Num(app.Text("textBox71"));
                    // The DX shift must differ from the home echo, which it would equal if the DX
                    // position were ignored.
                    Assert.NotEqual(2 * oneWay, dx, 3);
                    Assert.Equal(1296 + dx / 1000, Num(app.Text("textBox69")), 6);
                    Assert.InRange(Num(app.Text("textBox128")), 0, 360);
                    Assert.NotEqual(app.Text("textBox46"), app.Text("textBox128"));

                    // A four-character DX square is its subsquare AA; a partial one leaves the DX boxes alone.
                    string dxAz = app.Text("textBox128");
                    app.Type("textBox70", "FN20");
                    // obj_position is called directly so each locator is evaluated at once instead
                    // of on the next timer refresh.
                    app.Call("obj_position");
                    string square = app.Text("textBox128");
                    app.Type("textBox70", "FN20AA");
                    app.Call("obj_position");
                    Assert.Equal(app.Text("textBox128"), square);
                    Assert.NotEqual(dxAz, square);
                    app.Type("textBox70", "FN2");
                    // The '-' marker shows the partial square leaves the box untouched, since any
                    // computed azimuth would replace it.
                    app.Type("textBox128", "-");
                    app.Call("obj_position");
                    Assert.Equal("-", app.Text("textBox128"));

                    // Home to the Moon to the DX station: twice the one-way delay, give or take 0.1 s.
                    Assert.InRange(Num(app.Text("textBox49")), 2 * Num(app.Text("textBox50")) - 0.1, 2 * Num(app.Text("textBox50")) + 0.1);

                    // The sun's Doppler, as the moon's, is the home station's wherever the DX position locator is.
                    app.Get<ListBox>("listBox1").SelectedIndex = 1;
                    // Both position routines must agree here; each is called directly after every
                    // change so no timer refresh is needed.
                    foreach (string position in new[] { "obj_position", "obj_position_backup" })
                    {
                        app.Get<CheckBox>("checkBox12").Checked = true;
                        app.Call(position);
                        string home = app.Text("textBox66");
                        app.Get<CheckBox>("checkBox12").Checked = false;
                        app.Type("textBox4", "PF95");
                        app.Call(position);
                        Assert.Equal(home, app.Text("textBox66"));
                    }
                }
            });
        }

        [Fact]
        public void Locator_and_latitude_longitude_convert_both_ways()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // Under the Maidenhead scheme J and N give 0° E and 40° N, 5 and 8 add 10° and
                    // 8°, T and D add 19×5′ and 3×2.5′, and the square's centre adds half a
                    // subsquare, giving 48.14583 N and 11.625 E.
                    TypeAndLeave(app, "textBox72", "JN58TD");
                    Assert.Equal(48.14583, Num(app.Text("textBox28")), 5);
                    Assert.Equal(11.625, Num(app.Text("textBox29")), 5);

                    TypeAndLeave(app, "textBox28", "-33.9");
                    TypeAndLeave(app, "textBox29", "-18.4");
                    // Leaving each box converts the pair back; -33.9 and -18.4 lie in IF06TC.
                    Assert.Equal("IF06TC", app.Text("textBox72"));

                    app.Type("textBox72", "KM17UX");
                    // button100 converts locator to latitude and longitude on demand and button77
                    // the other way, for values typed without the leave handling.
                    app.Click("button100");
                    Assert.Equal(37.97917, Num(app.Text("textBox28")), 5);
                    Assert.Equal(23.70833, Num(app.Text("textBox29")), 5);

                    app.Type("textBox28", "51.5");
                    app.Type("textBox29", "-0.12");
                    app.Click("button77");
                    Assert.Equal("IO91WM", app.Text("textBox72"));

                    // Only a whole six-character locator is converted.
                    TypeAndLeave(app, "textBox72", "IO91W");
                    Assert.Equal("51.5", app.Text("textBox28"));

                    // A latitude begun with a minus sign is left alone, and the position waits for a number.
                    TypeAndLeave(app, "textBox28", "-");
                    // While the latitude holds only '-', Tick's marker is not rewritten within its
                    // wait, and the locator box keeps its earlier text.
                    Assert.False(Tick(app));
                    Assert.Equal("IO91W", app.Text("textBox72"));
                    TypeAndLeave(app, "textBox28", "-33.9");
                    Assert.True(Tick(app));
                }
            });
        }

        [Fact]
        public void Target_locator_gives_its_distance_while_typing_and_its_bearing_into_the_target()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // A five-character locator must leave the distance box as it was; only the
                    // full six characters produce 1494.
                    string before = app.Text("textBox76");
                    app.Type("textBox75", "JN58T");
                    Assert.Equal(before, app.Text("textBox76"));
                    app.Type("textBox75", "JN58TD");
                    Assert.Equal("1494", app.Text("textBox76"));

                    // button5 puts the bearing to the locator into textBox17, leaves button18 and
                    // button8 disabled and enables button10.
                    app.Click("button5");
                    Assert.Equal("323.04", app.Text("textBox17"));
                    Assert.False(app.Get<Button>("button18").Enabled);
                    Assert.False(app.Get<Button>("button8").Enabled);
                    Assert.True(app.Get<Button>("button10").Enabled);
                }
            });
        }

        [Fact]
        public void Common_window_of_two_locators_is_written_to_common_window_txt()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    string file = Path.Combine(app.Dir, "common_window.txt");
                    app.Type("textBox58", "KM17UX");
                    app.Type("textBox101", "JN58TD");
                    app.Type("textBox105", "MOON");
                    DateTime start = new DateTime(2026, 12, 14, 0, 0, 0);
                    app.Get<DateTimePicker>("dateTimePicker2").Value = start;

                    // A span of over 30 days is refused.
                    app.Get<DateTimePicker>("dateTimePicker3").Value = start.AddDays(31);
                    app.Click("button36");
                    // The refusal comes as a message box recorded in app.Boxes; the file is still
                    // written up to its stop-time line but holds no pass.
                    Assert.True(app.WaitFor(() => app.Boxes.Contains("TIME PERIOD SHOULD BE LESS THAN 30 DAYS") && File.ReadAllText(file).Contains("Stop Time"), 5000));
                    Assert.DoesNotContain("PASS", File.ReadAllText(file));

                    // Real time is set first to show that starting the calculation switches it
                    // off.
                    app.Get<CheckBox>("checkBox1").Checked = true;
                    app.Get<DateTimePicker>("dateTimePicker3").Value = start.AddDays(1);
                    app.Click("button36");
                    Assert.False(app.Get<CheckBox>("checkBox1").Checked);
                    // Up to a minute is allowed, since a full day of positions for two locators is
                    // computed before the done message.
                    Assert.True(app.WaitFor(() => app.Boxes.Contains("COMMON WINDOW CALCULATION DONE"), 60000));
                    string[] lines = File.ReadAllLines(file);
                    Assert.Equal(new[] { "LOCATOR A KM17UX", "LOCATOR B JN58TD" }, lines.Take(2));
                    Assert.Contains("PASS 1", lines);
                    Assert.Contains(lines, l => l.StartsWith("COMMON WINDOW STARTS AT: ") && l.EndsWith(" UTC ON 14/12/2026"));
                    Assert.Contains(lines, l => l.StartsWith("Pass 1 duration "));
                }
            });
        }

        [Fact]
        public void GetKeps_replaces_the_four_element_files_from_the_server()
        {
            // Paths relative to the KEPS folder under App.Dir.
            string[] files = { "AMATEUR/amateur.txt", "WEATHER/weather.txt", "VISUAL/visual.txt", "NOAA/noaa.txt" };
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    Func<string, string> text = f => File.ReadAllText(Path.Combine(app.Dir, "KEPS", f));
                    // app.Answer picks the reply to each message box by its text; No to the update
                    // prompt means every file must keep its first marker.
                    app.Answer = box => box == "Update Keplers Now?" ? DialogResult.No : DialogResult.Yes;
                    app.Click("button47");
                    Assert.Contains("Update Keplers Now?", app.Boxes);
                    Assert.All(files, f => Assert.Contains(" 26340.", text(f)));

                    app.Answer = box => DialogResult.Yes;
                    app.Click("button47");
                    // The log is the failure message, so a timeout shows what the update did
                    // report; afterwards every file must carry the second marker and none of the
                    // first, so each was replaced rather than appended to.
                    Assert.True(app.WaitFor(() => app.Log.Contains("Keps Updated"), 10000), app.Log);
                    Assert.All(files, f => Assert.Contains(" 26352.", text(f)));
                    Assert.All(files, f => Assert.DoesNotContain(" 26340.", text(f)));
                }
            });
        }
    }
}
