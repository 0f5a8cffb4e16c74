/*
 * Maps a station profile text file onto the form's controls and back, lets six preset buttons copy
 * stored azimuth/elevation pairs into the target boxes, and computes the Moon's and Sun's azimuth
 * and elevation for the station. Each profile line is a key, a space and a value. load_profile
 * reads the lines strictly in the order save_profile writes them and strips each key with Replace,
 * so the two lists must change together; load_motor_profile reads only the first eight lines of
 * the same layout. save_profile always writes init.txt in the working directory, while the loaders
 * take a file name relative to it. moon and sun both read the time from dateTimePicker1 and the
 * station latitude and longitude from textBox28 and textBox29, and they share the same day count,
 * sidereal time and horizon rotation.
 */
namespace demo_form
{
    using NAudio.CoreAudioApi;
    using NAudio.Wave;
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Timers;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the whole profile in one pass, one ReadLine per setting, so a line missing from
        /// the middle shifts every later value into the wrong control. At end of file ReadLine
        /// returns null and the following Replace throws NullReferenceException. Inside the try
        /// blocks that exception is swallowed. Elsewhere it propagates to the caller, as does a
        /// FormatException from Convert on a non-numeric value, and the controls read so far stay
        /// changed.
        /// </summary>
        private void load_profile(string file_selected)
        {
            // The name is joined to the process working directory with a backslash, so a relative
            // name resolves there, which need not be the executable's folder.
            string s = Environment.CurrentDirectory + "\\" + file_selected;
            if (s == "")
            {
                print_message("Profile file Box empty, please set profile file path!");
            }
            else
            {
                string input_file = s;
                // A missing file makes the StreamReader constructor throw FileNotFoundException,
                // which this method does not catch.
                using (StreamReader reader3 = new StreamReader(input_file))
                {
                    textBox2.Text = reader3.ReadLine().Replace("AzPulsesPerDegree ", "").Trim();
                    az_pul_per_DEG = Convert.ToDouble(textBox2.Text);
                    textBox18.Text = reader3.ReadLine().Replace("AzPulsesAccuracy ", "").Trim();
                    textBox22.Text = reader3.ReadLine().Replace("LeftLimitPerDegree ", "").Trim();
                    textBox23.Text = reader3.ReadLine().Replace("RightLimitDegrees ", "").Trim();
                    textBox3.Text = reader3.ReadLine().Replace("ElPulsesPerDegree ", "").Trim();
                    el_pul_per_DEG = Convert.ToDouble(textBox3.Text);
                    textBox12.Text = reader3.ReadLine().Replace("ElPulseAccuracy ", "").Trim();
                    textBox24.Text = reader3.ReadLine().Replace("UpLimitPerDegree ", "").Trim();
                    textBox25.Text = reader3.ReadLine().Replace("DownLimitDegrees ", "").Trim();
                    textBox28.Text = reader3.ReadLine().Replace("MyLat ", "").Trim();
                    textBox29.Text = reader3.ReadLine().Replace("MyLong ", "").Trim();
                    // Called only once both MyLat and MyLong are in their boxes, and before any
                    // later line is read.
                    calculate_locator();
                    try
                    {
                        // The catch drops any exception from this line, and reading goes on with
                        // the next line either way.
                        comboBox3.Text = reader3.ReadLine().Replace("ControllerComPort ", "").Trim();
                    }
                    catch
                    { }

                    //add support for saved presets
                    textBox34.Text = reader3.ReadLine().Replace("Preset1Az ", "").Trim();
                    // The preset boxes are not numbered in a plain sequence: preset 2's azimuth is
                    // textBox37 and its elevation is textBox36. save_profile and the preset button
                    // handlers below use the same pairing.
                    textBox35.Text = reader3.ReadLine().Replace("Preset1El ", "").Trim();

                    textBox37.Text = reader3.ReadLine().Replace("Preset2Az ", "").Trim();
                    textBox36.Text = reader3.ReadLine().Replace("Preset2El ", "").Trim();

                    textBox39.Text = reader3.ReadLine().Replace("Preset3Az ", "").Trim();
                    textBox38.Text = reader3.ReadLine().Replace("Preset3El ", "").Trim();

                    textBox41.Text = reader3.ReadLine().Replace("Preset4Az ", "").Trim();
                    textBox40.Text = reader3.ReadLine().Replace("Preset4El ", "").Trim();

                    textBox43.Text = reader3.ReadLine().Replace("Preset5Az ", "").Trim();
                    textBox42.Text = reader3.ReadLine().Replace("Preset5El ", "").Trim();

                    textBox45.Text = reader3.ReadLine().Replace("Preset6Az ", "").Trim();
                    textBox44.Text = reader3.ReadLine().Replace("Preset6El ", "").Trim();

                    string track_az = reader3.ReadLine().Replace("TRACKAZ_FLAG ", "").Trim();
                    string track_el = reader3.ReadLine().Replace("TRACKEL_FLAG ", "").Trim();

                    // Only the exact text "1" checks the box; "0", any other text or an empty
                    // value unchecks it.
                    if (track_az == "1")
                        TRACKNOW.Checked = true;
                    else
                        TRACKNOW.Checked = false;
                    if (track_el == "1")
                        TRACKELNOW.Checked = true;
                    else
                        TRACKELNOW.Checked = false;

                    // Held until listBox1.SelectedIndex is set below, after the satellite group has
                    // been set. Convert.ToInt16 throws on an empty value or one out of range.
                    short idx = Convert.ToInt16(reader3.ReadLine().Replace("SelectedSatelliteIndex ", "").Trim());

                    string realtime = reader3.ReadLine().Replace("RealTime ", "").Trim();

                    textBox47.Text = reader3.ReadLine().Replace("AzOffset ", "").Trim();
                    textBox48.Text = reader3.ReadLine().Replace("ElOffset ", "").Trim();

                    // Both offsets are parsed from the boxes just filled, so an empty or
                    // non-numeric value throws here after the box already shows it.
                    az_offset = Convert.ToDouble(textBox47.Text.Trim());
                    el_offset = Convert.ToDouble(textBox48.Text.Trim());

                    // Each axis is checked separately, and only magnitudes strictly over 90 are
                    // rejected: an azimuth offset of -95 becomes 0 with a message, while 90 or -90
                    // is kept.
                    if (Math.Abs(az_offset) > 90.0)
                    {
                        textBox47.Text = "0";
                        az_offset = 0;
                        print_message("Az Offset greater than 90 degrees!");
                    }

                    if (Math.Abs(el_offset) > 90.0)
                    {
                        textBox48.Text = "0";
                        el_offset = 0;
                        print_message("El Offset greater than 90 degrees!");
                    }

                    textBox57.Text = reader3.ReadLine().Replace("trackrate ", "").Trim();

                    try
                    {
                        // An index outside the combo box's range, or a non-number, is swallowed by
                        // the catch and leaves the group selection as it was.
                        comboBox4.SelectedIndex = Convert.ToInt16(reader3.ReadLine().Replace("sat_group ", "").Trim());
                    }
                    catch
                    { }
                    // This line is not guarded. The value -1, which save_profile writes when no
                    // satellite was selected, clears the selection, while an index at or beyond
                    // the list's item count throws ArgumentOutOfRangeException out of this method.
                    listBox1.SelectedIndex = idx;

                    try
                    {
                        comboBox5.Text = reader3.ReadLine().Replace("TransceiverPORT ", "").Trim();
                    }
                    catch
                    { }

                    // Unlike the port lines around it, this read has no try, so an end-of-file
                    // null throws here.
                    comboBox6.Text = reader3.ReadLine().Replace("Transceiver_baud_rate ", "").Trim();

                    textBox52.Text = reader3.ReadLine().Replace("FT8x7_LO_144 ", "").Trim();
                    textBox80.Text = reader3.ReadLine().Replace("FT8x7_LO_432 ", "").Trim();
                    textBox81.Text = reader3.ReadLine().Replace("FT8x7_LO_1296 ", "").Trim();
                    textBox82.Text = reader3.ReadLine().Replace("FT8x7_LO_10368 ", "").Trim();
                    textBox83.Text = reader3.ReadLine().Replace("BAND ", "").Trim();

                    // This value is not trimmed, nor are the offset, volume and transceiver reads
                    // below, so spaces after the value in the file stay in the box.
                    textBox60.Text = reader3.ReadLine().Replace("SDRfreq ", "");

                    textBox32.Text = reader3.ReadLine().Replace("MAP65path ", "").Trim();
                    textBox33.Text = reader3.ReadLine().Replace("WSJTpath ", "").Trim();

                    try
                    {
                        comboBox8.SelectedIndex = Convert.ToInt16(reader3.ReadLine().Replace("PCR1000mode ", "").Trim());
                    }
                    catch
                    { }

                    try
                    {
                        comboBox10.SelectedIndex = Convert.ToInt16(reader3.ReadLine().Replace("PCR1000bw ", "").Trim());
                    }
                    catch
                    { }

                    try
                    {
                        comboBox9.Text = reader3.ReadLine().Replace("PCR1000port ", "").Trim();
                    }
                    catch
                    { }

                    textBox21.Text = reader3.ReadLine().Replace("PCR1000offset ", "");
                    textBox30.Text = reader3.ReadLine().Replace("PCR1000volume ", "");


                    // Stored in the TRANSCEIVER field as read and compared below by exact string
                    // match.
                    TRANSCEIVER = reader3.ReadLine().Replace("TRANSCEIVER ", "");
                    comboBox20.Text = TRANSCEIVER;
                    // Picks the captions of the two VFO init buttons; any value other than this
                    // exact string gets the second pair.
                    if (TRANSCEIVER == "TS2000")
                    {
                        button59.Text = "INIT VFO A/B USB/USB 065";
                        button64.Text = "INIT VFO A/B USB/CW 020 ";

                    }
                    else
                    {
                        button59.Text = "INIT VFO A/B DIG/DIG 065";
                        button64.Text = "INIT VFO A/B DIG/CW 020";
                    }
                    textBox85.Text = reader3.ReadLine().Replace("TS2000_LO_144 ", "").Trim();
                    textBox86.Text = reader3.ReadLine().Replace("TS2000_LO_432 ", "").Trim();
                    textBox87.Text = reader3.ReadLine().Replace("TS2000_LO_1296 ", "").Trim();
                    textBox95.Text = reader3.ReadLine().Replace("TS2000_LO_10368 ", "").Trim();
                    try
                    {
                        comboBox19.Text = reader3.ReadLine().Replace("N0CALL_GPSDO_PORT ", "").Trim();

                    }
                    catch { }

                    // The controller name is shown in a message and then mapped both to the button
                    // state and to CONTROLLER below.
                    comboBox1.Text = (reader3.ReadLine().Replace("ANTENNA_CONTROLLER ", "").Trim());
                    print_message("Controller selected : " + comboBox1.Text);

                    // A name in neither list leaves the two buttons, the two radio buttons and
                    // CONTROLLER as they were before the load.
                    if (comboBox1.Text == "SPID_BIG_RAS" || comboBox1.Text == "Rot2Prog_0.1_Deg" || comboBox1.Text == "Rot2Prog_0.5_Deg" || comboBox1.Text == "Rot2Prog_1.0_Deg")
                    {
                        button18.Enabled = false;
                        button10.Enabled = false;
                        radioButton17.Enabled = false;
                        radioButton18.Enabled = false;
                    }

                    if (comboBox1.Text == "EME_FUN" || comboBox1.Text == "EME_FUN_PWM")
                    {
                        button18.Enabled = true;
                        button10.Enabled = true;
                        radioButton17.Enabled = true;
                        radioButton18.Enabled = true;

                    }

                    // All four names of the first group collapse to one CONTROLLER value, so the
                    // 0.5-degree entry also gives "SPID_BIG_RAS", while each of the other two
                    // names maps to itself.
                    if (comboBox1.Text == "SPID_BIG_RAS" || comboBox1.Text == "Rot2Prog_0.1_Deg" || comboBox1.Text == "Rot2Prog_0.5_Deg" || comboBox1.Text == "Rot2Prog_1.0_Deg")
                    {
                        CONTROLLER = "SPID_BIG_RAS";
                    }
                    if (comboBox1.Text == "EME_FUN")
                    {
                        CONTROLLER = "EME_FUN";
                    }
                    if (comboBox1.Text == "EME_FUN_PWM")
                    {
                        CONTROLLER = "EME_FUN_PWM";
                    }

                    //// transceivers
                    textBox26.Text = reader3.ReadLine().Replace("TransceiverWaitWrite ", "").Trim();
                    textBox59.Text = reader3.ReadLine().Replace("TransceiverWaitRead ", "").Trim();
                    textBox1.Text = reader3.ReadLine().Replace("RxDopplerAutoInterval ", "").Trim();
                    textBox13.Text = reader3.ReadLine().Replace("TxDopplerAutoInterval ", "").Trim();

                    textBox99.Text = reader3.ReadLine().Replace("SPID_RAS_degrees_step ", "").Trim();

                    // PWM
                    textBox97.Text = reader3.ReadLine().Replace("PWM_FAST_AZ ", "").Trim();
                    textBox96.Text = reader3.ReadLine().Replace("PWM_FAST_EL ", "").Trim();
                    textBox100.Text = reader3.ReadLine().Replace("PWM_SLOW_AZ ", "").Trim();
                    textBox98.Text = reader3.ReadLine().Replace("PWM_SLOW_EL ", "").Trim();
                    textBox104.Text = reader3.ReadLine().Replace("AZ_SLOW_THRES ", "").Trim();
                    textBox103.Text = reader3.ReadLine().Replace("EL_SLOW_THRES ", "").Trim();

                    textBox111.Text = reader3.ReadLine().Replace("PRESET1_LABEL ", "").Trim();
                    textBox110.Text = reader3.ReadLine().Replace("PRESET2_LABEL ", "").Trim();
                    textBox109.Text = reader3.ReadLine().Replace("PRESET3_LABEL ", "").Trim();
                    textBox108.Text = reader3.ReadLine().Replace("PRESET4_LABEL ", "").Trim();
                    textBox107.Text = reader3.ReadLine().Replace("PRESET5_LABEL ", "").Trim();
                    textBox106.Text = reader3.ReadLine().Replace("PRESET6_LABEL ", "").Trim();

                    // The baud value is stored in gpsport_baudrate first and then selected in
                    // comboBox13 by its string form; a non-integer value throws FormatException.
                    // This is the last line read, so any lines after it in the file are ignored.
                    gpsport_baudrate = Convert.ToInt32(reader3.ReadLine().Replace("GPSBAUD ", "").Trim());
                    comboBox13.SelectedItem = gpsport_baudrate.ToString();
                    reader3.Close();
                }
            }
        }

        /// <summary>
        /// Reloads only the eight axis calibration and limit boxes from the first eight lines of a
        /// profile, leaving az_pul_per_DEG, el_pul_per_DEG and all other controls untouched. Any
        /// exception, including one from a missing or short file, is caught and reported as a
        /// single message, and boxes set before the failure keep their new values.
        /// </summary>
        private void load_motor_profile(string file_selected)
        {
            try
            {
                string s = Environment.CurrentDirectory + "\\" + file_selected;

                if (s == "")
                {
                    print_message("Profile file Box empty, please set profile file path!");
                }
                else
                {
                    string input_file = s;
                    using (StreamReader reader3 = new StreamReader(input_file))
                    {
                        textBox2.Text = reader3.ReadLine().Replace("AzPulsesPerDegree ", "").Trim();
                        textBox18.Text = reader3.ReadLine().Replace("AzPulsesAccuracy ", "").Trim();
                        textBox22.Text = reader3.ReadLine().Replace("LeftLimitPerDegree ", "").Trim();
                        textBox23.Text = reader3.ReadLine().Replace("RightLimitDegrees ", "").Trim();
                        textBox3.Text = reader3.ReadLine().Replace("ElPulsesPerDegree ", "").Trim();
                        textBox12.Text = reader3.ReadLine().Replace("ElPulseAccuracy ", "").Trim();
                        textBox24.Text = reader3.ReadLine().Replace("UpLimitPerDegree ", "").Trim();
                        textBox25.Text = reader3.ReadLine().Replace("DownLimitDegrees ", "").Trim();
                    }
                }
            }
            catch
            {
                print_message("error reading motor file");
            }
        }

        /// <summary>
        /// Creates or overwrites init.txt in the working directory, with one "key value" line per
        /// setting in the exact order load_profile reads them. Some values are trimmed and some are
        /// written as shown; file system exceptions are not caught here.
        /// </summary>
        private void save_profile()
        {
            string output_file = Environment.CurrentDirectory + "\\init.txt";

            using (StreamWriter writer3 = File.CreateText(output_file))
            {
                writer3.WriteLine("AzPulsesPerDegree " + textBox2.Text.Trim());
                writer3.WriteLine("AzPulsesAccuracy " + textBox18.Text.Trim());
                writer3.WriteLine("LeftLimitPerDegree " + textBox22.Text.Trim());
                writer3.WriteLine("RightLimitDegrees " + textBox23.Text.Trim());
                writer3.WriteLine("ElPulsesPerDegree " + textBox3.Text.Trim());
                writer3.WriteLine("ElPulseAccuracy " + textBox12.Text.Trim());
                writer3.WriteLine("UpLimitPerDegree " + textBox24.Text.Trim());
                writer3.WriteLine("DownLimitDegrees " + textBox25.Text.Trim());
                writer3.WriteLine("MyLat " + textBox28.Text.Trim());
                writer3.WriteLine("MyLong " + textBox29.Text.Trim());
                // Written untrimmed; load_profile trims it when it reads it back.
                writer3.WriteLine("ControllerComPort " + comboBox3.Text);

                //add support for presets
                writer3.WriteLine("Preset1Az " + textBox34.Text.Trim());
                writer3.WriteLine("Preset1El " + textBox35.Text.Trim());
                writer3.WriteLine("Preset2Az " + textBox37.Text.Trim());
                writer3.WriteLine("Preset2El " + textBox36.Text.Trim());
                writer3.WriteLine("Preset3Az " + textBox39.Text.Trim());
                writer3.WriteLine("Preset3El " + textBox38.Text.Trim());
                writer3.WriteLine("Preset4Az " + textBox41.Text.Trim());
                writer3.WriteLine("Preset4El " + textBox40.Text.Trim());
                writer3.WriteLine("Preset5Az " + textBox43.Text.Trim());
                writer3.WriteLine("Preset5El " + textBox42.Text.Trim());
                writer3.WriteLine("Preset6Az " + textBox45.Text.Trim());
                writer3.WriteLine("Preset6El " + textBox44.Text.Trim());

                // TRACKNOW and TRACKELNOW are stored as "1" or "0", the only forms the load tests
                // for.
                string track_az = "0";
                string track_el = "0";
                if (TRACKNOW.Checked)
                    track_az = "1";
                else
                    track_az = "0";

                writer3.WriteLine("TRACKAZ_FLAG " + track_az);

                if (TRACKELNOW.Checked)
                    track_el = "1";
                else
                    track_el = "0";

                writer3.WriteLine("TRACKEL_FLAG " + track_el);

                // SelectedIndex is -1 when no satellite is selected, and that value is written as
                // "-1".
                writer3.WriteLine("SelectedSatelliteIndex " + Convert.ToString(listBox1.SelectedIndex));

                string realtime = "0";
                // Stored from checkBox1 as "1" or "0".
                if (checkBox1.Checked)
                    realtime = "1";
                else
                    realtime = "0";
                writer3.WriteLine("RealTime " + realtime);

                // offset
                writer3.WriteLine("AzOffset " + textBox47.Text.Trim());
                writer3.WriteLine("ElOffset " + textBox48.Text.Trim());

                writer3.WriteLine("trackrate " + textBox57.Text.Trim());

                // Saved as an index, not as text, so a reload picks the same entry only while
                // comboBox4 keeps its item order; the same holds for the comboBox8 and comboBox10
                // indices written below.
                writer3.WriteLine("sat_group " + Convert.ToString(comboBox4.SelectedIndex));
                writer3.WriteLine("TransceiverPORT " + comboBox5.Text);
                writer3.WriteLine("Transceiver_baud_rate " + comboBox6.Text);

                writer3.WriteLine("FT8x7_LO_144 " + textBox52.Text.Trim());
                writer3.WriteLine("FT8x7_LO_432 " + textBox80.Text.Trim());
                writer3.WriteLine("FT8x7_LO_1296 " + textBox81.Text.Trim());
                writer3.WriteLine("FT8x7_LO_10368 " + textBox82.Text.Trim());
                writer3.WriteLine("BAND " + textBox83.Text.Trim());

                writer3.WriteLine("SDRfreq " + textBox60.Text);

                writer3.WriteLine("MAP65path " + textBox32.Text);
                writer3.WriteLine("WSJTpath " + textBox33.Text);

                writer3.WriteLine("PCR1000mode " + Convert.ToString(comboBox8.SelectedIndex));
                writer3.WriteLine("PCR1000bw " + Convert.ToString(comboBox10.SelectedIndex));
                writer3.WriteLine("PCR1000port " + comboBox9.Text);
                writer3.WriteLine("PCR1000offset " + textBox21.Text);
                writer3.WriteLine("PCR1000volume " + textBox30.Text);

                // The TRANSCEIVER field is written, not comboBox20.Text, so a new selection
                // persists only once it has updated the field.
                writer3.WriteLine("TRANSCEIVER " + TRANSCEIVER);
                writer3.WriteLine("TS2000_LO_144 " + textBox85.Text.Trim());
                writer3.WriteLine("TS2000_LO_432 " + textBox86.Text.Trim());
                writer3.WriteLine("TS2000_LO_1296 " + textBox87.Text.Trim());
                writer3.WriteLine("TS2000_LO_10368 " + textBox95.Text.Trim());

                writer3.WriteLine("N0CALL_GPSDO_PORT " + comboBox19.Text);

                //write selected antenna controller
                writer3.WriteLine("ANTENNA_CONTROLLER " + comboBox1.Text);

                // transceivers
                writer3.WriteLine("TransceiverWaitWrite " + textBox26.Text.Trim());
                writer3.WriteLine("TransceiverWaitRead " + textBox59.Text.Trim());
                writer3.WriteLine("RxDopplerAutoInterval " + textBox1.Text.Trim());
                writer3.WriteLine("TxDopplerAutoInterval " + textBox13.Text.Trim());



                writer3.WriteLine("SPID_RAS_degrees_step " + textBox99.Text.Trim());

                // pwm
                writer3.WriteLine("PWM_FAST_AZ " + textBox97.Text.Trim());
                writer3.WriteLine("PWM_FAST_EL " + textBox96.Text.Trim());
                writer3.WriteLine("PWM_SLOW_AZ " + textBox100.Text.Trim());
                writer3.WriteLine("PWM_SLOW_EL " + textBox98.Text.Trim());
                writer3.WriteLine("AZ_SLOW_THRES " + textBox104.Text.Trim());
                writer3.WriteLine("EL_SLOW_THRES " + textBox103.Text.Trim());

                // The labels are taken from the preset buttons' captions, while load_profile puts
                // them into textBox111 down to textBox106. button25 holds preset 4, button24
                // preset 5 and button23 preset 6, matching the handlers below.
                writer3.WriteLine("PRESET1_LABEL " + button20.Text);
                writer3.WriteLine("PRESET2_LABEL " + button21.Text);
                writer3.WriteLine("PRESET3_LABEL " + button22.Text);
                writer3.WriteLine("PRESET4_LABEL " + button25.Text);
                writer3.WriteLine("PRESET5_LABEL " + button24.Text);
                writer3.WriteLine("PRESET6_LABEL " + button23.Text);

                // The baud rate in use, which the combo box sets and the load reads back; with no
                // item selected it is the one loaded or the 4800 default.
                writer3.WriteLine("GPSBAUD " + Convert.ToString(gpsport_baudrate));

                writer3.Close();
            }
        }

        /// <summary>
        /// The path is taken only when a file is chosen; a cancelled dialog keeps the box.
        /// </summary>
        private void button16_Click_1(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog1 = new OpenFileDialog();
                if (dialog1.ShowDialog() == DialogResult.OK)
                {
                    // textBox32 is the first of the two path values the profile stores and
                    // reloads.
                    textBox32.Text = dialog1.FileName;
                }
            }
            catch
            {
                print_message("file error");
            }

        }
        private void button17_Click_1(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog1 = new OpenFileDialog();
                if (dialog1.ShowDialog() == DialogResult.OK)
                {
                    // textBox33 is the second stored path, written right after textBox32's in the
                    // profile.
                    textBox33.Text = dialog1.FileName;
                }
            }
            catch
            {
                print_message("file error");
            }

        }


        private void textBox34_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies preset 1's azimuth into textBox17 and its elevation into textBox19. The text is
        /// trimmed but not parsed, so whatever the preset boxes hold goes across; the five handlers
        /// below do the same for presets 2 to 6.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            textBox17.Text = textBox34.Text.Trim();
            textBox19.Text = textBox35.Text.Trim();
        }

        private void button21_Click(object sender, EventArgs e)
        {
            textBox17.Text = textBox37.Text.Trim();
            textBox19.Text = textBox36.Text.Trim();
        }

        private void button22_Click(object sender, EventArgs e)
        {
            textBox17.Text = textBox39.Text.Trim();
            textBox19.Text = textBox38.Text.Trim();
        }

        private void button25_Click(object sender, EventArgs e)
        {
            textBox17.Text = textBox41.Text.Trim();
            textBox19.Text = textBox40.Text.Trim();
        }

        private void button24_Click(object sender, EventArgs e)
        {
            textBox17.Text = textBox43.Text.Trim();
            textBox19.Text = textBox42.Text.Trim();
        }

        private void button23_Click(object sender, EventArgs e)
        {
            textBox17.Text = textBox45.Text.Trim();
            textBox19.Text = textBox44.Text.Trim();
        }

        /// <summary>
        /// Computes the Moon's topocentric azimuth and elevation in degrees for the time in
        /// dateTimePicker1 and the station in textBox28 and textBox29, and returns a two-element
        /// array with azimuth first. An empty or non-numeric coordinate box throws FormatException
        /// out of this method.
        /// </summary>
        private double[] moon()
        {
            double[] azel = new double[2];
            azel[0] = 1;
            azel[1] = 2;
            // The picker's hour goes straight into ut_hours, with no time-zone conversion.
            DateTime now = this.dateTimePicker1.Value;
            double second = now.Second;
            double minute = now.Minute;
            double hour = now.Hour;
            double day = now.Day;
            double month = now.Month;
            double year = now.Year;
            double latitude = Convert.ToDouble(this.textBox28.Text.Trim());
            double longitude = Convert.ToDouble(this.textBox29.Text.Trim());
            double ut_hours = hour + (minute / 60.0) + (second / 3600.0);
            // Day count from the epoch the constants below use, plus the fraction of the current
            // day. For 2000-01-01 00:00:00: 367*2000 = 734000, 7*(2000+0)/4 = 3500, 275*1/9 = 30,
            // so 734000 - 3500 + 30 + 1 - 730530 = 1, and day_number = 1.0. The (int) casts are
            // needed: dropping any of them shifts the count by fractions of a day.
            double day_number = (ut_hours / 24.0) + ((int)((367.0 * year) - ((int)((7.0 * (year + ((int)((month + 9.0) / 12.0)))) / 4.0)) + (((int)((275.0 * month) / 9.0)) + day - 730530.0)));
            double perigee_raw = 318.0634 + (0.1643573223 * day_number);
            // Whole turns are taken off by truncation, which lands positive values in [0, 360).
            // With day_number 10000, perigee_raw is 318.0634 + 1643.5732 = 1961.6366; 1961.6366 /
            // 360 truncates to 5, and 1961.6366 - 1800 = 161.6366.
            double perigee = perigee_raw - (360 * ((int)(perigee_raw / 360.0)));
            // Orbit size expressed in Earth radii. The Moon distance moon_distance and the parallax
            // below depend on this unit.
            double semi_major = 60.2666;
            double ecc = 0.0549;
            double anomaly_raw = 115.3654 + (13.0649929509 * day_number);
            double mean_anomaly = anomaly_raw - (360 * ((int)(anomaly_raw / 360.0)));
            double inclination = 5.1454;
            // The node is not reduced. It only feeds sines, cosines and a sum that is reduced
            // later, so whole turns do not matter.
            double node = 125.1228 - (0.0529538083 * day_number);
            // First guess of the eccentric anomaly from the mean anomaly, in degrees.
            double ecc_anomaly0 = mean_anomaly + ((180.0 / Math.PI) * ecc * Math.Sin((mean_anomaly * Math.PI) / 180.0) * (1.0 + (ecc * Math.Cos((mean_anomaly * Math.PI) / 180.0))));
            // This line and the next are each one Newton step on Kepler's equation E -
            // (180/π)·e·sin E = M in degrees, starting from the guess above; the second step
            // refines the first.
            double ecc_anomaly1 = ecc_anomaly0 - ((ecc_anomaly0 - ((180.0 / Math.PI) * ecc * Math.Sin((ecc_anomaly0 * Math.PI) / 180.0)) - mean_anomaly) / (1.0 - (ecc * Math.Cos((ecc_anomaly0 * Math.PI) / 180.0))));
            double ecc_anomaly = ecc_anomaly1 - ((ecc_anomaly1 - ((180.0 / Math.PI) * ecc * Math.Sin((ecc_anomaly1 * Math.PI) / 180.0)) - mean_anomaly) / (1.0 - (ecc * Math.Cos((ecc_anomaly1 * Math.PI) / 180.0))));
            // Position in the orbit plane with perigee along x, in Earth radii; distance is its
            // length and true_anomaly its angle.
            double xv = semi_major * (Math.Cos((ecc_anomaly * Math.PI) / 180.0) - ecc);
            double yv = semi_major * Math.Sqrt(1.0 - (ecc * ecc)) * Math.Sin((ecc_anomaly * Math.PI) / 180.0);
            double distance = Math.Sqrt((xv * xv) + (yv * yv));
            double true_anomaly = (Math.Atan2(yv, xv) * 180.0) / Math.PI;
            // Rotates the in-plane position by the node, the argument of perigee and the
            // inclination to get ecliptic x, y, z.
            double xh = distance * ((Math.Cos((node * Math.PI) / 180.0) * Math.Cos(((true_anomaly + perigee) * Math.PI) / 180.0)) - (Math.Sin((node * Math.PI) / 180.0) * Math.Sin(((true_anomaly + perigee) * Math.PI) / 180.0) * Math.Cos((inclination * Math.PI) / 180.0)));
            double yh = distance * ((Math.Sin((node * Math.PI) / 180.0) * Math.Cos(((true_anomaly + perigee) * Math.PI) / 180.0)) + (Math.Cos((node * Math.PI) / 180.0) * Math.Sin(((true_anomaly + perigee) * Math.PI) / 180.0) * Math.Cos((inclination * Math.PI) / 180.0)));
            double zh = distance * Math.Sin(((true_anomaly + perigee) * Math.PI) / 180.0) * Math.Sin((inclination * Math.PI) / 180.0);
            // Ecliptic longitude of the Moon, reduced to one turn. It may still be negative, as
            // perigee may.
            double ecl_lon = ((Math.Atan2(yh, xh) * 180.0) / Math.PI) - (360 * ((int)(((Math.Atan2(yh, xh) * 180.0) / Math.PI) / 360.0)));
            // 90 minus the angle whose tangent is distance/zh, which gives a latitude of zero when
            // zh is zero.
            double ecl_lat = 90.0 - ((Math.Atan2(distance, zh) * 180.0) / Math.PI);
            // The Sun's anomaly and mean longitude, built the same way as in sun, feed the
            // perturbation terms and, further down, the sidereal time.
            double sun_perihelion = 282.9404 + (4.70935E-05 * day_number);
            double sun_anomaly_raw = 356.047 + (0.9856002585 * day_number);
            double sun_anomaly = sun_anomaly_raw - (360 * ((int)(sun_anomaly_raw / 360.0)));
            double sun_mean_lon = sun_perihelion + sun_anomaly;
            sun_mean_lon -= 360 * ((int)(sun_mean_lon / 360.0));
            double mean_lon_raw = node + perigee + mean_anomaly;
            double mean_lon = mean_lon_raw - (360 * ((int)(mean_lon_raw / 360.0)));
            // elongation is the mean elongation and lat_argument is the argument of latitude.
            // Together with the anomalies sun_anomaly and mean_anomaly, they are the arguments of
            // the periodic corrections.
            double elongation = mean_lon - sun_mean_lon;
            double lat_argument = mean_lon - node;
            // The twelve longitude terms are in degrees. Their amplitudes sum to 2.466, so
            // lon_correction never moves the longitude by more than that.
            double lon_term1 = -1.274 * Math.Sin(((mean_anomaly - (2.0 * elongation)) * Math.PI) / 180.0);
            double lon_term2 = 0.658 * Math.Sin(((2.0 * elongation) * Math.PI) / 180.0);
            double lon_term3 = -0.186 * Math.Sin((sun_anomaly * Math.PI) / 180.0);
            double lon_term4 = -0.059 * Math.Sin((((2.0 * mean_anomaly) - (2.0 * elongation)) * Math.PI) / 180.0);
            double lon_term5 = -0.057 * Math.Sin((((mean_anomaly - (2.0 * elongation)) + sun_anomaly) * Math.PI) / 180.0);
            double lon_term6 = 0.053 * Math.Sin(((mean_anomaly + (2.0 * elongation)) * Math.PI) / 180.0);
            double lon_term7 = 0.046 * Math.Sin((((2.0 * elongation) - sun_anomaly) * Math.PI) / 180.0);
            double lon_term8 = 0.041 * Math.Sin(((mean_anomaly - sun_anomaly) * Math.PI) / 180.0);
            double lon_term9 = -0.035 * Math.Sin((elongation * Math.PI) / 180.0);
            double lon_term10 = -0.031 * Math.Sin(((mean_anomaly + sun_anomaly) * Math.PI) / 180.0);
            double lon_term11 = -0.015 * Math.Sin((((2.0 * lat_argument) - (2.0 * elongation)) * Math.PI) / 180.0);
            double lon_term12 = 0.011 * Math.Sin(((mean_anomaly - (4.0 * elongation)) * Math.PI) / 180.0);
            double lon_correction = lon_term1 + lon_term2 + lon_term3 + lon_term4 + lon_term5 + lon_term6 + lon_term7 + lon_term8 + lon_term9 + lon_term10 + lon_term11 + lon_term12;
            double lon = ecl_lon + lon_correction;
            // The five latitude amplitudes sum to 0.324 degrees, the largest change lat_correction
            // can make.
            double lat_term1 = -0.173 * Math.Sin(((lat_argument - (2.0 * elongation)) * Math.PI) / 180.0);
            double lat_term2 = -0.055 * Math.Sin((((mean_anomaly - lat_argument) - (2.0 * elongation)) * Math.PI) / 180.0);
            double lat_term3 = -0.046 * Math.Sin((((mean_anomaly + lat_argument) - (2.0 * elongation)) * Math.PI) / 180.0);
            double lat_term4 = 0.033 * Math.Sin(((lat_argument + (2.0 * elongation)) * Math.PI) / 180.0);
            double lat_term5 = 0.017 * Math.Sin((((2.0 * mean_anomaly) + lat_argument) * Math.PI) / 180.0);
            double lat_correction = lat_term1 + lat_term2 + lat_term3 + lat_term4 + lat_term5;
            double lat = ecl_lat + lat_correction;
            // Distance corrections in Earth radii. They change moon_distance by about one radius at
            // most.
            double dist_term1 = -0.58 * Math.Cos(((mean_anomaly - (2.0 * elongation)) * Math.PI) / 180.0);
            double dist_term2 = -0.46 * Math.Cos(((2.0 * elongation) * Math.PI) / 180.0);
            double moon_distance = distance + dist_term1 + dist_term2;
            double earth_radius = 6371009.0;
            double distance_m = earth_radius * moon_distance;
            // Ecliptic vector of the corrected position, in Earth radii.
            double xg = moon_distance * Math.Cos((lon * Math.PI) / 180.0);
            double yg = moon_distance * Math.Sin((lon * Math.PI) / 180.0);
            double zg = moon_distance * Math.Sin((lat * Math.PI) / 180.0);
            // A rotation about the x axis by a fixed 23.4406 degrees turns ecliptic y and z into
            // equatorial ones; xg is unchanged.
            double ye = (yg * Math.Cos((23.4406 * Math.PI) / 180.0)) - (zg * Math.Sin((23.4406 * Math.PI) / 180.0));
            double ze = (yg * Math.Sin((23.4406 * Math.PI) / 180.0)) + (zg * Math.Cos((23.4406 * Math.PI) / 180.0));
            double equ_distance = Math.Sqrt((xg * xg) + (ye * ye) + (ze * ze));
            // Right ascension in degrees, from -180 to 180. It is converted to hours only where it
            // is subtracted from the sidereal time for the hour angle.
            double ra = (Math.Atan2(ye, xg) * 180.0) / Math.PI;
            // Declination from the equatorial z over the vector length, in -90..90.
            double dec = (Math.Asin(ze / equ_distance) * 180.0) / Math.PI;
            // Sidereal time in hours from the Sun's mean longitude, plus UT and longitude/15, so a
            // positive longitude gives a later sidereal time, as east longitudes do.
            double sidereal0 = (sun_mean_lon + 180.0) / 15.0;
            double sidereal = sidereal0 + ut_hours + (longitude / 15.0);
            // Only one 24 is taken off. sidereal0 can reach 36 and the sum about 72, so the result
            // can stay above 24. For example, with sun_mean_lon 280, UT 12 and longitude 15,
            // 460/15 = 30.667, plus 13 gives 43.667, which becomes 19.667. Later steps use this
            // value only through sine, cosine or a 360-degree reduction, where whole days drop
            // out.
            if (sidereal > 24.0)
            {
                sidereal -= 24.0;
            }
            // Horizontal parallax from the distance in Earth radii: at 60.2666 radii,
            // asin(1/60.2666) is about 0.951 degrees.
            double parallax = (Math.Asin(1.0 / moon_distance) * 180.0) / Math.PI;
            // geo_lat and rho adjust the station position for Earth's flattening. At latitude 45,
            // geo_lat is 45 - 0.1924 = 44.8076 and rho is 0.99833, since cos 90 is 0.
            double geo_lat = latitude - (0.1924 * Math.Sin(((2.0 * latitude) * Math.PI) / 180.0));
            double rho = 0.99833 + (0.00167 * Math.Cos(((2.0 * latitude) * Math.PI) / 180.0));
            // Geocentric hour angle in degrees; ra is turned into hours first so it can be
            // subtracted from the sidereal time.
            double hour_angle = (sidereal - (ra / 15.0)) * 15.0;
            double aux_angle = (Math.Atan(Math.Tan((geo_lat * Math.PI) / 180.0) / Math.Cos((hour_angle * Math.PI) / 180.0)) * 180.0) / Math.PI;
            // Parallax shifts in right ascension and declination that move the geocentric position
            // to the station's view; the declination shift needs aux_angle.
            double ra_shift = (parallax * rho * Math.Cos((geo_lat * Math.PI) / 180.0) * Math.Sin((hour_angle * Math.PI) / 180.0)) / Math.Cos((dec * Math.PI) / 180.0);
            double dec_shift = (parallax * rho * Math.Sin((geo_lat * Math.PI) / 180.0) * Math.Sin(((aux_angle * Math.PI) / 180.0) - ((dec * Math.PI) / 180.0))) / Math.Sin((aux_angle * Math.PI) / 180.0);
            double topo_ra = ra - ra_shift;
            // Brings topo_ra into one turn, with one extra turn added to negative values. For
            // example, -30 truncates to 0 turns, so 360 is added and it becomes 330; -400
            // truncates to -1, so 720 is added and it becomes 320. Positive values reduce as
            // above.
            if (topo_ra < 0.0)
            {
                topo_ra = (ra - ra_shift) - (360 * (((int)((ra - ra_shift) / 360.0)) - 1));
            }
            else
            {
                topo_ra = (ra - ra_shift) - (360 * ((int)((ra - ra_shift) / 360.0)));
            }
            double topo_dec = dec - dec_shift;
            // Hour angle from the topocentric right ascension, reduced by truncation into (-360,
            // 360).
            double topo_hour_angle = ((sidereal - (topo_ra / 15.0)) * 15.0) - (360 * ((int)(((sidereal - (topo_ra / 15.0)) * 15.0) / 360.0)));
            // Unit vector of the position in the hour-angle/declination frame.
            double x = Math.Cos((topo_hour_angle * Math.PI) / 180.0) * Math.Cos((topo_dec * Math.PI) / 180.0);
            double y = Math.Sin((topo_hour_angle * Math.PI) / 180.0) * Math.Cos((topo_dec * Math.PI) / 180.0);
            double z = Math.Sin((topo_dec * Math.PI) / 180.0);
            // Rotation into the horizon frame by the station latitude. x_hor is the south-pointing
            // component and z_hor is the zenith component.
            double x_hor = (x * Math.Sin((latitude * Math.PI) / 180.0)) - (z * Math.Cos((latitude * Math.PI) / 180.0));
            double z_hor = (x * Math.Cos((latitude * Math.PI) / 180.0)) + (z * Math.Sin((latitude * Math.PI) / 180.0));
            // Azimuth is measured from north through east, in (0, 360]. For an object on the
            // meridian south of the zenith, y is 0 and x_hor is positive, so Atan2 gives 0 and the
            // azimuth is 180.
            double azimuth = 180.0 + (180.0 / Math.PI) * Math.Atan2(y, x_hor);
            double elevation = Math.Asin(z_hor) * 180.0 / Math.PI;

            azel[0] = azimuth;
            azel[1] = elevation;
            return azel;
        }

        /// <summary>
        /// Computes the Sun's azimuth and elevation the same way as moon, from the same picker time
        /// and station boxes but without a parallax step. It returns azimuth then elevation in
        /// degrees, and throws FormatException on an empty or non-numeric coordinate box.
        /// </summary>
        private double[] sun()
        {
            double[] azel = new double[2];
            DateTime now = this.dateTimePicker1.Value;
            double second = now.Second;
            double minute = now.Minute;
            double hour = now.Hour;
            double day = now.Day;
            double month = now.Month;
            double year = now.Year;
            double latitude = Convert.ToDouble(this.textBox28.Text.Trim());
            double longitude = Convert.ToDouble(this.textBox29.Text.Trim());
            double ut_hours = hour + (minute / 60.0) + (second / 3600.0);
            double day_number = (ut_hours / 24.0) + ((int)((367.0 * year) - ((int)((7.0 * (year + ((int)((month + 9.0) / 12.0)))) / 4.0)) + (((int)((275.0 * month) / 9.0)) + day - 730530.0)));
            double perihelion = 282.9404 + (4.70935E-05 * day_number);
            double distance = 1;
            double ecc = 0.016709 - (1.151E-09 * day_number);
            double anomaly_raw = 356.047 + (0.9856002585 * day_number);
            double mean_anomaly = anomaly_raw - (360 * ((int)(anomaly_raw / 360.0)));
            double obliquity = 23.4393 - (3.563E-07 * day_number);
            double mean_lon_raw = perihelion + mean_anomaly;
            double mean_lon = mean_lon_raw - (360 * ((int)(mean_lon_raw / 360.0)));
            // Only the first approximation of the eccentric anomaly is used here, with no Newton
            // steps after it.
            double ecc_anomaly = mean_anomaly + (((180.0 / Math.PI) * ecc) * (Math.Sin((mean_anomaly * Math.PI) / 180.0) * (1.0 + (ecc * Math.Cos((mean_anomaly * Math.PI) / 180.0)))));
            // Position in the orbit plane in units of the mean distance; its length r stays near
            // 1.
            double x = Math.Cos((ecc_anomaly * Math.PI) / 180.0) - ecc;
            double y = Math.Sin((ecc_anomaly * Math.PI) / 180.0) * Math.Sqrt(1.0 - (ecc * ecc));
            double r = Math.Sqrt((x * x) + (y * y));
            double true_anomaly = (Math.Atan2(y, x) * 180.0) / Math.PI;
            // True longitude reduced by truncation, which puts a positive sum in [0, 360).
            double true_lon = (true_anomaly + perihelion) - (360 * ((int)((true_anomaly + perihelion) / 360.0)));
            x = r * Math.Cos((true_lon * Math.PI) / 180.0);
            y = r * Math.Sin((true_lon * Math.PI) / 180.0);
            // The Sun is taken on the ecliptic, so z starts at zero and the equatorial y and z
            // come from y alone, rotated by the same fixed 23.4406 degrees as in moon.
            double z = 0.0;
            double y_equ = y * Math.Cos((23.4406 * Math.PI) / 180.0);
            double z_equ = y * Math.Sin((23.4406 * Math.PI) / 180.0);
            // Declination in degrees. Dividing by r normalises the vector.
            double dec = (Math.Asin(z_equ / r) * 180.0) / Math.PI;
            // Right ascension converted straight to hours, in -12..12.
            double ra_hours = (Math.Atan2(y_equ, x) * (180.0 / Math.PI)) / 15.0;
            // Same sidereal-time construction as in moon. mean_lon here equals moon's
            // sun_mean_lon, so both methods give the same sidereal time for the same inputs.
            double sidereal0 = (mean_lon + 180.0) / 15.0;
            double sidereal = sidereal0 + ut_hours + (longitude / 15.0);
            if (sidereal > 24.0)
            {
                sidereal -= 24.0;
            }
            // No parallax correction is made; the hour angle comes directly from the geocentric
            // right ascension.
            double hour_angle = (sidereal - (ra_hours)) * 15.0;
            x = Math.Cos((hour_angle * Math.PI) / 180.0) * Math.Cos((dec * Math.PI) / 180.0);
            y = Math.Sin((hour_angle * Math.PI) / 180.0) * Math.Cos((dec * Math.PI) / 180.0);
            z = Math.Sin((dec * Math.PI) / 180.0);
            // Same horizon rotation and azimuth convention as moon: azimuth from north through
            // east, elevation from the horizon.
            double x_hor = (x * Math.Sin((latitude * Math.PI) / 180.0)) - (z * Math.Cos((latitude * Math.PI) / 180.0));
            double z_hor = (x * Math.Cos((latitude * Math.PI) / 180.0)) + (z * Math.Sin((latitude * Math.PI) / 180.0));
            double azimuth = 180.0 + (180.0 / Math.PI) * Math.Atan2(y, x_hor);
            double elevation = Math.Asin(z_hor) * 180.0 / Math.PI;
            azel[0] = azimuth;
            azel[1] = elevation;
            return azel;
        }


        private void textBox47_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox48_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox47_Enter(object sender, EventArgs e)
        {

        }

    }
}
