/*
 * Measures how much louder the sun is than an empty patch of sky, using the audio level from a
 * receiver. measure_sun_power reads the observer position from the form and asks the orbit library
 * for the sun's azimuth and elevation. It points the rotator there, waits for timer3 to go off,
 * then takes the latest frame power in dB. It repeats this at cold-sky angles typed into the form
 * and shows the difference. That power comes from the NAudio DataAvailable handler, which turns
 * 16-bit samples into frames of numbersamples values and writes each frame's mean-square level to
 * audioPower and the display boxes. The audio must be set up (button93_Click_1) and started
 * (StartCapture) before a measurement, because audioPower changes only while capture runs; the
 * remaining handlers manage rotator controller choice, serial x/y position commands, locator boxes
 * and frequency offsets.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using DJTSatLib;
using NAudio.Wave;

namespace demo_form
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds the one WaveIn that button93_Click_1 configures, StartCapture starts and
        /// StopCapture stops; being static, it is created once and shared by every Form1 instance.
        /// </summary>
        public class myVariables
        {
            public static WaveIn waveIn = new WaveIn();
        }

        /// <summary>
        /// Both readings are in dB, so their difference is a power ratio: a result of 3 means the
        /// sun reading is about twice the cold-sky power, and 10 means ten times. Each pointing is
        /// shown in a modal MessageBox, which blocks this thread until it is dismissed, so the
        /// rotator is not commanded until the user clicks OK.
        /// </summary>
        private void measure_sun_power()
        {
            //
            // THIS IS THE MAIN STUFF
            // what is happening here?
            // we move to the SUN and read the audio power
            // then we move to a PART OF THE SKY
            // and subtract the two dB readings

            satname = "SUN";
            // This runs on a worker thread, so the UI thread reads the boxes and sets timer3 for it.
            ISat.ObsLat = System.Convert.ToDouble(Invoke(new Func<string>(() => this.textBox28.Text.Trim())));
            ISat.ObsLon = System.Convert.ToDouble(Invoke(new Func<string>(() => this.textBox29.Text.Trim())));
            ISat.ObsHeight = 0;

            // mytime is turned into an OLE Automation date before the library converts it to its
            // own time scale, so the sun position is computed for mytime rather than for the
            // moment this line runs.
            double update_mjd = ISat.DateTimeToJT(mytime.ToOADate());
            double FAZ = 0, FELV = 0, FAR = 0;
            double SAZ = 0, SELV = 0, SER = 0;
            double GslantRng = 0, DecAsc = 0;
            bool susv = false;
            double sat_azi = 200;
            double sat_ele = 20;

            // IsVisible fills the ref arguments; only FAZ and FELV are used afterwards.
            ISat.IsVisible(satname, update_mjd, 0.01, ref susv, ref FAZ, ref FELV,
                         ref GslantRng, ref DecAsc, ref SAZ, ref SELV, ref SER, ref FAR);
            // FAZ and FELV come back in radians and are turned into degrees: π/2 gives 90, π gives
            // 180. Rounding to two places keeps the displayed and commanded values short.
            sat_azi = 360 * (FAZ / (2 * Math.PI));
            sat_ele = 360 * (FELV / (2 * Math.PI));
            sat_azi = Math.Round(sat_azi, 2);
            sat_ele = Math.Round(sat_ele, 2);
            MessageBox.Show("SUN:" + sat_azi.ToString() + " " + sat_ele.ToString());

            gotoazel(sat_azi, sat_ele);
            // The wait below relies on timer3 being enabled while the rotator moves; if it is
            // already off, the loop ends at once and the reading is taken without waiting for
            // motion.
            if(timer3.Enabled==false)
            {
                MessageBox.Show("timer3 already off");
            }
            double latest_time = TimeNowInSeconds();
            double motion_time = 0;
            double maxWait=60;
            // Polls once a second and gives up after maxWait (60) seconds measured with
            // TimeNowInSeconds, so a rotator that never reports arrival holds this thread for a
            // minute at most.
            while ((timer3.Enabled == true) && (motion_time < maxWait))
            {
                System.Threading.Thread.Sleep(1000);
                double current_time = TimeNowInSeconds();
                motion_time = current_time - latest_time;
            }
            // The loop leaves once motion_time reaches 60, and timer3 is forced off here only when
            // the elapsed time went past 60.
            if (motion_time > maxWait)
            {
                // timer3 belongs to the form's thread, so it is switched off through Invoke rather
                // than directly from this thread.
                Invoke((MethodInvoker)delegate { timer3.Enabled = false; });
                Console.WriteLine("MotionTime>MaxMotionTime");
                Console.WriteLine("ReadTime disabled");
            }
            // Math.Round gives a whole number of 11025-sample blocks, each waited for 2000 ms. For
            // example, 11025 samples per frame gives 2000 ms and 22050 gives 4000 ms; a frame
            // under 5512 samples rounds to 0 and gives no wait.
            int FRAME_SLEEP = (int)(2000 * (Math.Round(SamplesPerFrame / 11025)));
            // As on the cold sky, a frame is let finish on the sun before audioPower is read;
            // audioPower holds whatever frame the audio handler finished last.
            System.Threading.Thread.Sleep(FRAME_SLEEP);
            double sun_power = audioPower;
            Console.WriteLine("Finished with Sun");

            sat_azi = Convert.ToDouble(Invoke(new Func<string>(() => textBox118.Text)));
            sat_ele = Convert.ToDouble(Invoke(new Func<string>(() => textBox119.Text)));
            MessageBox.Show("COLD SKY:" + sat_azi.ToString() + " " + sat_ele.ToString());
            gotoazel(sat_azi, sat_ele);
             latest_time = TimeNowInSeconds();
             if (timer3.Enabled == false)
             {
                 MessageBox.Show("timer3 already off");
             }
             motion_time = 0;
            while ((timer3.Enabled == true) && (motion_time < maxWait))
            {
                System.Threading.Thread.Sleep(1000);
                double current_time = TimeNowInSeconds();
                motion_time = current_time - latest_time;
            }
            if (motion_time > maxWait)
            {
                Invoke((MethodInvoker)delegate { timer3.Enabled = false; });
                Console.WriteLine("MotionTime>MaxMotionTime");
                Console.WriteLine("ReadTime disabled");
            }
            System.Threading.Thread.Sleep(FRAME_SLEEP);
            Console.WriteLine("Finished with Cold Sky");
           
            double cold_sky_power = audioPower;
            // Sun reading minus cold-sky reading in dB; for example −20.5 on the sun and −27.5 on
            // the cold sky gives 7.
            double result = sun_power - cold_sky_power;
            Console.WriteLine(result.ToString());
            MessageBox.Show(result.ToString(),"SUN NOISE/COLD SKY");
            sun_power_thread.Abort();
        

        }
        private double measure_cold_sky_power()
        {
            double noise_power = 0;
            return noise_power;
        }
       
        #region "Misc form Junk"
        
        /// <summary>
        /// Stops the sky sweep: it aborts its worker thread, clears SKYSCAN, swaps the two buttons
        /// back and stops audio before skyfile is closed.
        /// </summary>
        private void button84_Click(object sender, EventArgs e)
        {
            sky_sweep_thread.Abort();
            SKYSCAN = 0;
            button80.Enabled = true;
            button84.Enabled = false;
            StopCapture();
            skyfile.Close();
        }

        /// <summary>
        /// Returns the mean of the squared samples over the first numbersamples entries. Because
        /// samples lie in −1..1, a full-scale frame gives at most 1 (0 dB); every sample at 0.5
        /// gives 0.25, about −6.02 dB once the handler applies 10·log10.
        /// </summary>
        double GetAveragePower(double[] samples)
        {
            int CN;
            double SUM;
            SUM = 0;
            CN = 0;
            for (CN = 0; CN < numbersamples; CN++)
            {
                SUM = SUM + ((samples[CN]) * (samples[CN]));
            }
            double ave = SUM / numbersamples;
            return ave;
        }
        /// <summary>
        /// Plain mean of the first numbersamples samples; a centred signal gives about 0, so a
        /// value far from 0 shows a DC offset in the audio input.
        /// </summary>
        double GetAverageVoltage(double[] samples)
        {
            int CN;
            double SUM;
            SUM = 0;
            CN = 0;
            for (CN = 0; CN < numbersamples; CN++)
            {
                SUM = SUM + samples[CN];
            }
            double ave = SUM / numbersamples;
            return ave;
        }
        /// <summary>
        /// Picks entry 4 of the frame-size list and copies it into SamplesPerFrame, then lists each
        /// capture device as "index name channels". The second device is selected when there are
        /// more than one; with no devices, setting SelectedIndex to 0 throws and the empty catch
        /// leaves the list empty.
        /// </summary>
        private void GetDevices()
        {
            this.comboBox12.SelectedIndex = 4;
            SamplesPerFrame = System.Convert.ToDouble(this.comboBox12.SelectedItem);
            int waveInDevices = WaveIn.DeviceCount;
            try
            {
                for (int waveInDevice = 0; waveInDevice < waveInDevices; waveInDevice++)
                {
                    WaveInCapabilities deviceInfo = WaveIn.GetCapabilities(waveInDevice);

                    comboBox11.Items.Add(waveInDevice.ToString()+" "+deviceInfo.ProductName+" "+System.Convert.ToString(deviceInfo.Channels));
                }
                this.comboBox11.SelectedIndex = 0;
                if (waveInDevices > 1)
                {
                    this.comboBox11.SelectedIndex = 1;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Runs for each buffer NAudio delivers and fills the shared samples array across buffers,
        /// using the field i as the write position. Bytes arrive low byte first: 0x00,0x80 gives
        /// −32768 (−1.0) and 0xFF,0x7F gives 32767 (about 0.99997). The frame totals and display
        /// boxes update only when a frame completes, not once for each buffer.
        /// </summary>
        private void waveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            // This code is for Taking (wave(short integer) (-32768 to 32767)
            // and converting to double -1.0 to 1.0 on the fly
            // looping through the samples

            for (int n = 0; n < e.BytesRecorded; n += 2) // 2 bytes per sample
            {
                // which indicates 2^16 (65536) possible values of magnitude.
                // so this is  for 2 byte audio (WaveFmt, 1, 11025, 22050, 2, 16, NULL);
                //                The dynamic range is -32768 to 32767.
                short sample = (short)((e.Buffer[n + 1] << 8) | e.Buffer[n+0]);

                // get a double between -1 and 1 as 32768=2^15 which indicates
                // 2^16 (65536) possible values of magnitude
                float sample32 = sample / 32768f;
                i = i + 1;
                // Samples are stored from index 1 until numbersamples is reached. The sample that
                // arrives when i reaches numbersamples ends the frame and is stored at index 0.
                if (i < numbersamples)
                {
                    samples[i] = sample32;
                    if (samples[i] > maxSample)
                    {
                        maxSample = samples[i];
                    }
                }
                else
                {
                    // With numbersamples 1024, indexes 1 to 1023 are filled first and this sample
                    // goes to index 0, so every index from 0 to 1023 holds a sample from the frame
                    // just finished.
                    samples[0] = sample32;
                    if (samples[0] > maxSample)
                    {
                        maxSample = samples[0];
                    }
                    i = 0;
                    frames = frames + 1;
                    // A frame of all zero samples gives Math.Log10(0), which is negative infinity,
                    // and that value flows into audioPower and the min/max trackers.
                    average = 10*Math.Log10(GetAveragePower(samples)); // average power in dB
                    if (average > maxVal) maxVal = average;
                    if (average < minVal) minVal = average;
                    // maxVal and minVal persist across frames until button86 resets them, so
                    // deltaVal is the spread of frame levels since that reset.
                    deltaVal = maxVal - minVal;
                    double averageVoltage = GetAverageVoltage(samples);


                    // measure_sun_power reads this field after its frame wait, so it always sees
                    // the most recently finished frame.
                    audioPower = Math.Round(average, 6); // so it can be used elsewhere
                    this.textBox121.Text = Convert.ToString(Math.Round(average, 6));
                    this.textBox123.Text = Convert.ToString(Math.Round(averageVoltage,6));
                    this.textBox122.Text = Convert.ToString(Math.Round(maxSample, 6));
                    // Shows the peak again in raw 16-bit counts: a peak of 0.5 is shown as 16384.
                    this.textBox127.Text = Convert.ToString(Math.Round(maxSample * 32768, 6));
                    this.textBox120.Text = Convert.ToString(Math.Round(deltaVal, 3));
                    // A value just below zero, so the first sample of the next frame replaces it
                    // unless every sample there is more negative. The peak tracks only the
                    // positive side.
                    maxSample = -2 * Math.Pow(10, -17);
                    frames_shown = frames_shown + 1;
                }

            }
        }
        private void button89_Click(object sender, EventArgs e)
        {
            // Start Audio Capture
            StartCapture();
            button85.Enabled = true;
            button89.Enabled = false;
        }
        /// <summary>
        /// StartRecording uses the device, format and handler set by button93_Click_1, so that
        /// setup has to run first. Exceptions other than MmException are swallowed silently.
        /// </summary>
        private void StartCapture()
        {
            // Start Audio capture
            // this is the starting point for using the NAudio library to grab sample data
            // from the Wave Objects

            try
            {
                myVariables.waveIn.StartRecording();
                Console.WriteLine("Started sound capture");
            }
            catch (NAudio.MmException ex)
            {
                // The sound card refused; a capture already running is no error.
                print_message("Sound capture error: " + ex.Message);
            }
            catch { }
        }
        private void StopCapture()
        {
            // Stop Audio Capture
            try
            {
                myVariables.waveIn.StopRecording();
                Console.WriteLine("Stopped Audio Capture");
            }
            catch { }
        }
        /// <summary>
        /// Re-enabling button93 lets the device and format be chosen again before the next start.
        /// </summary>
        private void button85_Click(object sender, EventArgs e)
        {
            // Stop Audio Capture
            StopCapture();
            button89.Enabled = true;
            button93.Enabled = true;
        }
        /// <summary>
        /// Starting maxVal low and minVal high makes the first finished frame set both, so deltaVal
        /// starts again from 0.
        /// </summary>
        private void button86_Click_1(object sender, EventArgs e)
        {
            // Reset the min/max trackers
            maxVal = -1000;
            deltaVal = 0;
            minVal = 1000;
        }
        private void button92_Click(object sender, EventArgs e)
        {
            this.textBox126.Text = this.textBox121.Text;
        }
        private void button91_Click_1(object sender, EventArgs e)
        {
            this.textBox125.Text = this.textBox121.Text;
        }
        /// <summary>
        /// Subtracts the reading saved in textBox125 from the one in textBox126; both are dB, so
        /// −20 and −30 give 10. If either box is not a number, the exception is swallowed and
        /// textBox124 keeps its old value.
        /// </summary>
        private void button90_Click(object sender, EventArgs e)
        {
            try
            {
                double result = System.Convert.ToDouble(this.textBox126.Text) - System.Convert.ToDouble(this.textBox125.Text);
                textBox124.Text =System.Convert.ToString(result);
            }
            catch { }
        }
        /// <summary>
        /// numbersamples and SamplesPerFrame both come from the same list entry, and the min/max
        /// trackers are reset so that levels from the old frame length do not mix with the new one.
        /// </summary>
        private void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
        {
            button93.Enabled = true;
            // Set numbersamples equal to the number of samples we want
            numbersamples = System.Convert.ToDouble(comboBox12.SelectedItem.ToString());
            button86.PerformClick();
            SamplesPerFrame = System.Convert.ToDouble(this.comboBox12.SelectedItem);
        }
        /// <summary>
        /// textBox122 shows the positive peak in −1..1, so anything over 0.95 is close to clipping
        /// the 16-bit input.
        /// </summary>
        private void textBox122_TextChanged(object sender, EventArgs e)
        {
            // Check if maxsample>maxallowed and turn red if so
            double MySample = 0;
            MySample = System.Convert.ToDouble(this.textBox122.Text);
            if (MySample > .95)
            {
                this.textBox122.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                this.textBox122.BackColor = System.Drawing.Color.LightGreen;
            }
        }
        private void button93_Click(object sender, EventArgs e)
        {
            timer11.Enabled = true;
        }
        private void button97_Click(object sender, EventArgs e)
        {
            timer11.Enabled = false;
        }
        private void timer11_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Launches the Windows volume control from a fixed path; if it cannot be started, the
        /// error is ignored.
        /// </summary>
        private void button98_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("C:\\WINDOWS\\system32\\sndvol32.exe");
            }
            catch { }
        }
        /// <summary>
        /// Stopping audio and clearing SKYSCAN after the abort leaves no capture running once the
        /// measurement thread is gone.
        /// </summary>
        private void button99_Click(object sender, EventArgs e)
        {
            // this kills the original thread used to control the motor so the program can run unattended
            sun_power_thread.Abort();
            button78.Enabled = true; // turn on movement when thread is aborted
            button99.Enabled = false;
            StopCapture();
            SKYSCAN = 0;

        }
        /// <summary>
        /// Each choice is tested in turn; the three Rot2Prog entries all set CONTROLLER to
        /// SPID_BIG_RAS and differ only in the step size written to textBox99.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox1.Text == "SPID_BIG_RAS")
            {
                this.button3.Text = "Connect";
                CONTROLLER = "SPID_BIG_RAS";
                this.textBox99.Text = "0.5";
            }

            if (this.comboBox1.Text == "EME_FUN")
            {
                this.button3.Text = "Connect";
                CONTROLLER = "EME_FUN";

            }
            if (this.comboBox1.Text == "EME_FUN_PWM")
            {
                this.button3.Text = "Connect";
                CONTROLLER = "EME_FUN_PWM";
            }
            
            if (this.comboBox1.SelectedItem == "HAMLIB")
            {
                this.button3.Text = "Run rotator.bat";
                CONTROLLER = "HAMLIB";

            }
            if (this.comboBox1.SelectedItem == "Rot2Prog_0.1_Deg")
            {
                this.button3.Text = "Connect";
                this.textBox99.Text = "0.1";
                CONTROLLER = "SPID_BIG_RAS";

            }
            if (this.comboBox1.SelectedItem == "Rot2Prog_0.5_Deg")
            {
                this.button3.Text = "Connect";
                this.textBox99.Text = "0.5";
                CONTROLLER = "SPID_BIG_RAS";

            }
            if (this.comboBox1.SelectedItem == "Rot2Prog_1.0_Deg")
            {
                this.button3.Text = "Connect";
                this.textBox99.Text = "1.0";
                CONTROLLER = "SPID_BIG_RAS";

            }


        }

        private void textBox46_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox56_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Sets up capture on the device selected in comboBox11 as 11025 Hz mono; the 16-bit
        /// default matches the two-byte decoding in waveIn_DataAvailable. Any failure is swallowed,
        /// so buttons 89 and 93 keep their old state.
        /// </summary>
        private void button93_Click_1(object sender, EventArgs e)
        {
            // SET UP AUDIOs
            try
            {
                int waveInDevices = WaveIn.DeviceCount;
                int deviceno = comboBox11.SelectedIndex;

                myVariables.waveIn.DeviceNumber = deviceno;
                myVariables.waveIn.DeviceNumber = deviceno;

                // note that the object i.e. waveIn is event driven
                // The 'Data available' code is executed when the event occurs

                myVariables.waveIn.DataAvailable -= new EventHandler<WaveInEventArgs>(this.waveIn_DataAvailable);
                // Removing the handler before adding it means pressing setup again still leaves
                // exactly one subscription, so each buffer is not processed twice.
                myVariables.waveIn.DataAvailable += new EventHandler<WaveInEventArgs>(this.waveIn_DataAvailable);
                int sampleRate = 11025;
                int channels = 1;
                myVariables.waveIn.WaveFormat = new WaveFormat(sampleRate, channels);
                button89.Enabled = true;
                button93.Enabled = false;
            }
            catch { }
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new Form2(Application.ProductVersion).Show();
        }
        private void button77_Click(object sender, EventArgs e)
        {
            this.textBox29.Text = this.textBox131.Text;
            this.textBox30.Text = this.textBox132.Text;
        }
        private void button77_Click_1(object sender, EventArgs e)
        {
            // Set button, pretty self explanatory I think
            calculate_locator();
        }
        /// <summary>
        /// textBox28 and textBox29 are the latitude and longitude that measure_sun_power reads.
        /// </summary>
        private void button97_Click_1(object sender, EventArgs e)
        {
            this.textBox28.Text = this.textBox131.Text;
            this.textBox29.Text = this.textBox132.Text;
        }
        private void button100_Click(object sender, EventArgs e)
        {
            // Button locator, button does exactly what you think too
            calculate_coords();
        }


        private void comboBox13_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Get the baudrate for the gps port
            gpsport_baudrate = System.Convert.ToInt32(comboBox13.SelectedItem);
        }
       
        #endregion

        #region "Unused Moon Junk"
        
       
        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The offset is divided by 1000 before being subtracted: 1296 with 1500 in textBox74 gives
        /// 1294.5. The starting value 1296 is always overwritten.
        /// </summary>
        private void button101_Click(object sender, EventArgs e)
        {
            double freq_corrected = 1296; // MHz
            double offset_mhz = (Convert.ToDouble(this.textBox74.Text)/1000);
            double freqmhz = Convert.ToDouble(this.textBox6.Text);
            freq_corrected = freqmhz - (offset_mhz);
            this.textBox79.Text = freq_corrected.ToString();
            print_message(offset_mhz.ToString());

        }
        #endregion
        /// <summary>
        /// textBox135 and textBox134 are the values button102 sends as x and y.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            this.textBox135.Text = this.textBox2.Text;
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            this.textBox134.Text = this.textBox3.Text;
        }
        /// <summary>
        /// For example, x 42 and y 120 are sent as "x00042y00120". The message is sent and logged
        /// only when the serial port is open; otherwise nothing is sent.
        /// </summary>
        private void button102_Click(object sender, EventArgs e)
        {
            // Send the x/y positions to the controller
           
                string sendstring = this.textBox135.Text;
                string sendstring2 = this.textBox134.Text;
                double send_double = System.Convert.ToDouble(sendstring);
                double send_double2 = System.Convert.ToDouble(sendstring2);
                // Both positions are clamped to 0..99999 and then zero-padded to five characters.
                // For example, 42 is sent as "x00042". A fractional value such as 9.5 becomes
                // "0009.5".
                if (send_double > 99999)
                {
                    send_double = 99999;
                }
                if (send_double2 > 99999)
                {
                    send_double2 = 99999;
                }
                if (send_double < 0)
                {
                    send_double = 0;
                }
                if (send_double2 < 0)
                {
                    send_double2 = 0;
                }
                string sendazel = "00120";
                string sendazel2 = "00120";

                if (send_double >= 0 && send_double <=9)
                {
                    sendazel = "0000"+send_double.ToString();
                }
                if (send_double > 9 && send_double <= 99)
                {
                    sendazel = "000" + send_double.ToString();
                }
                if (send_double > 99 && send_double <= 999)
                {
                    sendazel = "00" + send_double.ToString();
                }
                if (send_double > 999 && send_double <= 9999)
                {
                    sendazel = "0" + send_double.ToString();
                }
                if (send_double > 9999)
                {
                    sendazel = send_double.ToString();
                }
                // OK for TWO characters
                if (send_double2 >= 0 && send_double2 <= 9)
                {
                    sendazel2 = "0000" + send_double2.ToString();
                }
                if (send_double2 > 9 && send_double2 <= 99)
                {
                    sendazel2 = "000" + send_double2.ToString();
                }
                if (send_double2 > 99 && send_double2 <= 999)
                {
                    sendazel2 = "00" + send_double2.ToString();
                }
                if (send_double2 > 999 && send_double2 <= 9999)
                {
                    sendazel2 = "0" + send_double2.ToString();
                }
                if (send_double2 > 9999)
                {
                    sendazel2 = send_double2.ToString();
                }
                if (port.IsOpen)
                {
                    SendData("Text", "x" + sendazel + "y" + sendazel2);
                    // Waits 100 ms after sending before logging.
                    Thread.Sleep(100);
                    print_message("x" + sendazel + "y" + sendazel2);
                }
            
            

        }

        /// <summary>
        /// Each query reads only what has arrived by the end of its last 100 ms wait, so a reply
        /// still arriving may be split or cut short. If nothing arrives after ten tries, that value
        /// is not printed.
        /// </summary>
        private void button103_Click(object sender, EventArgs e)
        {

            
                // Send c then read in azimuth
                //as string
                int chars = 0;
                int tries = 0;
                // The command is resent every 100 ms until any bytes arrive, ten times at most,
                // so a silent controller does not keep the UI thread in this loop.
                while (chars == 0 && tries++ < 10)
                {
                    // Drops any output that has not yet been sent, so stale commands are not sent
                    // ahead of the new query.
                    port.DiscardOutBuffer();
                    port.Write("c" + "\r\n");
                    System.Threading.Thread.Sleep(100);
                    chars = port.BytesToRead;
                }
                if (chars > 0)
                {
                    string response = port.ReadExisting();
                    print_message("AZIMUTH+" + response);
                }
                // Send e then read in ele
                //as string
                chars = 0;
                tries = 0;
                while (chars == 0 && tries++ < 10)
                {
                    port.DiscardOutBuffer();
                    port.Write("e" + "\r\n");
                    System.Threading.Thread.Sleep(100);
                    chars = port.BytesToRead;
                }
                if (chars > 0)
                {
                    string response = port.ReadExisting();
                    print_message("ELEVATION=" + response);
                }
            
        }

        /// <summary>
        /// The TS2000 frequency is copied into textBox16 only while radioButton3 is checked.
        /// </summary>
        private void textBox87_TextChanged(object sender, EventArgs e)
        {
            if (this.radioButton3.Checked)
            {
                if (TRANSCEIVER == "TS2000")
                {
                    textBox16.Text = textBox87.Text;
                }
            }
        }

        /// <summary>
        /// Same as the TS2000 copy above, but for the FT857 and FT817 boxes.
        /// </summary>
        private void textBox81_TextChanged(object sender, EventArgs e)
        {
            if (this.radioButton3.Checked)
            {
                if ((TRANSCEIVER == "FT857")||(TRANSCEIVER=="FT817"))
                {
                    textBox16.Text = textBox81.Text;
                }
            }
        }
        
        /// <summary>
        /// Only warns; the mouse press still reaches the box.
        /// </summary>
        private void textBox93_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (checkBox10.Checked) MessageBox.Show("To edit this field disable AUTO UPDATE MY TX");
        }

    }
}
