/*
 * Drives an antenna rotator over the serial port `port`, for the EME_FUN and EME_FUN_PWM
 * controllers and a SPID controller. button12 starts timer2, whose tick calls send_azel_EME_FUN or
 * sendAUTOmode_SPID_RAS. These compare the predicted azimuth and elevation in textBox46/56 with
 * the current position, send a goto and enable timer3. timer3 then polls read_PIC_pulses or
 * readSPID, which show the position in textBox8–11 through convert_pulses, until a done reply, an
 * error reply or STOP turns the timers off. Everything runs on the UI thread with Thread.Sleep, so
 * each serial exchange blocks the form. The two timers, MOTIONCODE, the axis offsets, the
 * pulses-per-degree factors and SKYSCAN are shared by all of these methods.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.Mime;
using Microsoft.Win32;
using DJTSatLib;

namespace demo_form
{
    public partial class Form1 : Form
    {
        //--------------------------------------------AZ/ELEVATION PANEL KEYPRESS-----------------------------
        private void textBox47_KeyPress(object sender, KeyPressEventArgs e)
        {
            double azpul = az_pul_per_DEG;
            double elpul = el_pul_per_DEG;
            double azhome = Convert.ToDouble(textBox22.Text.Trim());
            double azmax = Convert.ToDouble(textBox23.Text.Trim());
            double elmax = Convert.ToDouble(textBox24.Text.Trim());
            double elmin = Convert.ToDouble(textBox25.Text.Trim());
            double az = 0.0;
            double el = 0.0;
            // pulses starts at 0 and is only overwritten by a counter reply that passes the length
            // check.
            int pulses = 0;
            // Each key press reads both axes twice, which blocks the UI thread for at least 400 ms
            // plus the serial time.
            Thread.Sleep(300);
            // The "c" query returns the azimuth counter; read_PIC_pulses hands the same reply to
            // convert_pulses as azimuth (azmode 1).
            string data7 = readuart(pulses, "c");
            // Only 5- or 6-character replies count as counter values; anything else leaves the
            // display unchanged.
            if ((data7.Length == 5) | (data7.Length == 6))
            {
                // The check is on length only, so the reply is expected to be all digits; a five-
                // or six-character reply that is not an integer makes Convert.ToInt32 throw.
                pulses = Convert.ToInt32(data7);
                // Degrees = pulses / pulses-per-degree minus the azimuth offset. Example: 9000
                // pulses at 50 pulses/deg with az_offset 2 gives 180 − 2 = 178.00, shown rounded
                // to two places.
                az = -az_offset + 0.0 + (pulses) / (azpul);
                textBox8.Text = Convert.ToString(pulses);
                textBox10.Text = Convert.ToString(Math.Round(az, 2));

            }
            // Short pause between the azimuth and elevation queries.
            Thread.Sleep(100);
            // The "e" query returns the elevation counter, converted with the elevation factor and
            // offset.
            data7 = readuart(pulses, "e");
            if ((data7.Length == 5) | (data7.Length == 6))
            {
                pulses = Convert.ToInt32(data7);
                // Same formula for elevation. Example: 4500 pulses at 50 pulses/deg with el_offset
                // 0 gives 90.00.
                el = -el_offset + 0.0 + (pulses) / (elpul);
                textBox9.Text = Convert.ToString(pulses);
                textBox11.Text = Convert.ToString(Math.Round(el, 2));


            }
            // Second pass over both axes; whatever it reads overwrites the first pass, and a
            // failed read leaves the first pass's values on screen.
            data7 = readuart(pulses, "c");
            if ((data7.Length == 5) | (data7.Length == 6))
            {
                pulses = Convert.ToInt32(data7);
                az = -az_offset + 0.0 + (pulses) / (azpul);
                textBox8.Text = Convert.ToString(pulses);
                textBox10.Text = Convert.ToString(Math.Round(az, 2));

            }
            data7 = readuart(pulses, "e");
            if ((data7.Length == 5) | (data7.Length == 6))
            {
                pulses = Convert.ToInt32(data7);
                el = -el_offset + 0.0 + (pulses) / (elpul);
                textBox9.Text = Convert.ToString(pulses);
                textBox11.Text = Convert.ToString(Math.Round(el, 2));
            }
        }

        /// <summary>
        /// Same double read of both axes as textBox47_KeyPress, run on every key press in the
        /// elevation offset box.
        /// </summary>
        private void textBox48_KeyPress(object sender, KeyPressEventArgs e)
        {
            double azpul = az_pul_per_DEG;
            double elpul = el_pul_per_DEG;
            double azhome = Convert.ToDouble(textBox22.Text.Trim());
            double azmax = Convert.ToDouble(textBox23.Text.Trim());
            double elmax = Convert.ToDouble(textBox24.Text.Trim());
            double elmin = Convert.ToDouble(textBox25.Text.Trim());
            double az = 0.0;
            double el = 0.0;
            int pulses = 0;
            // The 300 ms pause blocks the UI before the first query, as in the azimuth handler.
            Thread.Sleep(300);
            string data7 = readuart(pulses, "c");
            if ((data7.Length == 5) | (data7.Length == 6))
            {
                pulses = Convert.ToInt32(data7);
                az = -az_offset + 0.0 + (pulses) / (azpul);
                textBox8.Text = Convert.ToString(pulses);
                textBox10.Text = Convert.ToString(Math.Round(az, 2));

            }
            Thread.Sleep(100);
            data7 = readuart(pulses, "e");
            if ((data7.Length == 5) | (data7.Length == 6))
            {
                pulses = Convert.ToInt32(data7);
                el = -el_offset + 0.0 + (pulses) / (elpul);
                textBox9.Text = Convert.ToString(pulses);
                textBox11.Text = Convert.ToString(Math.Round(el, 2));


            }
            data7 = readuart(pulses, "c");
            if ((data7.Length == 5) | (data7.Length == 6))
            {
                pulses = Convert.ToInt32(data7);
                az = -az_offset + 0.0 + (pulses) / (azpul);
                textBox8.Text = Convert.ToString(pulses);
                textBox10.Text = Convert.ToString(Math.Round(az, 2));

            }
            data7 = readuart(pulses, "e");
            if ((data7.Length == 5) | (data7.Length == 6))
            {
                pulses = Convert.ToInt32(data7);
                el = -el_offset + 0.0 + (pulses) / (elpul);
                textBox9.Text = Convert.ToString(pulses);
                textBox11.Text = Convert.ToString(Math.Round(el, 2));
            }
        }

        //--------------------------------------------SET DEGREES THROUGH COUNTER -----------------------------
        private void button30_Click(object sender, EventArgs e)
        {
            //SEND IT TO a COMMAND
            if ((CONTROLLER == "EME_FUN") || (CONTROLLER == "EME_FUN_PWM"))
            {
                // The counter preset needs an open port and then a high CTS line. When CTS is low
                // the click ends with no message.
                if (port.IsOpen)
                {
                    if (port.CtsHolding)
                    {
                        // Answering No leaves the controller counter untouched.
                        DialogResult dr = MessageBox.Show("This will program AZ counter using the value in the text box",
                            "CONTROLLER MUST BE IN AUTO MODE", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning);
                        if (dr == DialogResult.Yes)
                        {
                            String t = textBox15.Text.Trim();
                            // The counter preset command is an axis letter followed by a padded
                            // 5-digit value, e.g. "a" + "01234". Nothing is sent unless CTS is
                            // high.
                            t = Convert_to_5_digits(t);
                            // SendData adds no line ending, so the controller gets exactly the
                            // letter and five digits.
                            SendData("Text", "a" + t);
                            print_message("Now Az counter is at " + t);
                            // Waits one second so the controller has applied the preset before the
                            // counters are read back.
                            Thread.Sleep(1000);
                            // Reads the counters back so textBox8–11 show the value the controller
                            // now holds.
                            read_PIC_pulses();
                        }
                        else
                        {
                            //do nth
                        }

                    }
                }

                else
                {
                    print_message("PORT is closed");
                }
            }

            else
            {
                print_message("This feature is only available for the EME_FUN controller");
            }
        }

        //e12345
        private void button31_Click(object sender, EventArgs e)
        {
            // Elevation twin of button30: it takes the value from textBox53 and sends the "e"
            // prefix.
            if ((CONTROLLER == "EME_FUN") || (CONTROLLER == "EME_FUN_PWM"))
            {
                if (port.IsOpen)
                {
                    if (port.CtsHolding)
                    {
                        DialogResult dr = MessageBox.Show("This will program EL counter using the value in the text box"
                          , "CONTROLLER MUST BE IN AUTO MODE", MessageBoxButtons.YesNo,
                          MessageBoxIcon.Warning);
                        if (dr == DialogResult.Yes)
                        {
                            String t = textBox53.Text.Trim();
                            t = Convert_to_5_digits(t);
                            // Unlike the bare "e" query that readuart sends with CR LF, this write
                            // carries five digits and no terminator, and it sets the elevation
                            // counter.
                            SendData("Text", "e" + t);
                            print_message("Now El counter is at " + t);
                            // Same one-second wait as the azimuth preset before reading back.
                            Thread.Sleep(1000);
                            read_PIC_pulses();
                        }
                        else
                        {
                            //do nth
                        }

                    }
                }

                else
                {
                    print_message("PORT is closed");
                }
            }

            else
            {
                print_message("This feature is only available for the EME_FUN controller");
            }
        }

        //SET DEGREES 
        private void button34_Click(object sender, EventArgs e)
        {
            //AZIMUTH
            if ((CONTROLLER == "EME_FUN") || (CONTROLLER == "EME_FUN_PWM"))
            {
                // The azimuth is entered in degrees and is converted to a counter value before it
                // is sent.
                if (port.IsOpen)
                {
                    double azpul = az_pul_per_DEG;
                    String st0 = textBox55.Text.Trim();
                    double number;
                    var tryParse = Double.TryParse(st0, out number);
                    if (tryParse)
                        //if input is a number
                    {
                        double deg1 = Convert.ToDouble(st0);
                        double azhome = Convert.ToDouble(textBox22.Text.Trim());
                        double azmax = Convert.ToDouble(textBox23.Text.Trim());
                        double elmax = Convert.ToDouble(textBox24.Text.Trim());
                        double elmin = Convert.ToDouble(textBox25.Text.Trim());
                        // Accepted range is azhome to azmax inclusive. Example: with home 0 and
                        // max 360, 360 is accepted and 360.1 is rejected.
                        if ((deg1 < azhome) || (deg1 > azmax))
                        {
                            print_message("Out of Left/Right limits");
                        }
                        else
                        {
                            // Clears both offset boxes, so later conversions and tracking start
                            // from this known position.
                            textBox47.Text = "0";
                            textBox48.Text = "0";

                            // Preset pulses = degrees * pulses/deg, with no offset. Example: 180
                            // deg at 100 pulses/deg gives 18000. The az/el offset boxes are reset
                            // to 0 first.
                            int pul1 = (int)(0.0 + (deg1 - 0.0) * (azpul));
                            // The cast toward int truncates the fraction. Example: 12.345 deg at
                            // 100 pulses/deg gives 1234.5, sent as 1234.
                            string pul2 = Convert.ToString(pul1);
                            pul2 = Convert_to_5_digits(pul2);
                            // The offset boxes are already cleared at this point, even if CTS is
                            // low or the user answers No.
                            if (port.CtsHolding)
                            {
                                DialogResult dr = MessageBox.Show("This sets AZ degrees,useful when current antenna position is knonw in degrees"
                                       , "CONTROLLER MUST BE IN AUTO MODE", MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Warning);
                                if (dr == DialogResult.Yes)
                                {
                                    SendData("Text", "a" + pul2);
                                    Thread.Sleep(1000);
                                    // Reads back so the display shows the preset position.
                                    read_PIC_pulses();
                                }
                            }
                            else
                            {
                                //do nth
                            }

                        }
                    }
                    else
                    {
                        print_message("Input must be a number");
                    }
                }

                else
                {
                    print_message("PORT is closed");
                }
            }

            else
            {
                print_message("This feature is only available for the EME_FUN controller");
            }
        }
        //ELEVATION
        private void button33_Click(object sender, EventArgs e)
        {
            // Elevation twin of button34, checked against elmin and elmax instead of the azimuth
            // limits.
            if ((CONTROLLER == "EME_FUN") || (CONTROLLER == "EME_FUN_PWM"))
            {
                if (port.IsOpen)
                {
                    double elpul = el_pul_per_DEG;
                    String st0 = textBox54.Text.Trim();
                    double number;
                    var tryParse = Double.TryParse(st0, out number);
                    if (tryParse)
                        //if input is a number
                    {
                        double deg1 = Convert.ToDouble(st0);
                        double azhome = Convert.ToDouble(textBox22.Text.Trim());
                        double azmax = Convert.ToDouble(textBox23.Text.Trim());
                        double elmax = Convert.ToDouble(textBox24.Text.Trim());
                        double elmin = Convert.ToDouble(textBox25.Text.Trim());
                        // Accepted range is elmin to elmax inclusive. Example: with min 0 and max
                        // 90, −0.5 is rejected.
                        if ((deg1 < elmin) || (deg1 > elmax))
                        {
                            print_message("Out of Up/Down limits");
                        }
                        else
                        {
                            // Only the elevation offset box is cleared, while the azimuth preset
                            // clears both.
                            textBox48.Text = "0";
                            // The pulse string is built only after confirmation; the azimuth
                            // preset builds it before.
                            int pul1 = (int)(0.0 + (deg1 - 0.0) * (elpul));
                            if (port.CtsHolding)
                            {
                                DialogResult dr = MessageBox.Show("This sets EL degrees,useful when current antenna position is knonw in degrees"
                                       , "CONTROLLER MUST BE IN AUTO MODE", MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Warning);
                                if (dr == DialogResult.Yes)
                                {
                                    string pul2 = Convert.ToString(pul1);
                                    pul2 = Convert_to_5_digits(pul2);
                                    SendData("Text", "e" + pul2);
                                    Thread.Sleep(1000);
                                    // Read back after the one-second settle so the display matches
                                    // the new counter.
                                    read_PIC_pulses();
                                }
                            }
                            else
                            {
                                //do nth
                            }

                        }
                    }
                    else
                    {
                        print_message("Input must be a number");
                    }
                }

                else
                {
                    print_message("PORT is closed");
                }
            }

            else
            {
                print_message("This feature is only available for the EME_FUN controller");
            }
        }
        //----------------------------------------------------------------JOYSTICK
        private void label1_Click(object sender, EventArgs e)
        {

        }
        //---------------------------------AUTO/MANUAL TRACK MODES---------------------------------EME_FUN
        //***************************************************************************************************
        private void sendAUTOmode_SPID_RAS()
        {
            // SPID tracking needs auto mode and both axes checked; otherwise both timers are
            // stopped.
            if (!((radioButton15.Checked) && (TRACKELNOW.Checked) && (TRACKNOW.Checked)))
            {
                // Both timers are turned off, so tracking must be restarted with button12 once the
                // settings are fixed.
                timer2.Enabled = false;//disable  tracktimer
                timer3.Enabled = false;//disable  readtimer
                print_message("Az/El checkboxes must be selected and program must be in AUTO mode");
                print_message("Auto tracking timer disabled");//log noet
                print_message("Auto read position timer disabled");
            }
            else
            {
                // Enables STOP so that a move started below can be halted.
                STOP.Enabled = true;
                // Fetch satellite predictions
                double az1 = Convert.ToDouble(textBox46.Text);
                double el1 = Convert.ToDouble(textBox56.Text);

                //Send satellite readings to DAC
                if (TRACKNOW.Checked && (TRACKELNOW.Checked))
                {
                    //offsets
                    double azoffset = 0.0;
                    double eloffset = 0.0;
                    string az_offset_text = textBox47.Text.Trim();
                    string el_offset_text = textBox48.Text.Trim();
                    double number;

                    // A non-numeric offset counts as 0. Example: "abc" gives 0, and "-5" gives −5.
                    var tryParse2 = Double.TryParse(az_offset_text, out number);
                    if (tryParse2)
                    {
                        azoffset = Convert.ToDouble(textBox47.Text.Trim());
                    }
                    else
                    {
                        azoffset = 0.0;
                    }
                    var tryParse3 = Double.TryParse(el_offset_text, out number);
                    if (tryParse3)
                    {
                        eloffset = Convert.ToDouble(textBox48.Text.Trim());
                    }
                    else
                    {
                        eloffset = 0.0;
                    }
                    // Offsets larger than 90 deg in magnitude are reset to zero, and the box is
                    // reset too.
                    if (Math.Abs(azoffset) > 90.0)
                    {
                        textBox47.Text = "0";
                        azoffset = 0.0;
                        print_message("Az Offset not allowed to be larger than 90 degrees!");
                    }
                    if (Math.Abs(eloffset) > 90.0)
                    {
                        textBox48.Text = "0";
                        eloffset = 0.0;
                        print_message("El Offset not allowed to be larger than 90 degrees!");
                    }
                    //wraparound
                    //azlimits
                    double azhome = Convert.ToDouble(textBox22.Text.Trim());
                    double azmax = Convert.ToDouble(textBox23.Text.Trim());
                    double elmax = Convert.ToDouble(textBox24.Text.Trim());
                    double elmin = Convert.ToDouble(textBox25.Text.Trim());
                    double az = 0.0;
                    double el = 0.0;
                    // readSPID fills textBox10/11, which are read straight after as the current
                    // position.
                    readSPID();
                    az = Convert.ToDouble(textBox10.Text.Trim());
                    el = Convert.ToDouble(textBox11.Text.Trim());
                    // Accuracies here are in degrees (textBox61/62, derived from pulses). A move
                    // is sent when either axis is off by at least its accuracy.
                    double deltaAz = Math.Abs(az1 - az);
                    double deltaEl = Math.Abs(el1 - el);
                    double azaccuracy = Convert.ToDouble(textBox61.Text);
                    double elaccuracy = Convert.ToDouble(textBox62.Text);
                    int az_needs_move = 0;
                    int el_needs_move = 0;
                    // Example: a target of 120.3 deg, a current 120.0 and an accuracy of 0.2 give
                    // a delta of 0.3, which is at least 0.2, so the axis needs a move.
                    if (deltaAz >= azaccuracy)
                    {
                        az_needs_move = 1;
                    }
                    else
                    {
                        az_needs_move = 0;
                    }
                    if (deltaEl >= elaccuracy)
                    {
                        el_needs_move = 1;
                    }
                    else
                    {
                        el_needs_move = 0;
                    }
                    // axes_to_move ranges from 0 to 2. One axis off is enough, and set_spid then
                    // receives both axes.
                    int axes_to_move = az_needs_move + el_needs_move;
                    // Targets are clamped to the limits before sending; the offsets are added
                    // afterwards, so the sent position can go past the limits by up to 90 deg.
                    if (az1 > azmax)
                    {
                        az1 = azmax;
                        print_message("Antenna at West limit");
                    }
                    if (az1 < azhome)
                    {
                        az1 = azhome;
                        print_message("Antenna at East limit");
                    }

                    if (el1 > elmax)
                    {
                        el1 = elmax;
                        print_message("Antenna at Up limit");
                    }
                    if (el1 < elmin)
                    {
                        el1 = elmin;
                        print_message("Antenna at Down limit");
                    }
                    // When both axes are within accuracy, nothing is sent and timer3 keeps its
                    // current state.
                    if (axes_to_move >= 1)
                    {
                        // The stored targets are the clamped values without offsets, while
                        // set_spid receives them with offsets. Example: az1 370 clamped to azmax
                        // 360 with offset 5 sends 365.
                        az_deg_auto_target = az1;
                        el_deg_auto_target = el1;
                        set_spid((az1 + azoffset), (el1 + eloffset));
                        timer3.Enabled = true;
                    }
                    //*************SPID COMMAND******************
                }
                else
                {
                    timer2.Enabled = false;//disable  tracktimer
                    timer3.Enabled = false;//disable  readtimer
                    print_message("When SPID is selected both AZ and EL must be checked");
                }
            }
        }
        /// <summary>
        /// One tick of EME_FUN auto tracking. It checks the mode and port, converts the targets to
        /// counter values, compares them with the current counters and sends at most one goto
        /// command.
        /// </summary>
        private void send_azel_EME_FUN()
        {
            // Runs only while no background worker is busy, so a track tick never overlaps their
            // serial traffic.
            if ((!backgroundWorker2.IsBusy) & (!backgroundWorker3.IsBusy) & (!backgroundWorker4.IsBusy))
            {
                // radioButton15 is the auto-mode switch; leaving auto mode stops the track timer.
                if (!radioButton15.Checked)//Az/el in auto mode
                {
                    print_message("Not in auto mode");
                    timer2.Enabled = false;
                }
                else if ((!TRACKNOW.Checked) && (!TRACKELNOW.Checked))
                {
                    //nothing is selected
                    print_message("Nothing selected !Check Az, EL or both. Autotracking STOPPED");
                    timer2.Enabled = false;//disable  tracktimer
                }
                else if (port.IsOpen)
                {
                    // A high CTS is treated as the controller being ready. When it is low, the
                    // tick only logs a message and sends nothing.
                    if (port.CtsHolding)
                    {
                        double azpul = az_pul_per_DEG;
                        double elpul = el_pul_per_DEG;
                        double azhome = Convert.ToDouble(textBox22.Text.Trim());
                        double azmax = Convert.ToDouble(textBox23.Text.Trim());
                        double elmax = Convert.ToDouble(textBox24.Text.Trim());
                        double elmin = Convert.ToDouble(textBox25.Text.Trim());

                        int az_pulses = 0;
                        int el_pulses = 0;
                        double deg1Az = Convert.ToDouble(textBox46.Text.Trim());
                        double deg1El = Convert.ToDouble(textBox56.Text.Trim());

                        //antenna position in degrees
                        az_deg_auto_target = deg1Az;
                        el_deg_auto_target = deg1El;
                        //which axes to move
                        //trackNOW.checked Az
                        //trackELNOW elevation
                        //calculate deltaAZ and deltaEl
                        //calculate aziumuth of target 
                        int move_az = 0;
                        int move_el = 0;
                        int az_in_limits = 0;
                        int el_in_limits = 0;
                        // An out-of-range axis is only left out of the move; the other axis can
                        // still move.
                        if (((deg1Az < azhome) || (deg1Az > azmax)) & (TRACKNOW.Checked))
                        {
                            print_message("Out of Left/Right limits");
                            //move az out of limits
                            az_in_limits = 0;
                        }
                        else
                        {
                            az_in_limits = 1;
                        }

                        if (((deg1El < elmin) || (deg1El > elmax)) & (TRACKELNOW.Checked))
                        {
                            print_message("Out of Up/Down limits");
                            el_in_limits = 0;
                        }
                        else
                        {
                            el_in_limits = 1;
                        }//END LIMITS

                        // When neither axis is checked, the earlier branch returns first, so
                        // reaching this point means both checked axes are out of limits.
                        if (((az_in_limits == 0) && (el_in_limits == 0)))
                        {
                            timer2.Enabled = false;//disable  tracktimer
                            timer3.Enabled = false;//disable  readtimer
                            print_message("BOTH AZ and EL out of limits");
                            print_message("Read position timer disabled");//log noet
                            print_message("Autotracking disabled");//log noet

                        }
                        else
                        {
                            // MOTIONINPROGRESS is set before the accuracy test, so it becomes true
                            // even on a tick that ends without sending a goto; this method never
                            // clears it.
                            MOTIONINPROGRESS = true;
                            //calculate az pulses here
                            az_pulses = (int)(0.0 + ((az_offset + deg1Az) - 0.0) * (azpul));
                            //calculate El pulses here
                            el_pulses = (int)(0.0 + ((el_offset + deg1El) - 0.0) * (elpul));
                            String pulaz = Convert.ToString(az_pulses);
                            String pulel = Convert.ToString(el_pulses);
                            pulaz = Convert_to_5_digits(pulaz);
                            pulel = Convert_to_5_digits(pulel);
                            // The current counters are read into textBox8/9 first, because the
                            // deltas below compare pulses against those boxes.
                            read_PIC_pulses();
                            // textBox8 and textBox9 are parsed as Int32, so the counts
                            // convert_pulses wrote there must be whole numbers.
                            int azpresent = Convert.ToInt32(textBox8.Text);
                            int elpresent = Convert.ToInt32(textBox9.Text);
                            // Deltas are in pulses. Example: target 9000, present 8990 and
                            // accuracy 5 give a delta of 10, so azimuth moves.
                            int azdelta = Math.Abs(az_pulses - azpresent);
                            int eldelta = Math.Abs(el_pulses - elpresent);
                            // The accuracy boxes are in pulses and are parsed as Int16, so values
                            // above 32767 throw.
                            int azaccu = Convert.ToInt16(textBox18.Text);
                            int elaccu = Convert.ToInt16(textBox12.Text);
                            if ((azdelta >= azaccu) && (az_in_limits == 1))
                            {
                                move_az = 1;
                            }
                            else
                            {
                                move_az = 0;
                            }
                            if ((eldelta >= elaccu) && (el_in_limits == 1))
                            {
                                move_el = 1;
                            }
                            else
                            {
                                move_el = 0;
                            }
                            // These messages are logged only for axes that are being tracked.
                            if ((azdelta < azaccu) && (TRACKNOW.Checked))
                            {
                                print_message("delta pulses<az_accuracy");
                            }
                            if ((eldelta < elaccu) && (TRACKELNOW.Checked))
                            {
                                print_message("delta pulses<el_accuracy");
                            }
                            //ifconditions for motioncode 1
                            if (((TRACKNOW.Checked) && ((TRACKELNOW.Checked) == false))
                                    && (move_az == 1)
                                    || ((TRACKNOW.Checked) && (TRACKELNOW.Checked) && (move_el == 0) && (move_az == 1))
                                    )
                            {
                                //az_only
                                SendData("Text", "i" + pulaz);
                                // Clears any stale reply so the next read in timer3 sees only
                                // replies to this goto.
                                port.DiscardInBuffer();
                                print_message("SENT GOTO AZ");
                                timer3.Enabled = true;
                            }
                            //conditions for motioncode 2
                            if (((TRACKNOW.Checked == false) && (TRACKELNOW.Checked)
                                 && (move_el == 1))
                                 || ((TRACKNOW.Checked) && (TRACKELNOW.Checked) && (move_az == 0) && (move_el == 1))
                                 )
                            {
                                //el_only
                                SendData("Text", "m" + pulel);
                                port.DiscardInBuffer();
                                timer3.Enabled = true;
                                print_message("SENT GOTO EL");
                            }
                            //cond motion code 3
                            if ((TRACKNOW.Checked) && (TRACKELNOW.Checked)
                              && ((move_az == 1) && (move_el == 1)))
                            {
                                SendData("Text", "i" + pulaz + "m" + pulel);
                                port.DiscardInBuffer();
                                timer3.Enabled = true;
                                print_message("SENT GOTO AZ/EL");
                            }

                            // timer3 may already have been running from an earlier tick, so this
                            // message can appear on a tick that sent no goto.
                            if (timer3.Enabled)
                            {
                                print_message("Read position timer enabled");
                            }

                        }//END LIMITS IF
                    }//CTSHOLDING IS TRUE
                    else
                    {
                        // CTS low makes this tick skip everything; the next timer2 tick tries
                        // again.
                        print_message("CTS sensed low. Is PIC busy  or not connected?"); 
                    }


                }//PORT OPEN

                else
                {
                    print_message("Hit OpenPort to get started ");//log note starts
                }
            }
            else print_message("semi auto worker1 busy");
        }//end send_azel
        /// <summary>
        /// Dispatches each track tick on the controller type; any other CONTROLLER value makes the
        /// tick do nothing.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (CONTROLLER == "EME_FUN" || CONTROLLER == "EME_FUN_PWM")
            {
                send_azel_EME_FUN();
            }
            if (CONTROLLER == "SPID_BIG_RAS")
            {
                sendAUTOmode_SPID_RAS();
            }
        }

        //AUTOTRACK SELECTED OBJECT NOW
        private void button12_Click(object sender, EventArgs e)
        {
            // Never under the one second textBox57_TextChanged allows.
            timer2.Interval = (int)(1000 * Math.Max(1.0, Convert.ToDouble(textBox57.Text.Trim())));
            // The first tick comes one interval after enabling, not at once.
            timer2.Enabled = true;
            print_message("Autotracking enabled");
        }

        /// <summary>
        /// Manual position read with the same dispatch as timer3_Tick.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            //READ PIC PULSES
            if ((CONTROLLER == "EME_FUN") || (CONTROLLER == "EME_FUN_PWM"))
            {
                read_PIC_pulses();
            }
            if (CONTROLLER == "SPID_BIG_RAS")
            {
                readSPID();
            }

        }

        /// <summary>
        /// azmode 0 means elevation (textBox9 and textBox11) and azmode 1 means azimuth (textBox8
        /// and textBox10), each with its own factor and offset.
        /// </summary>
        private void convert_pulses(string data7, int azmode)
        {
            double j;
            // double.TryParse accepts surrounding whitespace, so a reply that still ends in CR or
            // LF is taken as a number.
            bool r2 = double.TryParse(data7, out j);
            //***********AZMODE=0
            if (azmode == 0)
            {
                if (r2)
                {
                    // A reply of exactly "0" is skipped and leaves the displayed position
                    // unchanged.
                    if (data7 != "0")//avoid convert exception
                    {
                        double pul1 = Convert.ToDouble(data7);
                        // Degrees = pulses / pulses-per-degree minus the offset. Example: 4500
                        // pulses at 50 pulses/deg with offset 0 gives 90.00 deg.
                        double deg1 = -el_offset + 0.0 + ((pul1) - 0.0) / (el_pul_per_DEG);
                        // While SKYSCAN is non-zero the display is not updated, but the reply is
                        // still parsed.
                        if (SKYSCAN == 0.0)
                        {
                            textBox9.Text = Convert.ToString(pul1);
                            textBox11.Text = Convert.ToString(Math.Round(deg1, 2));//round val
                        }
                    }
                    // Refresh and Update repaint at once, so the new values appear even though the
                    // caller keeps the UI thread busy with sleeps.
                    this.Refresh();
                    this.Update();
                }//isnum
                else
                {
                    print_message("convert pulses: argument must be a number!" + data7);
                }
            }//azmode=0

            //azmode1
            else
            {
                // Same parse as above, repeated in this branch with the same result.
                r2 = double.TryParse(data7, out j);
                if (r2)
                {
                    if (data7 != "0")//avoid convert excepion
                    {
                        double pul1 = Convert.ToDouble(data7);
                        // Example: 9000 pulses at 50 pulses/deg with az_offset 2 gives 178.00.
                        double deg1 = -az_offset + 0.0 + ((pul1) - 0.0) / (az_pul_per_DEG);
                        if (SKYSCAN == 0.0)
                        {
                            textBox8.Text = Convert.ToString(pul1);
                            textBox10.Text = Convert.ToString(Math.Round(deg1, 2));//round val
                        }
                    }
                    else
                    {
                        // For azimuth, a "0" reply is logged instead of shown; the elevation
                        // branch skips it without a message.
                        print_message(data7);
                    }
                    this.Refresh();
                    this.Update();
                }//isnum
                else
                {
                    print_message("convert pulses: argument must be a number" + data7);
                }
            }//azmode is 1

        }//END CONVERT
        private void read_PIC_pulses()
        {
            // Only EME_FUN_PWM uses the line-based readuart exchange. EME_FUN and any other type
            // take the polling branch below.
            if (CONTROLLER == "EME_FUN_PWM")
            {
                if (port.IsOpen)
                {

                    if (port.CtsHolding)
                    {
                        // Waits one second before the queries, so each call blocks the UI for at
                        // least 1.2 s.
                        Thread.Sleep(1000);
                        print_message("Read_pic_pulses: CTSholdinig true, sending c,e commands");
                        // Elevation is read before azimuth here, but after azimuth in the other
                        // branch. An "oe" reply means the elevation move has finished, so the read
                        // timer is stopped.
                        string data7 = readuart(0, "e");
                        if (data7 == "oe")
                        {
                            timer3.Enabled = false;
                        }
                        // An "oe" reply is also passed to convert_pulses, which fails to parse it
                        // and logs the text.
                        convert_pulses(data7, 0);//convert and display letting know azmode=0
                        // Both branches wait 100 ms, so the controller type does not change the
                        // delay.
                        if (CONTROLLER == "EME_FUN")
                        {
                            Thread.Sleep(100);
                        }
                        else
                        {
                            Thread.Sleep(100);
                        }
                        data7 = readuart(0, "c");
                        convert_pulses(data7, 1);//convert and display letting know azmode=1
                        if (CONTROLLER == "EME_FUN")
                        {
                            Thread.Sleep(100);
                        }
                        else
                        {
                            Thread.Sleep(100);
                        }

                    }//CTS HOLDING
                    else
                    {
                        // CTS low is treated as a move in progress. Unsolicited lines are then
                        // handled by read_pulses_in_motion, but only while timer3 runs.
                        print_message("Read_pic_pulses: CTSholdinig false, now calling read_pulses_in_motion");//log note
                        if (timer3.Enabled == true)
                        {
                            read_pulses_in_motion();
                        }
                    }
                }
                else
                {
                    // A closed port stops the read timer, so polling does not repeat the error
                    // every tick.
                    timer3.Enabled = false;
                    print_message("PORT CLOSED");
                }//PORT IS OPEN
            }//IF CONTROLLER==EME_FUN
            else//EME_FUN NEW METHOD
            {
                int r5 = 0;
                int tries = 0;
                // Keeps resending the query every 100 ms until any bytes come back, ten times at
                // most, so a controller that never answers leaves the position as it was.
                while (r5 == 0 && tries++ < 10)
                {
                    // Both readers send the query terminated by CR LF and read whatever has
                    // arrived, so a late or split reply reaches convert_pulses in pieces.
                    port.DiscardOutBuffer();
                    // Each retry sends the query again, so a slow controller can receive up to ten
                    // "c" queries before it answers.
                    port.Write("c\r\n");
                    Thread.Sleep(100);
                    r5 = (port.BytesToRead);
                }
                if (r5 > 0)
                {
                    // ReadExisting returns everything buffered, line ending included. That text
                    // never equals "0", so a zero count with a terminator is still displayed.
                    string data7 = port.ReadExisting();
                    print_message("AZIMUTH+" + data7);//log note
                    convert_pulses(data7, 1);//convert and display letting know azmode=1
                }
                // Counters are reset so the elevation query gets its own ten tries.
                r5 = 0;
                tries = 0;
                while (r5 == 0 && tries++ < 10)
                {
                    port.DiscardOutBuffer();
                    port.Write("e\r\n");
                    Thread.Sleep(100);
                    r5 = (port.BytesToRead);
                }
                if (r5 > 0)
                {
                    string data7 = port.ReadExisting();
                    print_message("ELEVATION=" + data7);//log note
                    convert_pulses(data7, 0);//convert and display letting know azmode=0
                }
            }//ELSE EME_FUN NEW METHOD
        }//END READ_PIC_PULSES

        //--------------------SEND A QUERY TO THE PIC AND READ ITS ONE-LINE REPLY-----------------
        private string readuart(int pulses, string command)
        {
            // A pending line, such as "oe" after a move, is read before the reply to this query.
            string data7 = "";
            // Any failure is caught, such as the one-second ReadTimeout set in
            // open_port_connect_PIC or a closed port, and the empty string then fails the callers'
            // length checks.
            try
            {
                port.DiscardOutBuffer();
                port.Write(command + "\r\n");
                // ReadLine waits for the port's NewLine, a line feed by default; Trim then removes
                // a leftover carriage return and spaces.
                data7 = port.ReadLine().Trim();
            }
            catch (Exception)
            {
                print_message("readuart: no reply to " + command);
            }
            return data7;
        }

        //--------------------WRITE A COMMAND TO THE CONTROLLER PORT--------------------------------
        private void SendData(string type, string text)
        {
            // Text mode: the string goes out as it is, with no line ending added, so the SPID
            // frames keep their 13 bytes.
            port.Write(text);
        }

        //--------------------OPEN THE CONTROLLER PORT----------------------------------------------
        private void open_port_connect_PIC()
        {
            // Opening fails into the catch when the name in comboBox3 is not a free serial port,
            // and the message shows the reason.
            try
            {
                if (port.IsOpen)
                {
                    print_message("Controller port already open");
                }
                else
                {
                    // The port name is taken from comboBox3 only when the port is closed; changing
                    // it while open has no effect until the port is reopened.
                    port.PortName = comboBox3.Text.Trim();
                    // SPID and Rot2Prog rotators talk at 600 baud, the EME_FUN controllers at 9600,
                    // both 8N1.
                    if (CONTROLLER == "SPID_BIG_RAS")
                    {
                        port.BaudRate = 600;
                    }
                    else
                    {
                        port.BaudRate = 9600;
                    }
                    port.DataBits = 8;
                    port.Parity = Parity.None;
                    port.StopBits = StopBits.One;
                    port.Handshake = Handshake.None;
                    // These timeouts bound every blocking read and write: readuart's ReadLine and
                    // read_pulses_in_motion's ReadLine give up after one second.
                    port.ReadTimeout = 1000;
                    port.WriteTimeout = 1000;
                    // The controller type is read at open time, so switching CONTROLLER later
                    // needs a reopen to get the other baud rate.
                    port.Open();
                    print_message(CONTROLLER + " connected on " + port.PortName);
                }
            }
            catch (Exception log)
            {
                print_message("Cannot open controller port " + comboBox3.Text + " : " + log.Message);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // HAMLIB does not use the serial port here; it starts rotator.bat from the working
            // directory instead.
            if (CONTROLLER == "HAMLIB")
            {
                try
                {
                    System.Diagnostics.Process.Start("rotator.bat");
                }
                catch
                {
                    print_message("Cannot run rotator.bat");
                }
            }
            else
            {
                open_port_connect_PIC();
            }
        }
        //--------------------READ PIC PULSES IN A LOOP UNTIL MOTION stops-----------------------
        private void read_pulses_in_motion()
        {
            // azmode is only used in the pulse branch, where the reply's axis letter always sets
            // it.
            int azmode = 0;

            if (port.IsOpen)
            {
                // Moves are only polled while CTS is low; the code treats high CTS as the
                // controller being idle, so reading stops.
                if (port.CtsHolding == false)
                {
                    try
                    {
                        string data7 = "";

                        // With nothing buffered, data7 stays empty and falls through every branch
                        // below.
                        if ((port.BytesToRead > 0))
                        {
                            if (timer3.Enabled == true)
                            {
                                // ReadLine removes only the NewLine string, so a carriage return
                                // before it stays in data7 and adds one character to the reply.
                                data7 = port.ReadLine();

                                print_message(" read_pulses_in_motion: readline" + data7); //log note
                            }
                            else
                            {
                                print_message("read_pulses_in_motion: timer3 already false");
                                data7 = "";
                            }//timer_disabl

                        }
                        //--------------------------------------------------------CONTROL COMMANDS-----------
                        if (data7.Length == 3)//CONTROL COMMANDS
                        {
                            // Strips the trailing character so that, for example, "oa" plus
                            // terminator compares equal to "oa".
                            string data9 = data7.Substring(0, data7.Length - 1); //new
                            // Two-letter status codes: the first letter gives the state (e error,
                            // s stopped, o done) and the second the axis (a azimuth, e elevation).
                            if (data9 == "ea")// error in azimuth
                                print_message("ERROR AZIMUTH");
                            if (data9 == "sa")// azimuth stopped
                                print_message("STOPPED AZIMUTH");
                            if (data9 == "oa")// azimuth  motion done
                                print_message("AZIMUTH MOTION DONE");
                            if (data9 == "ee")//error in Elevation
                                print_message("ERROR ELEVATION");
                            if (data9 == "se")// elevation stopped
                                print_message("STOPPED ELEVATION");
                            if (data9 == "oe")//	elevation motion done
                                print_message("ELEVATION MOTION DONE");

                            // Error or stop on either axis ends both auto tracking and position
                            // reading, and presses STOP so the track timer cannot send a new goto
                            // straight away.
                            if ((data9 == "ea") || (data9 == "ee")
                                 || (data9 == "sa") || (data9 == "se"))
                            {
                                timer2.Enabled = false;//disable  tracktimer
                                timer3.Enabled = false;//disable  readtimer
                                // STOP_Click turns both timers off again and, for EME_FUN types,
                                // raises RTS and turns groupBox2 red. Motors stay stopped until
                                // button32 releases it.
                                STOP.PerformClick();
                                print_message("Tracking/read timers disable. STOP clicked due to " + data9);
                                //avoid conflicts with autostrack promgram by STOPping
                            }

                            // MOTIONCODE decides which "done" reply ends the read loop: code 1 (az
                            // only) ends on "oa", code 2 (el only) ends on "oe", and code 3 (az
                            // and el) waits for "oa" first, then drops to 2 so that the later "oe"
                            // ends it.
                            if ((data9 == "oa") && (MOTIONCODE == 1))
                            {
                                // For an azimuth-only move, "oa" ends polling.
                                timer3.Enabled = false;
                                print_message("Motioncode 1 , Received : " + data9 + "timer3 disabled");
                            }
                            // If this step is skipped under code 3, timer3 never stops, because
                            // the check for "oe" only matches MOTIONCODE 2.
                            if (data9 == "oa" && (MOTIONCODE == 3))
                            {
                                MOTIONCODE = 2;
                                print_message("Motion code 3, Received " + data9 + "changed motioncode to 2");
                                //this is needed for the az occurence after az/el goto command
                            }

                            if (data9 == "oe" && (MOTIONCODE == 2))
                            {
                                // Ends polling for an elevation-only move, and for a combined move
                                // once "oa" has already changed the code to 2.
                                timer3.Enabled = false;
                                print_message("Motion code 2 Received " + data9 + "AZEL motion done, read timer disabled");
                                //applies to case mocoode=2 and 3
                            }

                            // Once the read timer has stopped, one last read is taken only when
                            // CTS is high, which the code treats as the controller being ready for
                            // commands.
                            if (timer3.Enabled == false)//if timer disables after getting a control data
                            {
                                if (port.CtsHolding == true)
                                {
                                    print_message("read_pulses_in_motion : Read timer is disabled, reading");
                                    // timer3 is off at this point, so read_PIC_pulses will not
                                    // call back into this method and the nesting ends.
                                    read_PIC_pulses();//just read it one last time
                                }
                            }
                            if (timer2.Enabled == false)
                            {
                                print_message("read_pulses_in_motion: Autotracking status disabled");
                            }
                        }
                        else if (((data7.Length == 3) || (data7.Length == 4) || (data7.Length == 5) || (data7.Length == 6) || (data7.Length == 7)) && ((data7[data7.Length - 2] == 'e') || (data7[data7.Length - 2] == 'a')))
                        {
                            //PULSE COMMANDS
                            if (data7[data7.Length - 2] == 'e')
                            {
                                // Pulse replies carry the axis letter second from the end. 'e'
                                // selects elevation (azmode 0).
                                azmode = 0;
                            }
                            if (data7[data7.Length - 2] == 'a')
                            {
                                azmode = 1;
                            }
                            // Cuts the axis letter and the last character. Example: "1234a" plus a
                            // carriage return is six characters, the letter is 'a', and "1234"
                            // goes to convert_pulses as azimuth.
                            string data10 = data7.Substring(0, data7.Length - 2);
                            //convert to degs and display and send result to error_file
                            convert_pulses(data10, azmode); //convert pulses to degs and display while sending azmode
                        }
                        else
                        {
                        }
                    } //try


                    catch (Exception log)
                    {
                        // Exceptions such as a ReadLine timeout are only logged, and the timers
                        // keep running, so the next tick retries.
                        print_message("Read_pulses_in_motion Exception " + log.ToString()); //1
                    }
                }
                else //CTS was high
                {
                    // High CTS is read as the end of motion, so polling stops without a message.
                    timer3.Enabled = false;//
                }
            }
            else
            {
                print_message("Read_pulses_in_motion: PORT not OPEN");
                timer3.Enabled = false;//disable  readtimer
            }
        } //end read pulses in motion 1

        //READPIC
        private void textBox57_TextChanged(object sender, EventArgs e)
        {
            // Non-numeric text is ignored here and the interval stays unchanged.
            string t0 = textBox57.Text.Trim();
            double number;
            var tryParse = Double.TryParse(t0, out number);
            if (tryParse)
            {
                //should be number
                double period = Convert.ToDouble(textBox57.Text.Trim());

                // The interval is written only when the value is below 1 s, where it is forced to
                // 1000 ms; larger values do not change timer2 here.
                if (period < 1)//not allow any interval less than 1 sec
                {
                    period = 1;
                    print_message("Min allowed 1 sec");
                    // Example: typing 0.5 sets the interval to 1000 ms. Typing 5 leaves it alone
                    // until button12 applies it.
                    timer2.Interval = (1000 * (int)period);

                }//period check

            }//tryparse test
        }//end textbox57text

        //SAVE CONFIG.
        private void button5_Click_1(object sender, EventArgs e)
        {
            // Both save buttons call the same save_profile.
            save_profile();
        }

        //SAVE CONFIG
        private void button7_Click_1(object sender, EventArgs e)
        {
            save_profile();
        }
        //PIC
        private void label69_Click(object sender, EventArgs e)
        {

        }

        //button stop mofre
        private void button32_Click_2(object sender, EventArgs e)
        {
            // Releasing STOP needs an open port; otherwise only a message is shown.
            if (port.IsOpen)
            {
                //DONE MOVING release STOP here
                if ((comboBox1.Text == "EME_FUN") || (comboBox1.Text == "EME_FUN_PWM"))
                {
                    // Only EME_FUN types use RTS as the stop line; other controllers just get the
                    // green panel.
                    port.RtsEnable = false;
                }
                else
                {
                    //can't use stop button
                }
                // The panel turns green for every controller type once the port is open.
                groupBox2.BackColor = Color.Green;
                print_message("RELEASED STOP");
            }
            else
            {
                print_message("Controller port appears closed");
            }
        }

        //STOP
        private void STOP_Click(object sender, EventArgs e)
        {
            // Both timers are turned off first, so no pending tick can send a new goto or read
            // after the stop.
            timer2.Enabled = false;
            timer3.Enabled = false;
            if ((CONTROLLER == "EME_FUN") || (CONTROLLER == "EME_FUN_PWM"))
            {
                // RTS high stops the motors until button32 releases it; the red panel latches
                // the gotos.
                port.RtsEnable = true;
                groupBox2.BackColor = Color.Red;
            }
            if (CONTROLLER == "SPID_BIG_RAS")
            {
                // SPID controllers are stopped by stopSPID rather than by the RTS line.
                stopSPID();
            }
            print_message("STOP");
        }

        //---readPIC
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Position polling tick, dispatched on the controller type like timer2_Tick.
            if (CONTROLLER == "EME_FUN" || CONTROLLER == "EME_FUN_PWM")
            {
                read_PIC_pulses();
            }
            if (CONTROLLER == "SPID_BIG_RAS")
            {
                readSPID();
            }
        }

        //---b41
        private void button41_Click(object sender, EventArgs e)
        {
            double j1 = Convert.ToDouble(textBox17.Text);
            // Steps by 0.1 deg in double, so repeated clicks can show binary rounding tails such
            // as 0.30000000000000004.
            double j2 = j1 + 0.1;
            textBox17.Text = Convert.ToString(j2);
        }

        //---b40
        private void button40_Click(object sender, EventArgs e)
        {
            double j1 = Convert.ToDouble(textBox17.Text);
            // Mirror of button41: one 0.1 step down.
            double j2 = j1 - 0.1;
            textBox17.Text = Convert.ToString(j2);
        }

        //---b43
        private void button43_Click(object sender, EventArgs e)
        {
            // textBox19 gets the same ±0.1 nudges through buttons 42 and 43.
            double j1 = Convert.ToDouble(textBox19.Text);
            double j2 = j1 + 0.1;
            textBox19.Text = Convert.ToString(j2);
        }
        //----b42
        private void button42_Click(object sender, EventArgs e)
        {

            double j1 = Convert.ToDouble(textBox19.Text);
            // One 0.1 step down in textBox19.
            double j2 = j1 - 0.1;
            textBox19.Text = Convert.ToString(j2);
        }
        //AZACCU

        private void az_accuracy(object sender, EventArgs e)
        {
            if (textBox18.Text.Length != 0)
            {
                double az11 = Convert.ToDouble(textBox18.Text);
                double azpul = az_pul_per_DEG;
                // Accuracy in degrees = pulses / pulses-per-degree. Example: 10 pulses at 50
                // pulses/deg gives 0.2 deg, used by the SPID tracker.
                double accu1 = (az11 / azpul);
                textBox61.Text = Convert.ToString(accu1);
                // The field is parsed back from the text just written, so it holds the same value
                // as textBox61.
                az_accuracy1 = Convert.ToDouble(textBox61.Text.Trim());
            }
        }
        //ELEV
        private void el_accuracy(object sender, EventArgs e)
        {
            if (textBox12.Text.Length != 0)
            {
                double el11 = Convert.ToDouble(textBox12.Text);
                double elpul = el_pul_per_DEG;
                // Example: 5 pulses at 50 pulses/deg gives 0.1 deg. A factor of 0 gives Infinity
                // rather than an exception, because this is double division.
                double accu1 = (el11 / elpul);
                textBox62.Text = Convert.ToString(accu1);
                el_accuracy1 = Convert.ToDouble(textBox62.Text.Trim());
            }
        }
        //FORMCLOSE
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The save question appears after the form has closed, whatever the reason for
            // closing.
            DialogResult mbox = MessageBox.Show("Save setup changes to init.txt?", "Save?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            //SAVE
            if (mbox == DialogResult.Yes)
            {
                save_profile();
            }

            // gpsfile is closed after the save prompt, whatever the answer.
            gpsfile.Close();
        }
        //BUTTON
        private void button44_Click(object sender, EventArgs e)
        {
            // Copies the current position (textBox10/11) into the manual fields and enables
            // button18, button8 and button10.
            textBox17.Text = textBox10.Text;
            textBox19.Text = textBox11.Text;
            button18.Enabled = true;
            button8.Enabled = true;
            button10.Enabled = true;
        }
        //BUTTON
        private void button45_Click(object sender, EventArgs e)
        {
            // Copies the predicted target (textBox46/56) into the manual fields instead of the
            // current position.
            textBox17.Text = textBox46.Text;
            textBox19.Text = textBox56.Text;
            button18.Enabled = true;
            button8.Enabled = true;
            button10.Enabled = true;
        }
        //BUTTON
        private void button46_Click(object sender, EventArgs e)
        {
            // tabControl1.Enabled acts as the setup-mode flag: enabled means setup is open, and
            // this click closes it.
            if (tabControl1.Enabled)
            {
                //leaving setup: disable the tabs and restore the main controls
                button32.PerformClick(); //release stop button
                tabControl1.Enabled = false;
                tabControl1.SelectedIndex = 0;
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
                groupBox7.Enabled = true;
                //abort the sky sweep thread
                try
                {
                    // Abort throws on a thread that was never started or is null; the exception is
                    // ignored so that leaving setup always finishes.
                    sky_sweep_thread.Abort();
                }
                catch
                { }
                // Clearing SKYSCAN lets convert_pulses update the position boxes again.
                SKYSCAN = 0.0;
                button80.Enabled = true;
                button84.Enabled = false;

                // Audio capture is stopped both when entering and when leaving setup.
                StopCapture();//2016 12 18 stop audio during setup
                DialogResult mbox = MessageBox.Show("Save setup changes to init.txt?", "Save?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                //SAVE
                if (mbox == DialogResult.Yes)
                {
                    save_profile();
                    MessageBox.Show(
                   "Some changes need a program restart to take effect!"
                   );

                }
                button46.Text = "HIT TO ENTER SETUP / ADVANCED FEATURES";//21
                button46.BackColor = System.Drawing.Color.CornflowerBlue;
                // Any exception from the position read is swallowed, so leaving setup always
                // finishes.
                try //2016 12 18
                {
                    if (port.IsOpen)
                    {


                        if ((CONTROLLER == "EME_FUN") || (CONTROLLER == "EME_FUN_PWM"))
                        {
                            read_PIC_pulses();
                        }
                        if (CONTROLLER == "SPID_BIG_RAS")
                        {
                            readSPID();
                        }
                        // The manual read button is re-enabled only when the port is open.
                        button35.Enabled = true; //1

                    }     //getposition
                }
                catch
                {
                }
            }
            else//tab controll  disabled
            {
                // Entering setup only enables the tabs and changes the button; the main group
                // boxes keep their state.
                tabControl1.Enabled = true;
                button46.Text = "HIT TO EXIT SETUP / ADVANCED FEATURES";//21
                button46.BackColor = System.Drawing.Color.Red;
                StopCapture();//2016 12 18 stop audio during setup
                MessageBox.Show(
               "A program restart may be needed for some settings to take effect"
               );
            }
        }

        //btn91GETKEPS
        private void GetKeps()
        {
            // The flag records the user's answer; No skips all network access.
            int GETKEPS = 0; //FLAG TO GET KEPS OR  NOT
            DialogResult mbox = MessageBox.Show("Update Keplers Now?", "KEPS?",
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            //SAVE
            if (mbox == DialogResult.Yes)
            {
                GETKEPS = 1;
            }
            else
            {
                GETKEPS = 0;
            }

            try
            {
                if (GETKEPS == 1)
                {
                    // WebClient is disposed when the block ends, including when a download throws.
                    using (System.Net.WebClient client = new System.Net.WebClient())
                    {
                        // Opening the site first means an unreachable host falls into the catch
                        // before any file is overwritten. Each download still replaces its file,
                        // and the KEPS subfolders must already exist.
                        using (client.OpenRead("http://www.celestrak.com"))
                        {

                            // Four element-set files are downloaded into KEPS subfolders of the
                            // current working directory, not of the program folder. A failure part
                            // way leaves the earlier files already replaced.
                            client.DownloadFile("http://www.celestrak.com/NORAD/elements/amateur.txt", System.Environment.CurrentDirectory + "\\KEPS\\AMATEUR\\amateur.txt");
                            client.DownloadFile("http://www.celestrak.com/NORAD/elements/weather.txt", System.Environment.CurrentDirectory + "\\KEPS\\WEATHER\\weather.txt");
                            client.DownloadFile("http://www.celestrak.com/NORAD/elements/visual.txt", System.Environment.CurrentDirectory + "\\KEPS\\VISUAL\\visual.txt");
                            client.DownloadFile("http://www.celestrak.com/NORAD/elements/noaa.txt", System.Environment.CurrentDirectory + "\\KEPS\\NOAA\\noaa.txt");

                            print_message("Keps Updated");
                        }
                    }//using
                }//keps=1
            }//try
            catch
            {
                // Any failure, network or file system, ends up here, and no file after the failing
                // one is fetched.
                print_message("Cannot accress page,keps not updated");
            }//
        }

        //getkeps
        private void button47_Click(object sender, EventArgs e)
        {
            // Runs the same download as GetKeps, including its confirmation question.
            GetKeps();
        }

        //Units
        private double return_doppler(double freq, double rate)
        {
            // Doppler shift with freq in MHz and rate in km/s: 1000 * freq * rate / c (c =
            // 299792.458 km/s) gives kHz. Example: 435 MHz at 5 km/s gives 1000*435*5/299792.458 =
            // 7.25521 after rounding to 5 places.
            double value = Math.Round(1000 * freq * rate / 299792.458, 5);//round val
            // The sign of the result follows the sign of rate.
            return value;
        }
    }
}
