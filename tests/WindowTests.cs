/*
 * The tests drive the main window: each opens a fresh App inside Ui.Run, then clicks buttons,
 * types into boxes and reads back control texts, fields, the log and the recorded message-box
 * texts. A using block disposes each App before the next test, so no window or working folder is
 * shared between tests. Controls are found through Get by their designer names, so renaming a
 * control breaks the lookup here. The static helpers Check, Mode, Enabled and CopyToTarget bundle
 * repeated steps: clicking a radio button and letting it settle, checking its single message,
 * checking enabled states and checking a copy into the target.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace demo_form.Tests
{
    public class WindowTests
    {
        [Fact]
        public void Window_opens_with_the_profile_loaded_and_setup_locked()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // Both connection questions are asked at start in this order, controller
                    // before radio; Boxes is compared as an ordered array, so swapping the prompts
                    // fails here.
                    Assert.Equal(new[] { "Connect to CONTROLLER as defined in init.txt?", "Connect to TRANSCEIVER as defined in init.txt" }, app.Boxes.ToArray());
                    Assert.True(app.Form.Visible);
                    // The setup tabs start locked; button46 toggles them, as the next test shows.
                    Assert.False(app.Get<TabControl>("tabControl1").Enabled);
                    // The expected texts are values from the init.txt the App starts with;
                    // button20 shows the label of the first preset.
                    Assert.Equal("37.98", app.Text("textBox28"));
                    Assert.Equal("NORTH", app.Text("button20"));
                    // The window fits the screen and holds every group, the log and the setup tabs whole, side by side.
                    Size screen = Screen.FromControl(app.Form).WorkingArea.Size;
                    Assert.True(app.Form.Width <= screen.Width && app.Form.Height <= screen.Height, "window " + app.Form.Size + ", screen " + screen);
                    // 17 is the count of top-level group boxes, tab controls and text boxes on the
                    // form; adding or removing one of these means changing the number.
                    Control[] parts = app.Form.Controls.Cast<Control>().Where(c => c is GroupBox || c is TabControl || c is TextBox).ToArray();
                    Assert.Equal(17, parts.Length);
                    foreach (Control c in parts)
                    {
                        Assert.True(c.Visible, c.Name);
                        // Bounds of top-level controls share the form's client coordinates, so
                        // they compare directly; Rectangle.IntersectsWith uses strict bounds, so a
                        // box spanning x 0 to 100 and one starting at x 100 only touch and pass.
                        Assert.False(parts.Any(o => o != c && o.Bounds.IntersectsWith(c.Bounds)), c.Name + " overlaps another group");
                        Assert.True(app.Form.ClientRectangle.Contains(c.Bounds), c.Name + " at " + c.Bounds + " is cut off by the window " + app.Form.ClientSize);
                    }
                    // Child bounds are relative to their container, so each is checked against a
                    // rectangle at the origin with the container's size; a child at (10, 20) sized
                    // 50x30 fits a 100x60 group.
                    foreach (Control g in parts.Where(c => c is GroupBox).Concat(app.Get<TabControl>("tabControl1").TabPages.Cast<Control>()))
                        foreach (Control c in g.Controls)
                            Assert.True(new Rectangle(Point.Empty, g.Size).Contains(c.Bounds), c.Name + " at " + c.Bounds + " is cut off by " + g.Name + " " + g.Size);
                }
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Setup_is_entered_with_a_note_and_left_with_the_save_question(bool save)
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // The first click enters setup and shows the restart note; the second click
                    // leaves setup and asks about saving.
                    app.Click("button46");
                    Assert.True(app.Get<TabControl>("tabControl1").Enabled);
                    Assert.Contains("A program restart may be needed for some settings to take effect", app.Boxes);
                    app.Type("textBox57", "7");
                    // Answer is set only after entering setup, so just the save question gets Yes
                    // or No according to the theory case.
                    app.Answer = text => save ? DialogResult.Yes : DialogResult.No;
                    app.Click("button46");
                    Assert.Contains("Save setup changes to init.txt?", app.Boxes);
                    // The typed track rate reaches init.txt only when the save question is
                    // answered Yes.
                    Assert.Equal(save, File.ReadAllLines(Path.Combine(app.Dir, "init.txt")).Contains("trackrate 7"));
                    Assert.False(app.Get<TabControl>("tabControl1").Enabled);
                }
            });
        }

        [Fact]
        public void Presets_take_their_labels_and_copy_their_targets()
        {
            // label box, preset button, az box, el box: the buttons are not in number order.
            string[,] presets =
            {
                { "textBox111", "button20", "textBox34", "textBox35" }, { "textBox110", "button21", "textBox37", "textBox36" },
                { "textBox109", "button22", "textBox39", "textBox38" }, { "textBox108", "button25", "textBox41", "textBox40" },
                { "textBox107", "button24", "textBox43", "textBox42" }, { "textBox106", "button23", "textBox45", "textBox44" },
            };
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // Typing a label box renames its preset button at once; azimuth gets a
                    // trailing space and elevation a leading one, so the later checks prove the
                    // copy trims them.
                    for (int i = 0; i < 6; i++)
                    {
                        app.Type(presets[i, 0], "P" + i);
                        Assert.Equal("P" + i, app.Text(presets[i, 1]));
                        app.Type(presets[i, 2], (10 + i) + ".5 ");
                        app.Type(presets[i, 3], " " + i);
                    }
                    // All six presets are filled before any click, so each button must copy its
                    // own row rather than the last values typed; for i = 2 the target becomes
                    // "12.5" and "2".
                    for (int i = 0; i < 6; i++)
                    {
                        app.Click(presets[i, 1]);
                        Assert.Equal((10 + i) + ".5", app.Text("textBox17"));
                        Assert.Equal(i.ToString(), app.Text("textBox19"));
                    }
                }
            });
        }

        [Fact]
        public void Target_steps_and_copies_the_antenna_or_the_object_position()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    app.Type("textBox17", "200");
                    app.Type("textBox19", "10");
                    // Together the six clicks move azimuth from 200 to 200.1 and elevation from 10
                    // to 9.9; comparing to nine decimals keeps binary rounding from the added
                    // steps from failing the test.
                    foreach (string b in new[] { "button41", "button41", "button40", "button43", "button42", "button42" }) app.Click(b);
                    Assert.Equal(200.1, double.Parse(app.Text("textBox17")), 9);
                    Assert.Equal(9.9, double.Parse(app.Text("textBox19")), 9);

                    app.Type("textBox10", "123.4");
                    app.Type("textBox11", "5.6");
                    // button44 copies the antenna position typed into textBox10 and textBox11 into
                    // the target boxes.
                    CopyToTarget(app, "button44", "123.4", "5.6");

                    // After checkBox1 is unchecked, a 100 ms pump lets the form update textBox46
                    // and textBox56 before button45 copies them, so the expected values are read
                    // at that moment.
                    app.Get<CheckBox>("checkBox1").Checked = false;
                    app.Pump(100);
                    CopyToTarget(app, "button45", app.Text("textBox46"), app.Text("textBox56"));
                    // This guards against a copy that leaves the target empty, which the equality
                    // above would also accept if both source boxes were empty.
                    Assert.NotEqual("", app.Text("textBox17"));
                }
            });
        }

        /// <summary>
        /// The three go-to buttons are disabled first, so the last check proves that the copy
        /// button enables them again; azimuth and elevation are compared as one array so that a
        /// failure shows both.
        /// </summary>
        static void CopyToTarget(App app, string button, string az, string el)
        {
            string[] gotos = { "button8", "button10", "button18" };
            foreach (string b in gotos) app.Get<Button>(b).Enabled = false;
            app.Click(button);
            Assert.Equal(new[] { az, el }, new[] { app.Text("textBox17"), app.Text("textBox19") });
            Assert.All(gotos, b => Assert.True(app.Get<Button>(b).Enabled, b));
        }

        [Fact]
        public void Band_and_radio_choice_set_band_frequency_and_the_radios_LO()
        {
            // The arrays are parallel by index: the band radio button, its band label, its receive
            // frequency and the LO boxes for the two radios; the radio buttons are not in number
            // order.
            string[] radios = { "radioButton1", "radioButton2", "radioButton4", "radioButton3" };
            string[] bands = { "2m", "70cm", "3cm", "23cm" };
            string[] rx = { "144.000", "432.000", "10368.000", "1296.0650" };
            string[] ft = { "textBox52", "textBox80", "textBox82", "textBox81" };
            string[] ts = { "textBox85", "textBox86", "textBox95", "textBox87" };
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Each LO box gets its own value, "1" plus the index for the first radio
                        // and "2" plus the index for the second, so the shown LO tells which radio
                        // and band it came from; for the second radio on the last band it is "23".
                        app.Type(ft[i], "1" + i);
                        app.Type(ts[i], "2" + i);
                    }
                    foreach (string radio in new[] { "FT817", "TS2000" })
                    {
                        // Setting SelectedItem raises the selection change, which the form answers
                        // by setting TRANSCEIVER and writing to the log.
                        app.Get<ComboBox>("comboBox20").SelectedItem = radio;
                        Assert.Equal(radio, app.Get<string>("TRANSCEIVER"));
                        Assert.Contains("Radio Selected :" + radio, app.Log);
                        for (int i = 0; i < 4; i++)
                        {
                            Check(app, radios[i]);
                            // textBox16 must show the LO of the radio picked in the combo box for
                            // the band just checked.
                            Assert.Equal(new[] { bands[i], rx[i], (radio == "TS2000" ? "2" : "1") + i },
                                new[] { app.Text("textBox83"), app.Text("textBox65"), app.Text("textBox16") });
                        }
                    }
                    // On 1296 an edit of the chosen radio's LO shows at once; the other radio's does not.
                    app.Type("textBox87", "1152000001");
                    // After the loop the second radio and the last band stay chosen, so only its
                    // LO edit in textBox87 shows and the edit of the other radio's box is ignored.
                    app.Type("textBox81", "1152000002");
                    Assert.Equal("1152000001", app.Text("textBox16"));
                }
            });
        }

        /// <summary>
        /// PerformClick, then a 100 ms pump so handlers and any message box run before the state is
        /// asserted.
        /// </summary>
        static void Check(App app, string radio)
        {
            app.Get<RadioButton>(radio).PerformClick();
            app.Pump(100);
            Assert.True(app.Get<RadioButton>(radio).Checked, radio + " is not checked");
        }

        /// <summary>
        /// Boxes is cleared first, so Single proves the mode change shows exactly one message; only
        /// the text before the first comma is compared.
        /// </summary>
        static void Mode(App app, string radio, string message)
        {
            app.Boxes.Clear();
            Check(app, radio);
            Assert.Equal(message, app.Boxes.Single().Split(',')[0]);
        }

        /// <summary>
        /// The failure message names the control and the wrong state it was found in.
        /// </summary>
        static void Enabled(App app, bool expected, params string[] controls)
        {
            Assert.All(controls, c => Assert.True(app.Get<Control>(c).Enabled == expected, c + (expected ? " disabled" : " enabled")));
        }

        [Fact]
        public void Mode_changes_show_their_message_and_lock_the_right_groups()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // Auto mode opens the tracking button and groupBox7 and locks groupBox1 and
                    // groupBox10.
                    Mode(app, "radioButton15", "NOW ENTERING AUTO TRACKING MODE");
                    Assert.Equal("AUTO", app.Get<string>("GOTO_or_AUTO"));
                    Enabled(app, true, "button12", "groupBox7");
                    Enabled(app, false, "groupBox1", "groupBox10");

                    // The modes run in sequence, each starting from the state the previous one
                    // left; manual mode locks groupBox7 and button12 again.
                    Mode(app, "radioButton16", "NOW ENTERING MANUAL MODE");
                    Enabled(app, false, "groupBox1", "groupBox7", "button12");

                    // Go-to mode opens all three groups but leaves button12 locked.
                    Mode(app, "radioButton14", "NOW ENTERING GO TO MODE");
                    Assert.Equal("GOTO", app.Get<string>("GOTO_or_AUTO"));
                    Enabled(app, true, "groupBox1", "groupBox7", "groupBox10");
                    Enabled(app, false, "button12");
                }
            });
        }

        [Fact]
        public void Settings_saved_on_close_are_loaded_at_the_next_start()
        {
            Ui.Run(() =>
            {
                // saved carries the file written by the first run into the second App, which
                // starts from exactly those lines.
                string[] saved;
                // A baud rate the GPS list lacks leaves it unselected, and is saved as it is.
                using (App app = new App(false, "GPSBAUD 2400"))
                {
                    app.Type("textBox28", "51.5");
                    app.Type("textBox110", "East 2");
                    app.Type("textBox57", "7");
                    app.Get<ComboBox>("comboBox20").SelectedItem = "TS2000";
                    app.Get<ComboBox>("comboBox4").SelectedIndex = 2;
                    // The listBox1 choice is expected to come back after restart as current_sat
                    // "HST".
                    app.Get<ListBox>("listBox1").SelectedIndex = 3;
                    // Closing the form asks the save question; the file is read only after the
                    // pump, once the close has run.
                    app.Form.Close();
                    app.Pump(100);
                    Assert.Contains("Save setup changes to init.txt?", app.Boxes);
                    saved = File.ReadAllLines(Path.Combine(app.Dir, "init.txt"));
                    Assert.Equal("GPSBAUD 2400", saved.Last());
                }
                using (App app = new App(false, saved))
                {
                    // textBox72 is never typed; its expected text follows from the loaded
                    // settings.
                    Assert.Equal(new[] { "51.5", "KO11UM", "East 2", "7", "HST" },
                        new[] { "textBox28", "textBox72", "button21", "textBox57", "current_sat" }.Select(app.Text));
                    Assert.Equal("TS2000", app.Get<string>("TRANSCEIVER"));
                    // What is loaded is saved again unchanged.
                    app.Form.Close();
                    app.Pump(100);
                    // The whole file is compared, so every line must survive a load and save in
                    // the same order and format.
                    Assert.Equal(saved, File.ReadAllLines(Path.Combine(app.Dir, "init.txt")));
                }
            });
        }

        [Fact]
        public void Offsets_beyond_90_degrees_in_init_txt_are_reset_with_a_message()
        {
            Ui.Run(() =>
            {
                // The limit is inclusive: 120 exceeds 90 and is reset to 0 with a log line, while
                // -90 sits on the limit and is kept without a message.
                using (App app = new App(false, "AzOffset 120", "ElOffset -90"))
                {
                    Assert.Equal("0", app.Text("textBox47"));
                    Assert.Equal(0.0, app.Get<double>("az_offset"));
                    Assert.Contains("Az Offset greater than 90 degrees!", app.Log);
                    Assert.Equal("-90", app.Text("textBox48"));
                    Assert.Equal(-90.0, app.Get<double>("el_offset"));
                    Assert.DoesNotContain("El Offset", app.Log);
                }
            });
        }

        [Fact]
        public void Motor_profiles_fill_the_eight_motor_boxes()
        {
            // The eight boxes follow the order of the first eight lines of a profile file, each
            // line being a name and a value separated by a space.
            string[] boxes = { "textBox2", "textBox18", "textBox22", "textBox23", "textBox3", "textBox12", "textBox24", "textBox25" };
            string[] buttons = { "button65", "button66", "button67", "button68" };
            string[] files = { "spid.txt", "irte.txt", "act1.txt", "act2.txt" };
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Every box is reset to "9" before each load, so each of the eight must be
                        // overwritten by the file.
                        foreach (string b in boxes) app.Type(b, "9");
                        app.Click(buttons[i]);
                        string[] lines = File.ReadAllLines(Path.Combine(app.Dir, files[i]));
                        // Only the first eight lines are compared; a profile may hold more.
                        Assert.Equal(lines.Take(8).Select(l => l.Split(' ')[1]), boxes.Select(app.Text));
                    }
                    // A missing profile is reported and changes nothing.
                    File.Delete(Path.Combine(app.Dir, "spid.txt"));
                    foreach (string b in boxes) app.Type(b, "9");
                    app.Click("button65");
                    Assert.Contains("error reading motor file", app.Log);
                    Assert.All(boxes, b => Assert.Equal("9", app.Text(b)));
                }
            });
        }

        [Fact]
        public void Track_rate_below_one_second_is_raised_to_one_second()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    Timer timer2 = app.Get<Timer>("timer2");
                    // A rate below one second is raised: 0.5 gives a timer2 interval of 1000 ms
                    // and a log line.
                    app.Type("textBox57", "0.5");
                    Assert.Contains("Min allowed 1 sec", app.Log);
                    Assert.Equal(1000, timer2.Interval);
                    // Auto mode is entered so button12 can start tracking with the raised rate.
                    Check(app, "radioButton15");
                    app.Click("button12");
                    bool tracking = timer2.Enabled;
                    // The timer is stopped before the asserts, so it does not keep ticking for the
                    // rest of the test even if they fail.
                    timer2.Enabled = false;
                    Assert.True(tracking);
                    Assert.Equal(1000, timer2.Interval);
                }
            });
        }

        [Fact]
        public void About_link_opens_the_about_window()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    LinkLabel link = app.Get<LinkLabel>("linkLabel1");
                    // LinkLabel has no public way to click a link, so the protected OnLinkClicked
                    // is invoked through reflection to raise LinkClicked.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    app.Pump(100);
                    // The About window is expected among the open forms, visible and titled
                    // "About".
                    Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Form2 && f.Text == "About" && f.Visible);
                }
            });
        }

        [Fact]
        public void Decoder_logs_list_their_CQ_calls_and_a_picked_call_sets_the_receive_frequency()
        {
            Ui.Run(() =>
            {
                using (App app = new App())
                {
                    // The first decoder log holds one CQ line and one line without CQ; only the CQ
                    // line is expected in the list.
                    File.WriteAllText(Path.Combine(app.Dir, "map65_rx.log"), "100  -21  CQ K1JT FN20\n 50 0 K1JT SM2CEW KP15\n");
                    File.WriteAllText(Path.Combine(app.Dir, "ALL.TXT"), "261214_120000  1296.065 Rx Q65  -20  0.2 1500 CQ DL1ABC JO62\n");
                    app.Type("textBox63", "TAG");
                    ListBox list = app.Get<ListBox>("listBox2");
                    app.Click("button39");
                    // button39 toggles and its text shows the on state.
                    Assert.Equal("AUTO MAP65 ON", app.Text("button39"));
                    // The list fills while the window runs, so the test waits up to 8000 ms for
                    // the entry.
                    Assert.True(app.WaitFor(() => list.Items.Count == 1, 8000));
                    // The entry joins the fields of the log line with single spaces and adds the
                    // tag from textBox63 and the name of its source.
                    Assert.Equal("100 -21 CQ K1JT FN20 TAG MAP65", list.Items[0]);
                    app.Click("button26");
                    Assert.True(app.WaitFor(() => list.Items.Count == 2, 8000));
                    // The newer entry goes to the top of the list; it keeps part of the frequency,
                    // the audio offset 1500 and the message.
                    Assert.Equal("65 1500 CQ DL1ABC JO62 TAG WSJTX", list.Items[0]);

                    list.SelectedIndex = 0;
                    // Clicking is raised through the protected Control.OnClick, since ListBox
                    // offers no public click method.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                    // Picking a call stops both decoder timers and turns the button39 text to its
                    // off state.
                    Assert.False(app.Get<Timer>("timer6").Enabled || app.Get<Timer>("timer7").Enabled);
                    Assert.Equal("AUTO MAP65 OFF", app.Text("button39"));
                    // The receive frequency, the offset and the locator are taken from the picked
                    // line of the second log.
                    Assert.Equal(new[] { "1296.065", "1500", "JO62" }, new[] { app.Text("textBox65"), app.Text("textBox84"), app.Text("textBox70") });
                }
            });
        }
    }
}
