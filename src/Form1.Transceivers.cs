using System;
using System.Windows.Forms;


using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Net.Sockets;
using System.IO.Ports;
using System.Drawing.Imaging;
using NAudio.Wave;
using NAudio.CoreAudioApi;
using NAudio.Mixer;

namespace demo_form
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes the TX frequency from textBox93 in MHz and stores it in textBox7 in Hz for Tune().
        /// After that, the same MHz value goes to the transceiver's TX VFO as well.
        /// </summary>
        private void button54_Click(object sender, EventArgs e)
        {

           //Tx uses Hz
            double TxFreq = System.Math.Round(Convert.ToDouble(textBox93.Text) * 1000000);
            // Tune() reads textBox7, so this write must come before the call.
            textBox7.Text = TxFreq.ToString();
            
            //wait a bit
            System.Threading.Thread.Sleep(10);

            //do the tune
            Tune();

            //move VFO B to new frequency if TRX is switched on
            double VFO_B_FREQ = (Convert.ToDouble(textBox93.Text) * 1000000);
            if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
            {
            // The 0 argument asks set_TX_freq not to toggle VFO B, as the note says.
            set_TX_freq(VFO_B_FREQ,0); //no B toggling
            }
            if (TRANSCEIVER == "TS2000"){
            sendTS2000VFOBfrequency(VFO_B_FREQ);
            }
        }

        private void button53_Click(object sender, EventArgs e)
        {
            double VFO_A_FREQ = Convert.ToDouble(textBox65.Text)*1000000;
            if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
            {
            set_RX_freq(VFO_A_FREQ);
            }
            if (TRANSCEIVER == "TS2000"){
            sendTS2000VFOAfrequency(VFO_A_FREQ);
            }
        }

        private void button55_Click(object sender, EventArgs e)
        {
            if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
            {
            read_TX_freq();
            }
            if (TRANSCEIVER == "TS2000"){
            read_TS2000_TX_freq();
            }

        }
        private void button56_Click(object sender, EventArgs e)
        {
         if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
        {
            read_RX_freq();
            read_TX_freq();
        }
         if (TRANSCEIVER == "TS2000"){
            read_TS2000_RX_freq();
            read_TS2000_TX_freq();
        }

        }

        /// <summary>
        /// Sends a mode change to the selected radio. FT817/FT857 get 5-byte CAT frames and only
        /// when the port is open. TS2000 gets MD text commands. A mode that has no branch for the
        /// radio in use sends nothing.
        /// </summary>
        private void set_mode(String mode)
        {
            try  { 
            if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
            {
            if(portTransceiver.IsOpen)
            {
            int portin;
            byte[] bytes;

            if (mode=="DIG")
            {
            // The last byte 0x07 is the opcode and the first byte is the mode value, going by how
            // the three frames differ.
            Byte[] set_DIG_MODE = new Byte[] { 0x0a, 0x00, 0x00, 0x00, 0x07 };
            portTransceiver.Write(set_DIG_MODE, 0, set_DIG_MODE.Length);
            System.Threading.Thread.Sleep(WaitAfterWrite);
            }

            if (mode=="CW")
            {
            Byte[] set_CW_MODE = new Byte[] { 0x02, 0x00, 0x00, 0x00, 0x07 };
            portTransceiver.Write(set_CW_MODE, 0, set_CW_MODE.Length);
            System.Threading.Thread.Sleep(WaitAfterWrite);
            }

            if (mode=="USB")
            {
            Byte[] set_USB_MODE = new Byte[] { 0x01, 0x00, 0x00, 0x00, 0x07 };
            portTransceiver.Write(set_USB_MODE, 0, set_USB_MODE.Length);
            System.Threading.Thread.Sleep(WaitAfterWrite);
            }
           //read answer
            portin = portTransceiver.BytesToRead;
            bytes = new byte[portin];
            portTransceiver.Read(bytes, 0, portin);
            System.Threading.Thread.Sleep(WaitAfterRead);
            }
            }
            // This branch is outside the IsOpen check, so the TS2000 path relies on SendToTS2000
            // to cope with a closed port.
            if (TRANSCEIVER == "TS2000")
            {
            if (mode == "LSB")
                {
                 SendToTS2000("MD1;");
                }
            if (mode == "USB")
                {
                SendToTS2000("MD2;");
                }
            if (mode == "CW")
                {
                SendToTS2000("MD3;");
                }
            if (mode == "FM")
                {
                SendToTS2000("MD4;");
                }
            if (mode == "AM")
                {
                SendToTS2000("MD5;");
                }

            }
            }

                catch
            { print_message("Check connection to Radio"); }
        }
        /// <summary>
        /// Puts the radio into split with VFO A for RX and VFO B for TX, both in a data mode. It
        /// then sets both VFOs to the start frequency of the selected band. Nothing runs unless
        /// portTransceiver is open.
        /// </summary>
        private void initCAT()
        {
          try  { 
                if(portTransceiver.IsOpen)
                {

            //init CAT
            //First we set the mode to DIG - on TX and RX VFOs
            //the splitting is what needs to be handled
            //set initial RX frequency here

            double VFO_A_FREQ = 1296.0650E6;
            if (radioButton3.Checked) { VFO_A_FREQ = 1296.0650E6; }
            if (radioButton2.Checked) { VFO_A_FREQ = 432.0650E6; }
            if (radioButton1.Checked) { VFO_A_FREQ = 144.0650E6; }
            if (radioButton4.Checked) { VFO_A_FREQ = 10368.0650E6; }
            //activate split
            split_on();
                
            //FT817 / FT857 codes
            if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
            {
            //set both RX/TX to DIG 
            //then set DIG mode for both RX and TX
            //this is needed in IC910/756Pro type transceiver
            //for SPLIT function that only uses VFO B for TX
            //and VFO A is hard wired for RX
            set_mode("DIG");
            // Switch to VFO B, set its mode, then switch back. The two toggles must stay paired so
            // that RX ends up on VFO A.
            toggle_VFO(0);
            set_mode("DIG");
            toggle_VFO(0);
            }
            
            //TS2000 codes
            if (TRANSCEIVER == "TS2000")
            {
             //Set VFO A mode DIG
            SendToTS2000("FR0;");
            // For TS2000 the "DIG" setup uses USB on both VFOs. FR picks which VFO the next MD
            // applies to, and FT1 makes VFO B the transmitter.
            set_mode("USB");
            //Set VFO B mode DIG
            SendToTS2000("FR1;");
            set_mode("USB");
            //Set back to VFO A for RX
            SendToTS2000("FR0;");
            // FR0 has to come before FT1 so that the receiver is left on VFO A.
            SendToTS2000("FT1;");
            }

            //FT817 / FT857 codes
            if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
            {
            //set initial RX frequency
            set_RX_freq(VFO_A_FREQ);
            //set initial TX frequency on VFO B
            set_TX_freq(VFO_A_FREQ,0);
            
            //also fix buttons on screen
            radioButton7.Checked = true;
            radioButton6.Checked = false;
            radioButton5.Checked = false;
            radioButton10.Checked = true;
            radioButton8.Checked = false;
            radioButton9.Checked = false;
            }

            //TS2000 codes
            if (TRANSCEIVER == "TS2000")
            {
            //set initial RX frequency on VFO A
            sendTS2000VFOAfrequency(VFO_A_FREQ);
            //set initial TX frequency on VFO B
            sendTS2000VFOBfrequency(VFO_A_FREQ);
            
            //also fix buttons on screen
            radioButton7.Checked = false;
            radioButton6.Checked = false;
            radioButton5.Checked = true;
            radioButton10.Checked = false;
            radioButton8.Checked = true;
            radioButton9.Checked = false;
            }

            print_message("Transceiver init done");
                }
            }

            catch
            { print_message("Check connection to Radio"); }
           
             }

        /// <summary>
        /// This is the CW version of initCAT. RX uses DIG or USB, TX uses CW, and the band starting
        /// points sit at .020 MHz instead of .065.
        /// </summary>
        private void initCAT_CW()
        {
         try  { 
                if(portTransceiver.IsOpen)
                {

            //init CAT
            // we set initial frequency here, but mode is set to CW on TX VFO
            //First we set the mode to DIG - on TX and RX VFOs
            //the splitting is what needs to be handled
            //set initial RX frequency here

            double VFO_A_FREQ = 1296.0650E6;
            if (radioButton3.Checked) { VFO_A_FREQ = 1296.0200E6; }
            if (radioButton2.Checked) { VFO_A_FREQ = 432.0200E6; }
            if (radioButton1.Checked) { VFO_A_FREQ = 144.0200E6; }
            if (radioButton4.Checked) { VFO_A_FREQ = 10368.02E6; }
            
            //FT817 / FT857 codes
            if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
            {
            //activate split
            split_on();
            //set both RX/TX to DIG 
            //then set DIG mode for both RX and TX
            //this is needed in IC910/756Pro type transceiver
            //for SPLIT function that only uses VFO B for TX
            //and VFO A is hard wired for RX
            set_mode("DIG");
            toggle_VFO(0);
            set_mode("CW");
            toggle_VFO(0);
            }
            
            //TS2000 codes
            if (TRANSCEIVER == "TS2000")
            {
            //Make sure VFO A is the RX VFO now
            SendToTS2000("FR0;");
            //Set VFO A mode DIG
            set_mode("USB");
            //Make sure VFO B is the TX VFO now
            SendToTS2000("FR1;");
            //Set VFO B mode to CW
            set_mode("CW");
            //Set back to VFO A for RX
            SendToTS2000("FR0;");
            SendToTS2000("FT1;");
            }

            //FT817 / FT857 codes
            if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
            {
            //set initial RX frequency
            set_RX_freq(VFO_A_FREQ);
            //set initial TX frequency on VFO B
            set_TX_freq(VFO_A_FREQ,0);
            
            //also fix buttons on screen
            radioButton7.Checked = true;
            radioButton9.Checked = true;
            
            radioButton6.Checked = false;
            radioButton5.Checked = false;
            radioButton10.Checked = false;
            radioButton8.Checked = false;
            }

            //TS2000 codes
            if (TRANSCEIVER == "TS2000")
            {
            //set initial RX frequency on VFO A
            sendTS2000VFOAfrequency(VFO_A_FREQ);
            //set initial TX frequency on VFO B
            sendTS2000VFOBfrequency(VFO_A_FREQ);
            
            //also fix buttons on screen
            radioButton5.Checked = true;
            radioButton6.Checked = false;
            radioButton7.Checked = false;
            radioButton9.Checked = true;
            radioButton10.Checked = false;
            radioButton8.Checked = false;
            }

            print_message("Transceiver init done");
                }
            }

            catch
            { print_message("Check connection to Radio"); }
        }


        private void button59_Click(object sender, EventArgs e)
        {
            initCAT();
        }


        private void button38_Click(object sender, EventArgs e)
        {
            double TEMP;
            // This steps textBox6 by 0.0001 MHz, which is 100 Hz.
            TEMP = Convert.ToDouble(textBox6.Text) + 0.0001;
            textBox6.Text = TEMP.ToString();
        }

        private void button37_Click(object sender, EventArgs e)
        {
             double TEMP;
            TEMP = Convert.ToDouble(textBox6.Text) - 0.0001;
            textBox6.Text = TEMP.ToString();
        }

        private void button39_Click(object sender, EventArgs e)
        {
            //toggle AUTO MAP65 here
            if (timer6.Enabled == false)
            {
                timer6.Enabled = true;
                button39.Text = "AUTO MAP65 ON";
                comboBox2.Text = "Select station";
            }
            else
            {
                timer6.Enabled = false;
                button39.Text = "AUTO MAP65 OFF";
            }
        }

       
        /// <summary>
        /// Returns the nominal band in MHz from the band radio buttons. 1296 is used when none is
        /// checked, and the last checked button wins.
        /// </summary>
        private double get_current_LOideal()
        {
            double load_LOideal = 1296;
            //load LOideal
            if (radioButton1.Checked) load_LOideal = 144;
            if (radioButton2.Checked) load_LOideal = 432;
            if (radioButton3.Checked) load_LOideal = 1296;
            if (radioButton4.Checked) load_LOideal = 10368;
            return load_LOideal;
        }

         private void button57_Click(object sender, EventArgs e)
        {
            //start with an empty list
            listBox2.Items.Clear();
            // Clearing both source names means the next decoder load is treated as coming from a
            // new source.
            map65_file = ""; //no file name of source - will be used to track source
            wsjt_file = ""; //no file name of source - will be used to track source
        }
        

        /// <summary>
        /// Handles a station chosen from listBox2. It stops all auto-tracking, then takes the
        /// receive frequency, grid and Doppler from the space-separated decode line.
        /// </summary>
        private void load_decoded(object sender, EventArgs e)
        {
            //disable autotrack RX, disable auto map65 and WSJTx
            timer6.Enabled = false;
            timer7.Enabled = false;
            button39.Text = "AUTO MAP65 OFF";
            button26.Text = "AUTO WSJTX OFF";
            comboBox2.Text = "Select station"; //nothing is selected out of the autotrack combo box
            
            //read selected line from list box - that is how the user selects
            try
            {
                //read details of selected station
                string[] tokens1 = listBox2.SelectedItem.ToString().Split(' ');
                
                double subkhz = 1.0; //used for 0.001 resolution
                
                // When checkBox13 is cleared, the FOFF term is removed and only DT moves the
                // frequency.
                if (checkBox13.Checked) { subkhz = 1.0; } else { subkhz = 0.0; }
                
                //the dial frequency - used to calculate TXIF frequency, if we are on
                //exactly 1296.000 - this is taken from the decoder set-up file
                double FOFF = Convert.ToDouble(tokens1[1]);
                textBox84.Text = FOFF.ToString(); //save FOFF here
                //the DT
                double DT = Convert.ToDouble(tokens1[0]);
                //set the DIAL frequency here in textBox1=60 - at 1296.000
                double DIALFREQ = Convert.ToDouble(textBox60.Text);
                //set the Frequency that we will now receive - we will apply the kHz only if selected
                //1296.000 is our base freq, FOFF the dial frequency
                double TOTAL_FREQ = 1296.0E0 + DT / 1000.0E0 + subkhz * FOFF / 1E6;
                textBox65.Text = TOTAL_FREQ.ToString(); //send to pwm timer for actual tuning

                //setup for ALT-AZ positioning here
                double RX_FREQUENCY = Convert.ToDouble(textBox65.Text);
                // Token 4 is taken as the grid locator. obj_position() reads it from textBox70, so
                // this line has to run first.
                textBox70.Text = tokens1[4];
                //set the grid from FT8 or WSJT to textBox70
                obj_position();
                
                //correct TOTAL_FREQ for OBJ_MOON or SUN doppler here - not angles though
                double load_LOideal = Convert.ToDouble(textBox71.Text);
                // textBox71 is treated as kHz, which is why it is divided by 1000. The result in
                // MHz is the Doppler-corrected frequency.
                double DOPPLER = (Convert.ToDouble(textBox65.Text) - load_LOideal / 1000.0E0);
                textBox79.Text = DOPPLER.ToString(); //send to pwm timer for actual tuning

            }
            catch
            {

            }
        }


        /// <summary>
        /// Starts TX from the frequency captured at the last CQ (textBox73). Auto TX Doppler is
        /// turned off first so that textBox73_TextChanged cannot overwrite textBox6 while this
        /// runs.
        /// </summary>
        private void button60_Click(object sender, EventArgs e)
        {
            //TX MSYNC At Start button
            //the default TX frequency is now the synced frequency
            //disable TX Doppler if it is on - then set frequency to MSYNC textBox93
            //and do the dynamic calculation from there on
            checkBox10.Checked = false;

            //set textBox6 = textBox73
            //we read into textBox73 after a MSYNC CQ - so keep the frequency at the time of CQ
            textBox6.Text = textBox73.Text;
            //CW or DX mode offet
            double CW_OFFSET = 0;
            // The CW offset applies only when TX CW is selected together with a DX USB or DX DIG
            // mode. textBox20 is in Hz.
            if (radioButton9.Checked & (radioButton13.Checked || radioButton11.Checked))
            {
                CW_OFFSET = Convert.ToDouble(textBox20.Text);
            }

            double DIAL_FREQ = Convert.ToDouble(textBox6.Text);
            double LO_IDEAL = Convert.ToDouble(textBox77.Text);
            // Example: 1296.065 − 1200/1000 + 700/1e6 = 1294.8657 MHz. textBox77 is in kHz and the
            // CW offset is in Hz.
            double CORR = DIAL_FREQ - LO_IDEAL / 1000.0E0 + CW_OFFSET / 1000000.0E0;
            textBox93.Text = CORR.ToString();
        }

        private void button62_Click(object sender, EventArgs e)
        {
            //TX In Sync Now button
            //the default TX frequency is now the synced frequency
            //disable TX Doppler if it is on - then set frequency to MSYNC textBox93
            //and do the dynamic calculation from there on
            checkBox10.Checked = false;

            //set textBox6 = textBox79
            textBox6.Text = textBox79.Text;
            //CW or DX mode offet
            double CW_OFFSET = 0;
            if (radioButton9.Checked & (radioButton13.Checked || radioButton11.Checked))
            {
                CW_OFFSET = Convert.ToDouble(textBox20.Text);
            }

            double DIAL_FREQ = Convert.ToDouble(textBox6.Text);
            double LO_IDEAL = Convert.ToDouble(textBox77.Text);
            double CORR = DIAL_FREQ - LO_IDEAL / 1000.0E0 + CW_OFFSET / 1000000.0E0;
            textBox93.Text = CORR.ToString();
        }
        
       
        /// <summary>
        /// This is the TX Doppler timer tick. It moves the TX VFO of an FT817/FT857 or a TS2000.
        /// </summary>
        private void update_my_tx(object sender, EventArgs e)
        {

            {
                try
                {
                    double tx_LOideal = Convert.ToDouble(textBox6.Text);
                    double load_LOideal = Convert.ToDouble(textBox77.Text);
                    double CORR1 = tx_LOideal - load_LOideal / 1000.0E0; //this is the TX Doppler correction
                    textBox93.Text = CORR1.ToString();

                    //set TXIF frequency

                    {
                        //Tx uses Hz
                        double TxFreq = Convert.ToDouble(textBox93.Text) * 1000000;

                        if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
                        {
                        set_TX_freq(TxFreq,1);
                        }
                        if (TRANSCEIVER == "TS2000")
                        {
                        sendTS2000VFOBfrequency(TxFreq);
                        }
                    }
                }

                catch
                {
                    // The first bad value or port error stops timer5 for good, and TX Doppler has
                    // to be restarted by hand.
                    timer5.Enabled = false; //turn the timer off if there are errors
                    print_message("Error,TX timer disabled");
                }
            }
        }
        

        private void button61_Click(object sender, EventArgs e)
        {
            //fix RX1 Doppler frequency using dial and Doppler from PIC
            double dial_FREQ = Convert.ToDouble(textBox78.Text);
            double CW_OFFSET = 0;
            if (radioButton12.Checked == true & radioButton6.Checked == false) //if DX CW SSB mode, we apply CW_OFFSET
            {
                CW_OFFSET = Convert.ToDouble(textBox20.Text);
            }
            dial_FREQ = dial_FREQ - (CW_OFFSET / 1000000.0E0);
            textBox65.Text = dial_FREQ.ToString(); //this is used to again start RX Doppler from RX1 freq
        }

        private void button11_Click(object sender, EventArgs e)
        {
            //start RX Doppler control with the chosen interval
            try
            {
                // Convert.ToInt16 limits the interval to 32767 ms. On bad input the old interval
                // is kept, but the timer still starts.
                timer4.Interval = Convert.ToInt16(textBox1.Text);
            }
            catch
            {

            }
            timer4.Enabled = true;
            print_message("Enabled RX Doppler Control");
        }

        private void button13_Click(object sender, EventArgs e)
        {
            timer4.Enabled = false;
            print_message("Disabled RX Doppler Control");
        }

        private void button29_Click(object sender, EventArgs e)
        {
            //start TX Doppler control with the chosen interval
            try
            {
                // If this parse fails, checkBox10 and comboBox7 are left unchanged, yet the timer
                // is still enabled.
                timer5.Interval = Convert.ToInt16(textBox13.Text);
                checkBox10.Checked = true;
                comboBox7.SelectedIndex = 0;
            }
            catch
            {

            }
            timer5.Enabled = true;
            print_message("Enabled TX Doppler Control");
        }

        private void button14_Click(object sender, EventArgs e)
        {
            timer5.Enabled = false;
            print_message("Disabled TX Doppler Control");
        }

        /// <summary>
        /// New messages go at the top. Nothing is logged while SKYSCAN is not 0. Time fields are
        /// not zero-padded, so 9:05:03 shows as "9:5:3".
        /// </summary>
        private void print_message(String mes)
        {
            if (SKYSCAN == 0)
            {
                //newest message on top, with a time stamp
                String hour = DateTime.Now.Hour.ToString();
                String minute = DateTime.Now.Minute.ToString();
                String second = DateTime.Now.Second.ToString();
                textBox27.Text = hour + ":" + minute + ":" + second + "\r\n" + mes + "\r\n" + textBox27.Text;
            }
        }

        /// <summary>
        /// This is the RX Doppler timer tick. It copies the RX1 frequency from textBox78 into
        /// textBox65 and tunes the RX VFO in Hz. The first error stops timer4.
        /// </summary>
        private void update_my_rx(object sender, EventArgs e)
        {
            try
            {
                //read RX dial frequency - fix with AUTO RX checkbox
                //this is RX1 - dial freq, displayed freq is RX1+RX-RX1dial freq 
                //RX Doppler also applied to RX1 through calibration value - not for first cal
                textBox65.Text = textBox78.Text;

                //it is sending RX1 freq to BCB
                double RX_FREQ = Convert.ToDouble(textBox65.Text) * 1000000.0;
                
                //set PWM frequency
                int manual_on = 0;
                
                if (manual_on == 0)
                {
                   if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
                   {
                   set_RX_freq(RX_FREQ);
                   }
                   if (TRANSCEIVER == "TS2000")
                   {
                   sendTS2000VFOAfrequency(RX_FREQ);
                   }
                }
            }
                
            catch
            {
                timer4.Enabled = false; //turn the timer off if there are errors
                print_message("Error,RX timer disabled");
            }
        }

        private void button105_Click(object sender, EventArgs e)
        {
            //MSYNC at Start
            //send TX signal
            double DIAL_FREQ = Convert.ToDouble(textBox6.Text);
            double LO_IDEAL = Convert.ToDouble(textBox77.Text);
            double CORR1 = (DIAL_FREQ - LO_IDEAL / 1000.0);
            textBox93.Text = CORR1.ToString();
            set_TX_freq((CORR1 * 1000000.0), 0); //keep PTT off
        }


        /// <summary>
        /// Returns 1 while CTS is asserted on the transceiver port and 0 otherwise, including when
        /// reading it fails.
        /// </summary>
        private int TxRxStatus()
        {
            int status = 0;
            //tx-rx status
            try
            {
                if (portTransceiver.CtsHolding)
                {
                    status = 1;
                }
                else
                {
                    status = 0;
                }
            }
            catch
            {
                //do nothing
            }
            return status;
        }


        private void splitstatus(object sender, EventArgs e)
        {
 
            if (!radioButton19.Checked)
            {
                split_off();
            }
            else
            {
                split_on();
            }

        }
        /// <summary>
        /// Picking a station from comboBox2 stops both auto modes, since a manual choice would
        /// clash with them. Field 1 of the comma-separated entry is the grid.
        /// </summary>
        private void update_loc(object sender, EventArgs e)
        {
            //if the combo box updates then MAP65 can't continue
            timer6.Enabled = false;
            timer7.Enabled = false;

            string tx_par;
            tx_par = comboBox2.SelectedItem.ToString();
            string[] tokens = tx_par.Split(',');
            textBox70.Text = tokens[1];
            textBox75.Text = tokens[1];
            //If WSJT-X is driving the choice of location,
            //update textBox70, which is the control loop loc,
            //as well as textBox75, which is a backup

            textBox101.Text = tokens[1];
            // textBox102 is cleared when the target changes.
            textBox102.Text = "";
            //textBox101 is locator B of the common window scan - if we change station
            //from an existing list of targets, we replace the transmitted grid with the right one
            obj_position();
        }


        private void button15_Click_1(object sender, EventArgs e)
        {
            //this button takes the selected frequency and sets it back to dial
            double CW_OFFSET = 0;
            if (radioButton12.Checked == true & radioButton6.Checked == false) //if DX CW SSB mode, we apply CW_OFFSET
            {
                CW_OFFSET = Convert.ToDouble(textBox20.Text);
            }
            double SELECTED_FREQ = Convert.ToDouble(textBox65.Text);
            double DIFF = Convert.ToDouble(textBox69.Text); //take from selected
            // This works out what the note calls LO_IDEAL as textBox69 minus the selected
            // frequency. The next line subtracts it back out, leaving about twice the selected
            // frequency minus textBox69, plus the CW offset.
            double LO_IDEAL = DIFF - SELECTED_FREQ; //get the LO was from selection
            double CHANGED_TOTAL_FREQ = SELECTED_FREQ - LO_IDEAL + CW_OFFSET / 1000000.0; //normally this will be just CW_OFFSET compensation
            textBox79.Text = CHANGED_TOTAL_FREQ.ToString();
        }

        private void button63_Click(object sender, EventArgs e)
        {
            //this button takes the currently displayed RX by default and sets
            //the corrected dial setting instead
            //if user changes the RX dial, the displayed RX is what the current RX dial is forced to read out
            //so this just a fix to recalibrate AFTER a Doppler calibration and a locked tone
            //was assigned - the RX dial needs to be made more accurate after the initial calibration
            //so calibrated for dial setting now - not locked at the tone at the instance of the lock
            double CW_OFFSET = 0;
            // The CW offset is removed only when TX CW is selected and RX is DIG or USB.
            if (radioButton9.Checked == true & (radioButton7.Checked == true || radioButton5.Checked == true)) //if FT8 prepare for FT8 reception
            {
                CW_OFFSET = Convert.ToDouble(textBox20.Text);
            }
            double DIAL_FREQ = Convert.ToDouble(textBox90.Text);
            DIAL_FREQ = DIAL_FREQ - (CW_OFFSET / 1000000.0E0); //correct for CW mode
            textBox65.Text = DIAL_FREQ.ToString(); //this is used to again start RX Doppler from RX1 freq
        }

        private void button64_Click(object sender, EventArgs e)
        {
            initCAT_CW();
        }
       

        /// <summary>
        /// This runs when the button is checked and also when it is unchecked, so every change of
        /// mode group sends set_mode once more.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            {
                print_message("RX USB");
                set_mode("USB");
            }
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            {
                print_message("RX CW");
                set_mode("CW");
            }
        }


        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            {
                print_message("RX DIG");
               
                if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
                {
                set_mode("DIG");
                }
            }
        }

        /// <summary>
        /// Changes only the TX VFO's mode. FT817/FT857 toggle to VFO B and back. TS2000 selects VFO
        /// B, then returns to A and makes B the transmitter again.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            
                   print_message("TX USB");
                   
                   if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
                   {
                   toggle_VFO(0);
                   set_mode("USB");
                   toggle_VFO(0);
                   }

                   if (TRANSCEIVER == "TS2000")
                   {
                   //Set VFO B mode DIG
                   SendToTS2000("FR1;");
                   set_mode("USB");
                   //Set back to VFO A for RX
                   SendToTS2000("FR0;");
                   SendToTS2000("FT1;");
                   }
        }
        

        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
                print_message("TX CW");
                
                if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
                {
                toggle_VFO(0);
                set_mode("CW");
                toggle_VFO(0);
                }
                if (TRANSCEIVER == "TS2000")
                {
                //Set VFO B mode CW
                SendToTS2000("FR1;");
                set_mode("CW");
                //Set back to VFO A for RX
                SendToTS2000("FR0;");
                SendToTS2000("FT1;");
                }
        }


        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
                print_message("TX DIG");
                
                if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
                {
                toggle_VFO(0);
                set_mode("DIG");
                toggle_VFO(0);
                }
        }

        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {
                print_message("DX TX USB");
        }

        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {
                print_message("DX TX CW");
        }

        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
                print_message("DX TX DIG");
        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            //recalculate the TX frequency from textBox6
            //CW or DX mode offet
            double CW_OFFSET = 0;
            if (radioButton9.Checked & (radioButton13.Checked || radioButton11.Checked))
            {
                CW_OFFSET = Convert.ToDouble(textBox20.Text);
            }

            double DIAL_FREQ = Convert.ToDouble(textBox6.Text);
            double LO_IDEAL = Convert.ToDouble(textBox77.Text);
            double CORR = DIAL_FREQ - LO_IDEAL / 1000.0E0 + CW_OFFSET / 1000000.0E0;
            textBox93.Text = CORR.ToString();

        }

        private void button58_Click_1(object sender, EventArgs e)
        {
             double TEMP;
            TEMP = Convert.ToDouble(textBox60.Text) + 0.0001;
            textBox60.Text = TEMP.ToString();
        }

        private void button49_Click_1(object sender, EventArgs e)
        {
             double TEMP;
            TEMP = Convert.ToDouble(textBox60.Text) - 0.0001;
            textBox60.Text = TEMP.ToString();
        }

        private void selected_432(object sender, EventArgs e)
        {
            if (radioButton2.Checked == true)
            {
                init_432();
            }
        }

        private void selected_1296(object sender, EventArgs e)
        {
            if (radioButton3.Checked == true)
            {
                init_1296();
            }
        }

        private void selected_10368(object sender, EventArgs e)
        {
            if (radioButton4.Checked == true)
            {
                init_10368();
            }
        }

        private void selected_144(object sender, EventArgs e)
        {

            if (radioButton1.Checked == true)
            {
                init_144(); 
            }
        }

        private void init_1296()
        {
             //additional RX Doppler effect needed to correct things initially
                if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
                {
                textBox16.Text = textBox81.Text; //divider frequency
                }
                if (TRANSCEIVER == "TS2000")
                {
                textBox16.Text = textBox87.Text;
                }
                textBox65.Text = "1296.0650"; //received frequency
                textBox93.Text = "1296.0650"; //should be = receive dial + RX_RX doppler
                textBox6.Text = "1296.0650"; //added - should be the same as receive dial if no CW in use
                //added - used to calculate LO0 in manual
                textBox79.Text = "1296.0000"; //previously not set - previously this needed to be set to LO0
                //but, now LO0 gets calculated in the autotracking just like in FREE RUNNING mode
                textBox83.Text = "23cm"; //only display if free running
       }

       private void init_144()
        {
                //additional RX Doppler effect needed to correct things initially
                if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
                {
                textBox16.Text = textBox52.Text;
                }
                if (TRANSCEIVER == "TS2000")
                {
                textBox16.Text = textBox85.Text;
                }
                textBox65.Text = "144.000";
                textBox93.Text = "144.000"; //should be = RIT
                textBox6.Text = "144.000";
                //added - used to calculate LO0 in manual
                textBox79.Text = "144.000";
                textBox83.Text = "2m"; //only display if free running
        }

       private void init_432()
       {

                //additional RX Doppler effect needed to correct things initially
                if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
                {
                textBox16.Text = textBox80.Text;
                }
                if (TRANSCEIVER == "TS2000")
                {
                textBox16.Text = textBox86.Text;
                }
                textBox65.Text = "432.000";
                textBox93.Text = "432.000"; //should be = RIT
                textBox6.Text = "432.000";
                //added - used to calculate LO0 in manual
                textBox79.Text = "432.000";
                textBox83.Text = "70cm"; //only display if free running
        }

       private void init_10368()
       {

                //additional RX Doppler effect needed to correct things initially
                if (TRANSCEIVER == "FT817" || TRANSCEIVER == "FT857")
                {
                textBox16.Text = textBox82.Text;
                }
                if (TRANSCEIVER == "TS2000")
                {
                textBox16.Text = textBox95.Text;
                }
                textBox65.Text = "10368.000";
                textBox93.Text = "10368.000"; //should be = RIT
                textBox6.Text = "10368.000";
                //added - used to calculate LO0 in manual
                textBox79.Text = "10368.000";
                textBox83.Text = "3cm"; //only display if free running
        }
        

        private void button65_Click_1(object sender, EventArgs e)
        {
            load_motor_profile("spid.txt");//load motor tracking on AZ/EL
        }

        private void button66_Click(object sender, EventArgs e)
        {
            load_motor_profile("irte.txt");//load RTE tracking
        }

        private void button67_Click(object sender, EventArgs e)
        {
            load_motor_profile("act1.txt");//load Reset Port1 tracking
        }

        private void button68_Click(object sender, EventArgs e)
        {
            load_motor_profile("act2.txt");//load Reset Port2 tracking
        }

        
        private void button72_Click(object sender, EventArgs e)
        {
            load_motor_profile("spid.txt");//load motor tracking on AZ/EL
        }

        private void button71_Click(object sender, EventArgs e)
        {
            load_motor_profile("irte.txt");//load RTE tracking
        }

        private void button70_Click(object sender, EventArgs e)
        {
            load_motor_profile("act1.txt");//load Reset Port1 tracking
        }

        private void button69_Click(object sender, EventArgs e)
        {
            load_motor_profile("act2.txt");//load Reset Port2 tracking
        }
       
       
        /// <summary>
        /// Only while auto TX Doppler (checkBox10) is on, each new textBox73 value becomes the TX
        /// dial. Index 1 takes textBox73 (MSYNC) and any other index takes textBox79. button1 then
        /// recomputes textBox93.
        /// </summary>
        private void textBox73_TextChanged(object sender, EventArgs e)
        {
            //if TX MSYNC or AUTO TX is enabled for TX doppler, then actually update TX frequency
            //running this causes the actual TX frequency to update, especially at low frequencies
            //textBox6 is set to textBox73 or textBox79 during TX
            
            if (checkBox10.Checked == true)
            {

                
                if (comboBox7.SelectedIndex == 1)
                {
                    textBox6.Text = textBox73.Text;
                }
                else
                {
                    textBox6.Text = textBox79.Text; //depends on the TX FREQ control mode
                }

                //push the frequency - this will result in change of textBox93
                button1.PerformClick();
             }
        }

        private void textBox78_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBox79_TextChanged(object sender, EventArgs e)
        {
        }

        
        /// <summary>
        /// The 200 ms pauses space out the RX retune and the TX retune so the radio handles them
        /// one after the other.
        /// </summary>
        private void button79_Click(object sender, EventArgs e)
        {
            //re-init the BCB system for new doppler control
            //calibrate 1st LO with Rx
            Thread.Sleep(200);
            button53.PerformClick();
            //re-init the BCBv2
            Thread.Sleep(200);
            button54.PerformClick();
        }


        /// <summary>
        /// Returns 0 when COM6 can be opened and closed, and 1 otherwise, which includes a port
        /// that is already in use.
        /// </summary>
        private int checkTx817()
        {
            //for check if the serial port exists on that location
            int result = 0;
            port2.PortName = "COM6";
            
            try
            {
                port2.Open();
                result = 0;
                port2.Close();
            }
            
            catch
            {
                result = 1; //port does not exist - write it back and we should be OK
            }
            
            return result;
        }


        private void button82_Click(object sender, EventArgs e)
        {
            //open serial port to PCR1000
             open_PCR1000_connect();
        }

        /// <summary>
        /// Opens the PCR1000 on the port picked in comboBox9 at 9600 8N1 with RTS raised. It then
        /// sends the power-on and setup sequence, the start frequency and the volume. If the port
        /// is already open, it only logs a message.
        /// </summary>
        private void open_PCR1000_connect()
    {
        print_message("Trying " + comboBox9.Text);
        //if it is not open, init the PCR-1000
        if (!portPCR1000.IsOpen) {
            portPCR1000.BaudRate = 9600;
            portPCR1000.DataBits = 8;
            portPCR1000.StopBits = StopBits.One;
            portPCR1000.Parity = Parity.None;
        portPCR1000.PortName = comboBox9.Text; //change here if connected to different port
            portPCR1000.ReadTimeout=500; //it really cannot be smaller than 400ms
            portPCR1000.WriteTimeout=500; //it really cannot be smaller than 500ms
            portPCR1000.Handshake = Handshake.None;
            portPCR1000.RtsEnable = true;

            try {
                portPCR1000.Open();
                
                if (portPCR1000.IsOpen) {
                    print_message("Connected to PCR1000");

		            //turn on the timer8 for spectrum
		            timer8.Enabled = true;

                    // Input is flushed before and after the setup commands so that their echoes
                    // are not read later as S-meter replies.
                    portPCR1000.DiscardInBuffer();

                //first enable the connection to the unit
		    SendToPCR1000("H101",1); //
		
		    //now mute the speaker output
		    SendToPCR1000("G300",1);
		
		    SendToPCR1000("J4100",1);
		
		    SendToPCR1000("J4300",1);
		
		    SendToPCR1000("J4600",1);
		
		    SendToPCR1000("J4700",1);
		
		    SendToPCR1000("J5000",1);
		
		    //Switch RF attenuator off
		    SendToPCR1000("J5100",1);
		
		    //set initial frequency
		    SendToPCR1000("K01296065000010000",1);
		
		    //setting the speaker volume 
            set_PCR1000_volume();

            portPCR1000.DiscardInBuffer();
		    
                }
            } catch { //try catch
		//turn off the timer8
		timer8.Enabled = false;
                print_message("PCR1000 port error");
            }
        } else {
            print_message("PCR1000 port already open");
        }
    }

    /// <summary>
    /// Sends one character at a time with 50 ms between characters. A 17-character command
    /// therefore takes close to a second and blocks the UI thread. When sendcrlf is 1, CR and LF
    /// are sent as separate writes.
    /// </summary>
    private void SendToPCR1000(String text, int sendcrlf)
    {
	//a general sub to send either commands or data to the PCR-1000
	//CR+LF is needed after some commands and not at all after others
	if(portPCR1000.IsOpen) {
    	for (int i = 0; i < text.Length; i++){
    		portPCR1000.Write(Convert.ToString(text[i]));
            //the bottleneck in my case was the USB-serial
            Thread.Sleep(50);
    		}
    	if(sendcrlf==1)
    	{
    	portPCR1000.Write("\r");
        Thread.Sleep(50);
    	portPCR1000.Write("\n");
    	}
	}

    }

        private void button83_Click(object sender, EventArgs e)
        {
            //PCR1000 tune button
            Tune();
        }

       /// <summary>
       /// Builds the PCR1000 "K0" tune command from textBox7 (Hz) plus the textBox21 offset, plus
       /// the textBox20 CW offset only while radioButton9 is checked. The frequency is zero-padded
       /// to ten digits, e.g. 1296065000 stays as is and 144065000 becomes "0144065000".
       /// </summary>
       private void Tune()
    {
    //check connection to PCR1000 done in sub
    //set frequency if there is any
    double CW_OFFSET = 0;
    if (radioButton9.Checked)
    {
        CW_OFFSET = Convert.ToDouble(textBox20.Text);
    }
    else
    {
        CW_OFFSET = 0;
    }
    //add potential CW offset as you tune

    double TEMP = Convert.ToDouble(textBox21.Text.Trim());
    String f = textBox7.Text.Trim();
    double fr = Convert.ToDouble(f) + TEMP + CW_OFFSET;
    // The padding assumes ToString gives a plain integer. A fractional Hz value from textBox21 or
    // textBox20 would add a decimal point and break the fixed-width field.
    f = Convert.ToString(fr);
    
    //pad with leading zeros to 10 digits
    if ((fr < 1000000000) & (fr >= 100000000))
    {
       f = "0" + f;
    }
    
    if ((fr < 100000000) & (fr >= 10000000))
    {
       f = "00" + f;
    }
    
    if ((fr < 10000000) & (fr >= 1000000))
    {
       f = "000" + f; //this is the needed value in-between 1 MHz and 9 MHz
    }
    
    if ((fr < 1000000) & (fr >= 100000))
    {
       f = "0000" + f;
    }
    
    if ((fr < 100000) & (fr >= 10000))
    {
       f = "00000" + f;
    }
    
    if ((fr < 10000) & (fr >= 1000))
    {
       f = "000000" + f;
    }
    
    if ((fr < 1000) & (fr >= 100))
    {
             f = "0000000" + f;
    }
    if ((fr < 100) & (fr >= 10))
    {
             f = "00000000" + f;
    }
    
    if ((fr < 10) & (fr >= 1))
    {
            f = "000000000" + f;
    }

    // Only frequencies from 500000 to 1300000000 are sent; anything outside is reported as an
    // error and the receiver is left untouched.
    if (Convert.ToDouble(f) + 0.0 >= 500000 & Convert.ToDouble(f) + 0.0 <= 1300000000)
    {
        String TEMP_mode = get_PCR1000mode();
        String TEMP_bw = get_PCR1000bw();
        // The command is "K0" + ten frequency digits + two mode digits + two bandwidth digits +
        // "00", the same layout as the fixed start-up string sent in open_PCR1000_connect.
        SendToPCR1000("K0" + f + TEMP_mode + TEMP_bw + "00",1);
        print_message("PCR1000 set : " + f);
    }
    else
    {
        print_message("PCR1000 frequency error");
    }

    }
 

     /// <summary>
     /// Rounds textBox30, clamps it to 0–99 and pads it to two digits before sending "J40"+volume.
     /// Example: 7 is sent as "J4007".
     /// </summary>
     private void set_PCR1000_volume()
     {
	//formally the sub PCR1000_volume	
   	String PCR1000_volume = textBox30.Text.Trim();
   	double TEMP = Convert.ToDouble(PCR1000_volume);
        TEMP = Math.Round(TEMP);
        if (TEMP > 99) { TEMP = 99; }
        if (TEMP < 0) TEMP = 0; //not to negative
        PCR1000_volume = Convert.ToString(TEMP);
        if (TEMP < 10) PCR1000_volume = "0" + PCR1000_volume;
   	SendToPCR1000("J40"+PCR1000_volume,1);
    }

    /// <summary>
    /// Returns the two-digit mode code for comboBox8. With no selection the default is "01". The
    /// table skips "04".
    /// </summary>
    private String get_PCR1000mode()
    {
    //mode code chosen from the dropdown
    String mode = "01";
    if (comboBox8.SelectedIndex == 0) mode = "00"; //LSB
    if (comboBox8.SelectedIndex == 1) mode = "01"; //FM
    if (comboBox8.SelectedIndex == 2) mode = "02"; //NFM
    if (comboBox8.SelectedIndex == 3) mode = "03"; //NFM wide
    if (comboBox8.SelectedIndex == 4) mode = "05"; //NFM wider
    if (comboBox8.SelectedIndex == 5) mode = "06"; //AM
        
        return mode;
    }


    private String get_PCR1000bw()
    {
    String bw = "00";
    if (comboBox10.SelectedIndex == 0) bw = "00"; //Narrow
    if (comboBox10.SelectedIndex == 1) bw = "01"; //Medium - this is probablyy OK for JT65B
    if (comboBox10.SelectedIndex == 2) bw = "02"; //Wide - this is probably OK for JT257
    if (comboBox10.SelectedIndex == 3) bw = "03"; //Non-linear - ditto
    if (comboBox10.SelectedIndex == 4) bw = "04"; //ditto
	

        return bw;
    }



        /// <summary>
        /// Fills all four port lists with the same names. The selection is reset to index 0 on
        /// every pass, so each list ends up showing the first port. With no ports found, the lists
        /// stay empty and no index is set.
        /// </summary>
        private void refreshPortList()
        {
            //for all ports, not only serial ports
            comboBox3.Items.Clear();
            comboBox5.Items.Clear();
            comboBox9.Items.Clear();
            comboBox19.Items.Clear();

            foreach (String s in SerialPort.GetPortNames())
            {
                comboBox3.Items.Add(s);
                comboBox5.Items.Add(s);
                comboBox9.Items.Add(s);
                comboBox19.Items.Add(s);

                comboBox3.SelectedIndex = 0;
                comboBox5.SelectedIndex = 0;
                comboBox9.SelectedIndex = 0;
                comboBox19.SelectedIndex = 0;
            }

        }

        private void button81_Click(object sender, EventArgs e)
        {
            //close PCR1000 port
            //power off PCR1000 before doing this
	try{
    if(portPCR1000.IsOpen)
	{
		//turn off the connection to the unit
		SendToPCR1000("H100",1);
		portPCR1000.Close();
		print_message("Disconnected from PCR1000");
	}
	else
	{
		print_message("PCR1000 port not open.Nothing to close");
	}
	} catch {
		print_message("error while trying to disconnect from PCR1000");
		}
}


        private void button86_Click(object sender, EventArgs e)
        {
            set_PCR1000_volume();
        }

        private void button88_Click(object sender, EventArgs e)
        {
             String ptemp = textBox30.Text.Trim();
             double dtemp = Convert.ToDouble(ptemp);
             dtemp = Math.Round(dtemp - 1);
             textBox30.Text = dtemp.ToString();
             set_PCR1000_volume();
        }

        private void button87_Click(object sender, EventArgs e)
        {
            String ptemp = textBox30.Text.Trim();
            double dtemp = Convert.ToDouble(ptemp);
            dtemp = Math.Round(dtemp + 1);
            textBox30.Text = dtemp.ToString();
            set_PCR1000_volume();
        }

        /// <summary>
        /// Polls the S-meter, and this also checks the link. The first line read is thrown away as
        /// the echo of the query. The reply is shown only if it starts with "I1".
        /// </summary>
        private void smeter(object sender, EventArgs e)
        {
        //read the S-meter - this also doubles as a PING
        //basically this check if the portPCR1000 is alive and also the radio
        try{
            if(portPCR1000.IsOpen)
            {
            //ask for S-meter value
            SendToPCR1000("I1?",0);
            String temp3 = portPCR1000.ReadLine();
            //look for I1 prefix in temp3
            temp3=portPCR1000.ReadLine();
                if(temp3[0]=='I' & temp3[1]=='1')
                {   
                    // Removes the "I1" prefix and the last character, which is the trailing CR
                    // left by ReadLine.
                    temp3 = temp3.Substring(2, temp3.Length - 3); //trim off I1 part
                    textBox31.Text = temp3;
                }
            }
        } catch { //try catch
            //anything in case of error
            }

        } //ping to PCR1000


        private void button104_Click(object sender, EventArgs e)
        {
            refreshPortList();
        }

        /// <summary>
        /// Writes one TS2000 command and waits WaitAfterWrite, so that a reply is in the buffer
        /// when the caller reads it. Nothing is sent while the port is closed.
        /// </summary>
        private void SendToTS2000(String command)
        {
            if (portTransceiver.IsOpen)
            {
                portTransceiver.Write(command);
                Thread.Sleep(WaitAfterWrite);
            }
        }

        private void sendTS2000VFOAfrequency(double freq)
        {

            // The value sent is the distance between the wanted frequency and textBox16 in Hz, so
            // the TS2000 is tuned to the IF, not the final frequency. Example: 1296065000 −
            // 1152000000 gives 144065000, which is sent as "FA00144065000;".
            String VFOAfreq = "1296000000";
            double FFREQ = freq;
            double TEMP = Convert.ToDouble(textBox16.Text);
            // Math.Abs makes the IF come out positive whether textBox16 is above or below the
            // wanted frequency.
            FFREQ = Math.Abs(FFREQ - TEMP);
            VFOAfreq = FFREQ.ToString();
            print_message(VFOAfreq);

            // The padding brings the digits up to eleven for the FA field; each branch takes its
            // decade from the power of ten up.
            if (FFREQ < 10000000000 & FFREQ >= 1000000000)
            {
                VFOAfreq = "0" + VFOAfreq;
            }

            if (FFREQ < 1000000000 & FFREQ >= 100000000)
            {
                VFOAfreq = "00" + VFOAfreq;
            }

            if (FFREQ < 100000000 & FFREQ >= 10000000)
            {
                VFOAfreq = "000" + VFOAfreq;
            }

            if (FFREQ < 10000000 & FFREQ >= 1000000)
            {
                VFOAfreq = "0000" + VFOAfreq;
            }

            if (FFREQ < 1000000 & FFREQ >= 100000)
            {
                VFOAfreq = "00000" + VFOAfreq;
            }

            if (FFREQ < 100000 & FFREQ >= 10000)
            {
                VFOAfreq = "000000" + VFOAfreq;
            }

            if (FFREQ < 10000 & FFREQ >= 1000)
            {
                VFOAfreq = "0000000" + VFOAfreq;
            }

            if (FFREQ < 1000 & FFREQ >= 100)
            {
                VFOAfreq = "00000000" + VFOAfreq;
            }

            if (FFREQ < 100 & FFREQ >= 10)
            {
                VFOAfreq = "000000000" + VFOAfreq;
            }

            if (FFREQ < 10 & FFREQ >= 1)
            {
                VFOAfreq = "0000000000" + VFOAfreq;
            }

            // Substring(0,11) also cuts off any decimal part left by a non-integer IF. Nothing
            // catches an exception here, so it goes to the caller.
            SendToTS2000("FA" + VFOAfreq.Substring(0,11) + ";");
        
        }

        /// <summary>
        /// This mirrors sendTS2000VFOAfrequency but writes VFO B (FB), which is the TX VFO in the
        /// split setup that initCAT leaves in place.
        /// </summary>
        private void sendTS2000VFOBfrequency(double freq)
        {

            String VFOBfreq = "1296000000";
            double FFREQ = freq;
            double TEMP = Convert.ToDouble(textBox16.Text);
            FFREQ = Math.Abs(FFREQ - TEMP); //get correct IF
            VFOBfreq = FFREQ.ToString();
            print_message(VFOBfreq);

            if (FFREQ < 10000000000 & FFREQ >= 1000000000)
            {
                VFOBfreq = "0" + VFOBfreq;
            }

            if (FFREQ < 1000000000 & FFREQ >= 100000000)
            {
                VFOBfreq = "00" + VFOBfreq;
            }

            if (FFREQ < 100000000 & FFREQ >= 10000000)
            {
                VFOBfreq = "000" + VFOBfreq;
            }

            if (FFREQ < 10000000 & FFREQ >= 1000000)
            {
                VFOBfreq = "0000" + VFOBfreq;
            }

            if (FFREQ < 1000000 & FFREQ >= 100000)
            {
                VFOBfreq = "00000" + VFOBfreq;
            }

            if (FFREQ < 100000 & FFREQ >= 10000)
            {
                VFOBfreq = "000000" + VFOBfreq;
            }

            if (FFREQ < 10000 & FFREQ >= 1000)
            {
                VFOBfreq = "0000000" + VFOBfreq;
            }

            if (FFREQ < 1000 & FFREQ >= 100)
            {
                VFOBfreq = "00000000" + VFOBfreq;
            }

            if (FFREQ < 100 & FFREQ >= 10)
            {
                VFOBfreq = "000000000" + VFOBfreq;
            }

            if (FFREQ < 10 & FFREQ >= 1)
            {
                VFOBfreq = "0000000000" + VFOBfreq;
            }

            // The eleven-digit rule is the same as for VFO A.
            SendToTS2000("FB" + VFOBfreq.Substring(0,11) + ";");
        
        }

        /// <summary>
        /// When radioButton16 is checked, tracking is stopped and limits and TRK/STOP are locked so
        /// the antenna can be positioned by hand. When it is cleared, tracking is stopped, the
        /// groups are unlocked and radioButton14 is selected again.
        /// </summary>
        private void manual(object sender, EventArgs e)
        {


            if (radioButton16.Checked == true)
            {
                //manual position setting
                //pause SKY and ZERO and Spiral
                STOP.PerformClick();

                //disable LIMITS setting for manual only
                groupBox1.Enabled = false;

                radioButton14.Checked = false;
                radioButton15.Checked = false;

                button35.Enabled = true;

                groupBox7.Enabled = false; //disable TRK/STOP


            }
            else
            {
                //turn off manual AZEL setting - like off all
                STOP.PerformClick();
                groupBox7.Enabled = true; //enable TRK/STOP
                groupBox1.Enabled = true;

                radioButton14.Checked = true;
                // For EME_FUN controllers, button35 is used only in manual mode.
                if (CONTROLLER == "EME_FUN" || CONTROLLER == "EME_FUN_PWM") { button35.Enabled = false; }
            }
          
        }

        private void button95_Click(object sender, EventArgs e)
        {
            connect_to_GPS();
        }
    }
    }
