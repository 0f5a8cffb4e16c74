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
        /// Reads the profile by position. Every line is consumed in the exact order that
        /// save_profile writes it, and the key prefix is stripped with Replace. Adding, removing or
        /// reordering a key in one method without the other shifts every later value into the wrong
        /// control.
        /// </summary>
        private void load_profile(string file_selected)
        {
            // Path is relative to the current working directory, not the executable folder.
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
                    // ReadLine returns null at the end of the file, so a short file throws on the
                    // next Replace. Only the steps wrapped in try blocks survive a missing or bad
                    // line.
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
                    // Runs once latitude and longitude are in their boxes, because it reads them.
                    calculate_locator();
                    try
                    {
                        // Swallowed failures here still consume the line if ReadLine succeeded, so
                        // the positions of later lines stay aligned.
                        comboBox3.Text = reader3.ReadLine().Replace("ControllerComPort ", "").Trim();
                    }
                    catch
                    { }

                    //add support for saved presets
                    textBox34.Text = reader3.ReadLine().Replace("Preset1Az ", "").Trim();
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

                    string s1 = reader3.ReadLine().Replace("TRACKAZ_FLAG ", "").Trim();
                    string s2 = reader3.ReadLine().Replace("TRACKEL_FLAG ", "").Trim();

                    // Only the exact text "1" turns tracking on. Any other value turns it off.
                    if (s1 == "1")
                        TRACKNOW.Checked = true;
                    else
                        TRACKNOW.Checked = false;
                    if (s2 == "1")
                        TRACKELNOW.Checked = true;
                    else
                        TRACKELNOW.Checked = false;

                    // Held until line 112, after the satellite group has been set. Convert.ToInt16
                    // throws on an empty value or one out of range.
                    short idx = Convert.ToInt16(reader3.ReadLine().Replace("SelectedSatelliteIndex ", "").Trim());

                    // Read only to keep the line position. The RealTime checkbox is not restored.
                    string str6 = reader3.ReadLine().Replace("RealTime ", "").Trim();

                    textBox47.Text = reader3.ReadLine().Replace("AzOffset ", "").Trim();
                    textBox48.Text = reader3.ReadLine().Replace("ElOffset ", "").Trim();

                    az_offset = Convert.ToDouble(textBox47.Text.Trim());
                    el_offset = Convert.ToDouble(textBox48.Text.Trim());

                    // Offsets beyond plus or minus 90 degrees are reset to zero, in both the box
                    // and the field, and reported.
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
                        comboBox4.SelectedIndex = Convert.ToInt16(reader3.ReadLine().Replace("sat_group ", "").Trim());
                    }
                    catch
                    { }
                    // A saved index of -1, or one past the list length, throws here, and the rest
                    // of the profile is not loaded.
                    listBox1.SelectedIndex = idx;

                    try
                    {
                        comboBox5.Text = reader3.ReadLine().Replace("TransceiverPORT ", "").Trim();
                    }
                    catch
                    { }

                    comboBox6.Text = reader3.ReadLine().Replace("Transceiver_baud_rate ", "").Trim();

                    textBox52.Text = reader3.ReadLine().Replace("FT8x7_LO_144 ", "").Trim();
                    textBox80.Text = reader3.ReadLine().Replace("FT8x7_LO_432 ", "").Trim();
                    textBox81.Text = reader3.ReadLine().Replace("FT8x7_LO_1296 ", "").Trim();
                    textBox82.Text = reader3.ReadLine().Replace("FT8x7_LO_10368 ", "").Trim();
                    textBox83.Text = reader3.ReadLine().Replace("BAND ", "").Trim();

                    // Not trimmed, so trailing spaces are kept. The save does not trim either.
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


                    // Not trimmed. The comparison with "TS2000" below needs the exact text.
                    TRANSCEIVER = reader3.ReadLine().Replace("TRANSCEIVER ", "");
                    comboBox20.Text = TRANSCEIVER;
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

                    comboBox1.Text = (reader3.ReadLine().Replace("ANTENNA_CONTROLLER ", "").Trim());
                    print_message("Controller selected : " + comboBox1.Text);

                    // The SPID and Rot2Prog controllers disable the pulse-related buttons. The
                    // EME_FUN types enable them. Any other name leaves their state unchanged.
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

                    // All four Rot2Prog and SPID names map to one CONTROLLER value. An unknown
                    // name keeps the previous CONTROLLER.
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

                    // Labels are loaded into text boxes but saved from the preset button captions.
                    // The file therefore holds whatever the buttons show.
                    textBox111.Text = reader3.ReadLine().Replace("PRESET1_LABEL ", "").Trim();
                    textBox110.Text = reader3.ReadLine().Replace("PRESET2_LABEL ", "").Trim();
                    textBox109.Text = reader3.ReadLine().Replace("PRESET3_LABEL ", "").Trim();
                    textBox108.Text = reader3.ReadLine().Replace("PRESET4_LABEL ", "").Trim();
                    textBox107.Text = reader3.ReadLine().Replace("PRESET5_LABEL ", "").Trim();
                    textBox106.Text = reader3.ReadLine().Replace("PRESET6_LABEL ", "").Trim();

                    // Last line of the profile. It must be an integer and must be one of the combo
                    // items, otherwise SelectedItem stays unchanged.
                    gpsport_baudrate = Convert.ToInt32(reader3.ReadLine().Replace("GPSBAUD ", "").Trim());
                    comboBox13.SelectedItem = gpsport_baudrate.ToString();
                    reader3.Close();
                }
            }
        }

        /// <summary>
        /// Reads only the first eight motor lines, in the same order as the full profile. Any error
        /// is reported instead of thrown. Unlike load_profile, it does not update az_pul_per_DEG or
        /// el_pul_per_DEG.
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
        /// Always overwrites init.txt in the current directory. The key order must match
        /// load_profile line for line.
        /// </summary>
        private void save_profile()
        {
            string output_file = Environment.CurrentDirectory + "\\init.txt";
            bool flag = true;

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
                // Untrimmed combo text is written. The load trims it again.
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

                string s1 = "0";
                string s2 = "0";
                if (TRACKNOW.Checked)
                    s1 = "1";
                else
                    s1 = "0";

                writer3.WriteLine("TRACKAZ_FLAG " + s1);

                if (TRACKELNOW.Checked)
                    s2 = "1";
                else
                    s2 = "0";

                writer3.WriteLine("TRACKEL_FLAG " + s2);

                // May write -1 when nothing is selected.
                writer3.WriteLine("SelectedSatelliteIndex " + Convert.ToString(listBox1.SelectedIndex));

                string str6 = "0";
                if (checkBox1.Checked)
                    str6 = "1";
                else
                    str6 = "0";
                writer3.WriteLine("RealTime " + str6);

                // offset
                writer3.WriteLine("AzOffset " + textBox47.Text.Trim());
                writer3.WriteLine("ElOffset " + textBox48.Text.Trim());

                writer3.WriteLine("trackrate " + textBox57.Text.Trim());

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
        /// Copies preset 1 into the target az/el boxes. The button and box pairs below are not
        /// numbered in order, so check the mapping before changing it.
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

        private double[] moon()
        {
            // Placeholder values that are overwritten before return.
            double[] numArray = new double[2];
            numArray[0] = 1;
            numArray[1] = 2;
            // The picker value is used as is, so its time is taken to be universal time. Local
            // time would shift the hour angle by the zone offset.
            DateTime now = this.dateTimePicker1.Value;
            double num = Convert.ToInt16(now.Second);
            double num2 = Convert.ToInt16(now.Minute);
            double num3 = Convert.ToInt16(now.Hour);
            double num4 = Convert.ToInt16(now.Day);
            double num5 = Convert.ToInt16(now.Month);
            double num6 = Convert.ToInt16(now.Year);
            double num7 = Convert.ToDouble(this.textBox28.Text.Trim());
            double num8 = Convert.ToDouble(this.textBox29.Text.Trim());
            // Time of day in decimal hours. For 13:30:36 that is 13 + 0.5 + 0.01 = 13.51.
            double num9 = num3 + (num2 / 60.0) + (num / 3600.0);
            // Day count from the epoch the constants below use, plus the fraction of the current
            // day. For 2000-01-01 00:00:00: 367*2000 = 734000, 7*(2000+0)/4 = 3500, 275*1/9 = 30,
            // so 734000 - 3500 + 30 + 1 - 730530 = 1, and num10 = 1.0. The (int) casts are needed:
            // dropping any of them shifts the count by fractions of a day.
            double num10 = (num9 / 24.0) + ((int)((367.0 * num6) - ((int)((7.0 * (num6 + ((int)((num5 + 9.0) / 12.0)))) / 4.0)) + (((int)((275.0 * num5) / 9.0)) + num4 - 730530.0)));
            double d = 318.0634 + (0.1643573223 * num10);
            // Reduces the angle to one turn. The (int) cast truncates toward zero, so a negative
            // angle stays negative (for example -30 rather than 330).
            double num12 = d - (360 * ((int)(d / 360.0)));
            // Orbit size expressed in Earth radii. The Moon distance num68 and the parallax on
            // line 565 depend on this unit.
            double num13 = 60.2666;
            double num14 = 0.0549;
            double num17 = 115.3654 + (13.0649929509 * num10);
            double num18 = num17 - (360 * ((int)(num17 / 360.0)));
            double num29 = 5.1454;
            double num19 = 125.1228 - (0.0529538083 * num10);
            double num22 = 3.141592653589793;
            // First guess of the eccentric anomaly from the mean anomaly num18, in degrees.
            double num20 = num18 + ((180.0 / num22) * num14 * Math.Sin((num18 * num22) / 180.0) * (1.0 + (num14 * Math.Cos((num18 * num22) / 180.0))));
            // Two Newton steps refine the guess for E - e*sin(E) = M. With e = 0.0549 they are
            // enough. Removing one step leaves errors of a fraction of a degree.
            double num21 = num20 - ((num20 - ((180.0 / num22) * num14 * Math.Sin((num20 * num22) / 180.0)) - num18) / (1.0 - (num14 * Math.Cos((num20 * num22) / 180.0))));
            double num23 = num21 - ((num21 - ((180.0 / num22) * num14 * Math.Sin((num21 * num22) / 180.0)) - num18) / (1.0 - (num14 * Math.Cos((num21 * num22) / 180.0))));
            // In-plane position: x along the perigee direction, y at right angles to it, both in
            // Earth radii.
            double num24 = num13 * (Math.Cos((num23 * num22) / 180.0) - num14);
            double num25 = num13 * Math.Sqrt(1.0 - (num14 * num14)) * Math.Sin((num23 * num22) / 180.0);
            double num26 = Math.Sqrt((num24 * num24) + (num25 * num25));
            double num27 = (Math.Atan2(num25, num24) * 180.0) / num22;
            // Rotates the in-plane position by the node num19, the argument num12 and the
            // inclination num29 to get ecliptic x, y, z.
            double num28 = num26 * ((Math.Cos((num19 * num22) / 180.0) * Math.Cos(((num27 + num12) * num22) / 180.0)) - (Math.Sin((num19 * num22) / 180.0) * Math.Sin(((num27 + num12) * num22) / 180.0) * Math.Cos((num29 * num22) / 180.0)));
            double num30 = num26 * ((Math.Sin((num19 * num22) / 180.0) * Math.Cos(((num27 + num12) * num22) / 180.0)) + (Math.Cos((num19 * num22) / 180.0) * Math.Sin(((num27 + num12) * num22) / 180.0) * Math.Cos((num29 * num22) / 180.0)));
            double num31 = num26 * Math.Sin(((num27 + num12) * num22) / 180.0) * Math.Sin((num29 * num22) / 180.0);
            // Ecliptic longitude of the Moon, reduced to one turn. It may still be negative, as on
            // line 492.
            double num32 = ((Math.Atan2(num30, num28) * 180.0) / num22) - (360 * ((int)(((Math.Atan2(num30, num28) * 180.0) / num22) / 360.0)));
            // Ecliptic latitude, taken as 90 minus the angle from the ecliptic pole.
            double num33 = 90.0 - ((Math.Atan2(num26, num31) * 180.0) / num22);
            double num34 = num26;
            // Sun elements are needed here because the perturbation terms below use the Sun's mean
            // anomaly and mean longitude.
            double num35 = 282.9404 + (4.70935E-05 * num10);
            double num36 = 356.047 + (0.9856002585 * num10);
            double num37 = num36 - (360 * ((int)(num36 / 360.0)));
            double num38 = num35 + num37;
            num38 -= 360 * ((int)(num38 / 360.0));
            // Moon mean longitude = node + argument of perigee + mean anomaly.
            double num39 = num19 + num12 + num18;
            double num40 = num39 - (360 * ((int)(num39 / 360.0)));
            double num41 = num37;
            double num42 = num18;
            // num43 is the mean elongation and num44 is the argument of latitude. Together with
            // the anomalies num41 and num42, they are the arguments of the periodic corrections.
            double num43 = num40 - num38;
            double num44 = num40 - num19;
            // Longitude corrections in degrees. The largest term is at most 1.274, so the sum
            // stays a few degrees at most.
            double num45 = -1.274 * Math.Sin(((num42 - (2.0 * num43)) * num22) / 180.0);
            double num46 = 0.658 * Math.Sin(((2.0 * num43) * num22) / 180.0);
            double num47 = -0.186 * Math.Sin((num41 * num22) / 180.0);
            double num48 = -0.059 * Math.Sin((((2.0 * num42) - (2.0 * num43)) * num22) / 180.0);
            double num49 = -0.057 * Math.Sin((((num42 - (2.0 * num43)) + num41) * num22) / 180.0);
            double num50 = 0.053 * Math.Sin(((num42 + (2.0 * num43)) * num22) / 180.0);
            double num51 = 0.046 * Math.Sin((((2.0 * num43) - num41) * num22) / 180.0);
            double num52 = 0.041 * Math.Sin(((num42 - num41) * num22) / 180.0);
            double num53 = -0.035 * Math.Sin((num43 * num22) / 180.0);
            double num54 = -0.031 * Math.Sin(((num42 + num41) * num22) / 180.0);
            double num55 = -0.015 * Math.Sin((((2.0 * num44) - (2.0 * num43)) * num22) / 180.0);
            double num56 = 0.011 * Math.Sin(((num42 - (4.0 * num43)) * num22) / 180.0);
            double num57 = num45 + num46 + num47 + num48 + num49 + num50 + num51 + num52 + num53 + num54 + num55 + num56;
            double num58 = num32 + num57;
            // Latitude corrections in degrees.
            double num59 = -0.173 * Math.Sin(((num44 - (2.0 * num43)) * num22) / 180.0);
            double num60 = -0.055 * Math.Sin((((num42 - num44) - (2.0 * num43)) * num22) / 180.0);
            double num61 = -0.046 * Math.Sin((((num42 + num44) - (2.0 * num43)) * num22) / 180.0);
            double num62 = 0.033 * Math.Sin(((num44 + (2.0 * num43)) * num22) / 180.0);
            double num63 = 0.017 * Math.Sin((((2.0 * num42) + num44) * num22) / 180.0);
            double num64 = num59 + num60 + num61 + num62 + num63;
            double num65 = num33 + num64;
            // Distance corrections in Earth radii. They change num68 by about one radius at most.
            double num66 = -0.58 * Math.Cos(((num42 - (2.0 * num43)) * num22) / 180.0);
            double num67 = -0.46 * Math.Cos(((2.0 * num43) * num22) / 180.0);
            double num68 = num34 + num66 + num67;
            double num69 = 6371009.0;
            double num70 = num69 * num68;
            double num71 = num68 * Math.Cos((num58 * num22) / 180.0);
            double num72 = num68 * Math.Sin((num58 * num22) / 180.0);
            double num73 = num68 * Math.Sin((num65 * num22) / 180.0);
            double num74 = num71;
            // Tilts ecliptic coordinates into equatorial ones with a fixed obliquity of 23.4406
            // degrees.
            double num75 = (num72 * Math.Cos((23.4406 * num22) / 180.0)) - (num73 * Math.Sin((23.4406 * num22) / 180.0));
            double num76 = (num72 * Math.Sin((23.4406 * num22) / 180.0)) + (num73 * Math.Cos((23.4406 * num22) / 180.0));
            double num77 = Math.Sqrt((num74 * num74) + (num75 * num75) + (num76 * num76));
            // Right ascension in degrees, from -180 to 180. It is converted to hours only where it
            // is subtracted on line 568.
            double num78 = (Math.Atan2(num75, num74) * 180.0) / num22;
            double num79 = (Math.Asin(num76 / num77) * 180.0) / num22;
            // Sidereal time in hours: Sun mean longitude plus 180, in hours, plus universal time,
            // plus east longitude divided by 15. East longitude must therefore be entered as
            // positive.
            double num80 = (num38 + 180.0) / 15.0;
            double num81 = num80 + num9 + (num8 / 15.0);
            // Only one wrap is done, so the value can stay above 24 or go below 0. The cos and sin
            // of the hour angle are unaffected, because any error is a whole multiple of 360
            // degrees.
            if (num81 > 24.0)
            {
                num81 -= 24.0;
            }
            // Horizontal parallax. With the Moon at about 60 Earth radii this is asin(1/60), about
            // 0.95 degrees. Without it the position would be geocentric instead of topocentric.
            double num82 = (Math.Asin(1.0 / num68) * 180.0) / num22;
            // Geocentric latitude, about 0.19 degrees below geographic latitude at 45 degrees. The
            // parallax is applied from the Earth's centre, so it needs this latitude.
            double num83 = num7 - (0.1924 * Math.Sin(((2.0 * num7) * num22) / 180.0));
            // Distance of the station from the Earth's centre in Earth radii: 1.0 at the equator
            // and 0.99666 at the poles.
            double num84 = 0.99833 + (0.00167 * Math.Cos(((2.0 * num7) * num22) / 180.0));
            // Hour angle of the Moon in degrees.
            double num85 = (num81 - (num78 / 15.0)) * 15.0;
            // Auxiliary angle for the latitude parallax. It can become very large if the hour
            // angle nears 90 degrees, because cos goes to zero.
            double num86 = (Math.Atan(Math.Tan((num83 * num22) / 180.0) / Math.Cos((num85 * num22) / 180.0)) * 180.0) / num22;
            double num87 = (num82 * num84 * Math.Cos((num83 * num22) / 180.0) * Math.Sin((num85 * num22) / 180.0)) / Math.Cos((num79 * num22) / 180.0);
            double num88 = (num82 * num84 * Math.Sin((num83 * num22) / 180.0) * Math.Sin(((num86 * num22) / 180.0) - ((num79 * num22) / 180.0))) / Math.Sin((num86 * num22) / 180.0);
            // Topocentric right ascension, brought into 0 to 360. A negative value gets one extra
            // turn added, so -10 becomes 350.
            double num89 = num78 - num87;
            if (num89 < 0.0)
            {
                num89 = (num78 - num87) - (360 * (((int)((num78 - num87) / 360.0)) - 1));
            }
            else
            {
                num89 = (num78 - num87) - (360 * ((int)((num78 - num87) / 360.0)));
            }
            double num90 = num79 - num88;
            // Topocentric hour angle in degrees.
            double num91 = ((num81 - (num89 / 15.0)) * 15.0) - (360 * ((int)(((num81 - (num89 / 15.0)) * 15.0) / 360.0)));
            // Unit vector in the equatorial frame, pointing from the hour angle and declination.
            double num92 = Math.Cos((num91 * num22) / 180.0) * Math.Cos((num90 * num22) / 180.0);
            double num93 = Math.Sin((num91 * num22) / 180.0) * Math.Cos((num90 * num22) / 180.0);
            double num94 = Math.Sin((num90 * num22) / 180.0);
            // Rotation into the horizon frame by the station latitude num7. tU is the
            // south-pointing component and V is the zenith component.
            double tU = (num92 * Math.Sin((num7 * num22) / 180.0)) - (num94 * Math.Cos((num7 * num22) / 180.0));
            double z4 = num93;
            double V = (num92 * Math.Cos((num7 * num22) / 180.0)) + (num94 * Math.Sin((num7 * num22) / 180.0));
            // Atan2 measures from south, so adding 180 gives an azimuth from north, clockwise,
            // from 0 to 360.
            double num120 = 180.0 + (180.0 / num22) * Math.Atan2(z4, tU);
            // Elevation in degrees. A negative value means the Moon is below the horizon.
            double num121 = Math.Asin(V) * 180.0 / num22;

            // Index 0 is azimuth and index 1 is elevation. The caller relies on this order.
            numArray[0] = num120;
            numArray[1] = num121;
            return numArray;
        }

        /// <summary>
        /// Sun azimuth and elevation for the picker time and the station position, with the same
        /// day count and sidereal time as the moon method. No parallax is applied, because for the
        /// Sun it is negligible.
        /// </summary>
        private double[] sun()
        {
            double[] numArray = new double[2];
            DateTime now = this.dateTimePicker1.Value;
            double num = Convert.ToInt16(now.Second);
            double num2 = Convert.ToInt16(now.Minute);
            double num3 = Convert.ToInt16(now.Hour);
            double num4 = Convert.ToInt16(now.Day);
            double num5 = Convert.ToInt16(now.Month);
            double num6 = Convert.ToInt16(now.Year);
            double num7 = Convert.ToDouble(this.textBox28.Text.Trim());
            double num8 = Convert.ToDouble(this.textBox29.Text.Trim());
            double num9 = num3 + (num2 / 60.0) + (num / 3600.0);
            double num10 = (num9 / 24.0) + ((int)((367.0 * num6) - ((int)((7.0 * (num6 + ((int)((num5 + 9.0) / 12.0)))) / 4.0)) + (((int)((275.0 * num5) / 9.0)) + num4 - 730530.0)));
            double num11 = 282.9404 + (4.70935E-05 * num10);
            // Sun distance taken as one unit. The unit cancels out, since only directions are
            // used.
            double num12 = 1;
            double num13 = 0.016709 - (1.151E-09 * num10);
            double num14 = 356.047 + (0.9856002585 * num10);
            double num15 = num14 - (360 * ((int)(num14 / 360.0)));
            double num16 = 23.4393 - (3.563E-07 * num10);
            double num17 = num11 + num15;
            double num18 = num17 - (360 * ((int)(num17 / 360.0)));
            double num19 = 3.141592653589793;
            // One-step eccentric anomaly approximation. With e = 0.0167 no Newton iteration is
            // needed.
            double num20 = num15 + (((180.0 / num19) * num13) * (Math.Sin((num15 * num19) / 180.0) * (1.0 + (num13 * Math.Cos((num15 * num19) / 180.0)))));
            double num21 = Math.Cos((num20 * num19) / 180.0) - num13;
            double num22 = Math.Sin((num20 * num19) / 180.0) * Math.Sqrt(1.0 - (num13 * num13));
            double num23 = Math.Sqrt((num21 * num21) + (num22 * num22));
            double num24 = (Math.Atan2(num22, num21) * 180.0) / num19;
            // True longitude = true anomaly + perihelion argument, reduced to one turn.
            double num25 = (num24 + num11) - (360 * ((int)((num24 + num11) / 360.0)));
            num21 = num23 * Math.Cos((num25 * num19) / 180.0);
            num22 = num23 * Math.Sin((num25 * num19) / 180.0);
            double num26 = 0.0;
            double num27 = num21;
            double num28 = num22 * Math.Cos((23.4406 * num19) / 180.0);
            double num29 = num22 * Math.Sin((23.4406 * num19) / 180.0);
            // Declination in degrees. Dividing by num23 normalises the vector.
            double num30 = (Math.Asin(num29 / num23) * 180.0) / num19;
            // Right ascension is expressed in hours here, unlike in the moon method, because it is
            // subtracted from sidereal time in hours.
            double num31 = (Math.Atan2(num28, num27) * (180.0 / num19)) / 15.0;
            double num32 = (num18 + 180.0) / 15.0;
            double num33 = num32 + num9 + (num8 / 15.0);
            // Single wrap, as in the moon method. The hour angle is still correct modulo 360.
            if (num33 > 24.0)
            {
                num33 -= 24.0;
            }
            double num36 = (num33 - (num31)) * 15.0;
            num21 = Math.Cos((num36 * num19) / 180.0) * Math.Cos((num30 * num19) / 180.0);
            num22 = Math.Sin((num36 * num19) / 180.0) * Math.Cos((num30 * num19) / 180.0);
            num26 = Math.Sin((num30 * num19) / 180.0);
            double num37 = (num21 * Math.Sin((num7 * num19) / 180.0)) - (num26 * Math.Cos((num7 * num19) / 180.0));
            double num38 = num22;
            double num39 = (num21 * Math.Cos((num7 * num19) / 180.0)) + (num26 * Math.Sin((num7 * num19) / 180.0));
            // Azimuth from north, from 0 to 360, and elevation in degrees. The order matches the
            // moon method.
            double num40 = 180.0 + (180.0 / num19) * Math.Atan2(num38, num37);
            double num41 = Math.Asin(num39) * 180.0 / num19;
            numArray[0] = num40;
            numArray[1] = num41;
            return numArray;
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
