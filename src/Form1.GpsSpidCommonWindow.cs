using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.IO;
using NAudio.Wave;
namespace demo_form {
public partial class Form1 : Form {
		private void connect_to_GPS()
        {
			try
			{
                // The log file is opened again on every connect attempt. If the open fails, the
                // following Write calls throw.
                gpsfile=new System.IO.StreamWriter("GPS_log.txt");
            }
			catch(Exception)
			{
			}
            print_message("Trying GPS port  "+comboBox19.Text);
            gpsfile.Write("Trying to open GPS port \r\n");
            if (!portGPS.IsOpen)
            {
                portGPS.BaudRate = gpsport_baudrate;
                portGPS.DataBits = 8;
                portGPS.StopBits = StopBits.One;
                portGPS.Parity = Parity.None;
                portGPS.PortName = comboBox19.Text;
                portGPS.ReadTimeout = 500;
                portGPS.WriteTimeout = 500;
                portGPS.Handshake = Handshake.None;
                try
                {
                    portGPS.Open();
                    timer9.Enabled = true;
                    // Data that was already buffered when the port opened is discarded, so the
                    // first timer read starts on fresh sentences.
                    if (portGPS.IsOpen) portGPS.ReadExisting();
                    print_message("GPS connection Success!");
                }
                catch
				{
                    gpsfile.Write("GPS connection Error \r\n");
                }

            }



        }
        private void button94_Click(object sender, EventArgs e)
        {
            if (portGPS.IsOpen)
            {
                portGPS.ReadExisting();
                portGPS.Close();
                timer9.Enabled = false;
                button96.BackColor = Color.Red;
				gpsfile.Close();
            }
        }

        private void readGPS(object sender, EventArgs e) {
		if(portGPS.IsOpen) {
		try {
			if(portGPS.BytesToRead>0) {
				string sorig="";
				sorig=portGPS.ReadExisting();
				string[] sorigsplit=sorig.Split(new char[]{'\n'});
				foreach (string sreal in sorigsplit)
				{
				
               
                string hhh = System.DateTime.Now.Hour.ToString();
                string mmm = System.DateTime.Now.Minute.ToString();
                string sss = System.DateTime.Now.Second.ToString();

                string hms = hhh + ":" + mmm + ":" + sss + " ";

                if (checkBox23.Checked)
                {
                    listBox3.Items.Insert(0, hms + sreal);
                }

				// Substring(1,5) needs at least six characters, so a shorter fragment, such as the
				// empty piece after a trailing '\n', is passed over.
				if(sreal.Length<6) continue;
				if(sreal.Substring(1,5)=="GPRMC") {
				//$GPRMC,hhmmss.ss,A,llll.ll,a,yyyyy.yy,a,x.x,x.x,ddmmyy,x.x,a*hh
				//0 $GPRMC, identification of the RMC record
				//1 hhmmss.ss, UTC of position fix hour hh, minute mm, second ss.ss
				//2 A, status A=data valid or V=data not valid
				//3 llll.ll, latitude of position llll.ll = 48 degrees 07.038 minutes
				//4 a, latitude hemisphere N or S
				//5 yyyyy.yy, longitude of position, yyyyy.yy = 11 degrees 31.000 minutes
				//6 a, longitude hemisphere E or W
				//7 x.x, Speed over ground in knots
				//8 x.x, Track made good in degrees True
				//9 ddmmyy, UT date dd day, mm month, yy year
				//10 x.x, Magnetic variation in degrees (Easterly var. subtracts from true course)
				//11 a *hh, the checksum data, Mandatory.

				//parse GPRMC string
				string[] sreal_array=sreal.Split(new char[]{','});
				double sns=1;
				double swe=1;
				double lat=0;
				double lon=0;
				if(sreal_array[2]=="A") {
					textBox130.Text=sreal_array[1];
					bool gpstime_valid=true;
					// South and west make the value negative. Any other letter counts as north or
					// east.
					if(sreal_array[4]=="N") {sns=+1;} else {sns=-1;}
					if(sreal_array[6]=="W") {swe=-1;} else {swe=+1;}
					//convert to decimal format
					double a1=Convert.ToDouble(sreal_array[3].Substring(0,2));
					double a2=Convert.ToDouble(sreal_array[5].Substring(0,3));
					double b1=Convert.ToDouble(sreal_array[3].Substring(2,sreal_array[3].Length-2))/60.0;
					double b2=Convert.ToDouble(sreal_array[5].Substring(3,sreal_array[5].Length-3))/60.0;
					lat=sns*(a1+b1);
					lon=swe*(a2+b2);
					textBox131.Text=lat.ToString();
					textBox132.Text=lon.ToString();
					button96.Text=hms+"GPS LOCKED";
					button96.BackColor=Color.Green;
					hhh = System.DateTime.Now.Hour.ToString();
					mmm = System.DateTime.Now.Minute.ToString();
					sss = System.DateTime.Now.Second.ToString();
					hms = hhh + ":" + mmm + ":" + sss + " ";
					// GPSLOCKED makes the log record only the changes between locked and unlocked,
					// not every sentence.
					if (GPSLOCKED==0) {
						GPSLOCKED=1;
						gpsfile.Write("LOCKED "+hms+"\r\n");
					}
				} else { 
					button96.Text=hms+"GPS UNLOCKED";
					button96.BackColor=Color.Red;
					hhh = System.DateTime.Now.Hour.ToString();
					mmm = System.DateTime.Now.Minute.ToString();
					sss = System.DateTime.Now.Second.ToString();
					hms = hhh + ":" + mmm + ":" + sss + " ";
					if (GPSLOCKED==1) {
						GPSLOCKED=0;
						gpsfile.Write("UNLOCKED "+hms+"\r\n");
					}
					}
				}

				if(sreal.Substring(1,5)=="GPGSA") {
				// Character 9 of "$GPGSA,A,x" is the fix mode: 3 means 3D, 2 means 2D and 1 means
				// no fix.
				if (sreal[9]=='3') {
				label148.Text="3D";
				} 
                if (sreal[9]=='2') {
				label148.Text="2D";
				} 

                if (sreal[9]=='1') {
				label148.Text="NO";
				} 
                string[] sreal_array=sreal.Split(new char[]{','});
                // PDOP is the third field from the end. It is shown only when the sentence has at
                // least as many fields as satellites tracked plus 7, and that count comes from the
                // last GPGGA.
                if (sreal_array.Length>=number_of_tracking_satellites+7)
                {
                    label147.Text = "PDOP : "+sreal_array[sreal_array.Length-3];
                }
				}


				if(sreal.Substring(1,5)=="GPGSV") {
				string[] sreal_array=sreal.Split(new char[]{','});
				label145.Text="Visible : "+sreal_array[3];
				}

				if(sreal.Substring(1,5)=="GPGGA") {
				string[] sreal_array=sreal.Split(new char[]{','});
				// The tracking count is stored here so that GPGSA parsing can check its field
				// count.
				number_of_tracking_satellites=System.Convert.ToInt16(sreal_array[7]);
				label146.Text="Tracking : "+sreal_array[7];
				}

				} // foreach line
			}
			} catch(Exception)
			{
			}
			
		} else {
			print_message("GPS port appears closed!");
			button96.Text="GPS PORT ERROR";
			button96.BackColor=Color.Red;
			}
		}

		
		private void read_TS2000_RX_freq()
		{
			try
			{
				// Pending input is cleared before the query, so the bytes counted afterwards
				// belong to the reply.
				portTransceiver.ReadExisting();

				System.Threading.Thread.Sleep(WaitAfterRead);
				SendToTS2000("FA;");

				int n=portTransceiver.BytesToRead;
				print_message("bytes to read "+n.ToString());

				char[] buffer=new char[n];
				portTransceiver.Read(buffer,0,n);
				System.Threading.Thread.Sleep(WaitAfterRead);
				string s1="";
				for (int i2=0;i2<buffer.Length;i2++)
				{
					s1+=buffer[i2].ToString();
				}
				print_message(s1);
				// The reply is expected as "FA" or "FB", then 11 digits of frequency in Hz, then
				// ';'. For example "FA00144300000;" with an offset of 0 shows 144.3.
				if ((s1[0].ToString()=="F") & (s1[1].ToString()=="A") & (s1[buffer.Length-1].ToString()==";") )
				{
					double u=Convert.ToDouble(s1.Substring(2,11));
					double v=Convert.ToDouble(textBox16.Text);
					// The offset box is added in Hz before the value is converted to MHz.
					u+=v;
					u/=1000000;
					textBox65.Text=u.ToString();

				}
			}
			catch
			{
				print_message("Read TX VFO expection");
			}
		}

        private void read_TS2000_TX_freq()
		{
			try
			{
				portTransceiver.ReadExisting();

				System.Threading.Thread.Sleep(WaitAfterRead);
				SendToTS2000("FB;");

				int n=portTransceiver.BytesToRead;
				print_message("bytes to read "+n.ToString());

				char[] buffer=new char[n];
				portTransceiver.Read(buffer,0,n);
				System.Threading.Thread.Sleep(WaitAfterRead);
				string s1="";
				for (int i2=0;i2<buffer.Length;i2++)
				{
					s1+=buffer[i2].ToString();
				}
				print_message(s1);
				if ((s1[0].ToString()=="F") & (s1[1].ToString()=="B") & (s1[buffer.Length-1].ToString()==";") )
				{
					double u=Convert.ToDouble(s1.Substring(2,11));
					double v=Convert.ToDouble(textBox16.Text);
					u+=v;
					u/=1000000;
					textBox93.Text=u.ToString();

				}
			}
			catch
			{
				print_message("Read TX VFO exception");
			}
		}
        private void set_transceiver(object sender, EventArgs e) {
        TRANSCEIVER = comboBox20.SelectedItem.ToString();
        print_message("Radio Selected :" + TRANSCEIVER);
        }
		private void set_spid(double az_degree,double el_degree)
		{
			try
			{
				double v=System.Convert.ToDouble(textBox99.Text);
				int step=2;
				// The resolution box holds degrees per step, and it maps to steps per degree: 0.1
				// gives 10, 0.5 gives 2, 1.0 gives 1. Any other value keeps the default of 2.
				if (v==0.1) {step=10;}
				if (v==0.5)  {step=2;}
				if (v==1.0)  {step=1;}

                // Steps are (degrees + 360) times the steps-per-degree, so negative angles down to
                // -360 stay non-negative. For example az -5 at step 2 gives 710.
                double az_steps = System.Math.Round((az_degree + 360) * step, 0);
                double el_steps = System.Math.Round((el_degree + 360) * step, 0);
                if (az_steps > 9999) { print_message(">9999"); }
                if (el_steps > 9999) { print_message(">9999"); }

                double az_digit_1 = System.Math.Floor(az_steps / 1000);
                double az_digit_2 = System.Math.Floor((az_steps - az_digit_1 * 1000) / 100);
                double az_digit_3 = System.Math.Floor((az_steps - az_digit_1 * 1000 - az_digit_2 * 100) / 10);
                double az_digit_4 = (az_steps - az_digit_1 * 1000 - az_digit_2 * 100 - az_digit_3 * 10);

                // The position is sent as four ASCII digits, each '0' plus the digit, for example
                // azimuth 10 at step 2 gives 740 steps and the text "0740". Steps above 9999 only
                // log a message and would not fit the four digits.
                double el_digit_1 = System.Math.Floor(el_steps / 1000);
                double el_digit_2 = System.Math.Floor((el_steps - el_digit_1 * 1000) / 100);
                double el_digit_3 = System.Math.Floor((el_steps - el_digit_1 * 1000 - el_digit_2 * 100) / 10);
                double el_digit_4 = (el_steps - el_digit_1 * 1000 - el_digit_2 * 100 - el_digit_3 * 10);

                char byte_00 = 'W';

                char byte_01;
                char byte_02;
                char byte_03;
                char byte_04;


                byte_01 = ((char)(48 + az_digit_1));
                byte_02 = ((char)(48 + az_digit_2));
                byte_03 = ((char)(48 + az_digit_3));
                byte_04 = ((char)(48 + az_digit_4));

                char byte_07;
                char byte_08;
                char byte_09;
                char byte_10;

                byte_07 = ((char)(48 + el_digit_1));
                byte_08 = ((char)(48 + el_digit_2));
                byte_09 = ((char)(48 + el_digit_3));
                byte_10 = ((char)(48 + el_digit_4));

                // The steps-per-degree value goes as a raw character code, not as an ASCII digit,
                // in both the azimuth and elevation slots.
                char byte_05;
                byte_05 = ((char)(step));
                char byte_06;
                byte_06 = ((char)(step));

                char byte_11 = '/';

                char byte_12 = ' ';

                string s = byte_00.ToString() +
                        byte_01.ToString() +
                        byte_02.ToString() +
                        byte_03.ToString() +
                        byte_04.ToString() +
                        byte_05.ToString() +

                        byte_07.ToString() +
                        byte_08.ToString() +
                        byte_09.ToString() +
                        byte_10.ToString() +
                        byte_06.ToString() +
                        byte_11.ToString() +
                        byte_12.ToString();

                SendData("Text", s);
            }
            catch
            {
                print_message("SPID position not sent: check the SPID step box");
            }
        }
        private void button73_Click(object sender, EventArgs e)
        {
            if (CONTROLLER == "SPID_BIG_RAS")
            {
                readSPID();
            }
        }
        private void readSPID() {
			try {
			
				char byte_00 ='W';
				char byte_01 ='0';
				char byte_02 ='0';
				char byte_03 ='0';
				char byte_04 ='0';
				char byte_07 ='0';
				char byte_08 ='0';
				char byte_09 ='0';
				char byte_10 ='0';
				char byte_05 = (char)(1);
				char byte_06 = (char)(1);
                // Command byte 31 asks for the position. stopSPID uses 15 in the same frame, with
                // all digits '0' and the steps bytes set to 1.
                char byte_11 = (char)(31);
				char byte_12 =' ';
				string s_read_position=byte_00.ToString()+
					byte_01.ToString()+
					byte_02.ToString()+
					byte_03.ToString()+
					byte_04.ToString()+
					byte_05.ToString()+
					byte_07.ToString()+
					byte_08.ToString()+
					byte_09.ToString()+
					byte_10.ToString()+
					byte_06.ToString()+
					byte_11.ToString()+
					byte_12.ToString();
				SendData("Text",s_read_position);
			    System.Threading.Thread.Sleep(700);
				int n = port.BytesToRead;
					// A reply is used only when exactly 12 bytes are waiting. Otherwise stale
					// input is dropped and the request is sent once more before giving up.
					if (n !=12) {
						port.ReadExisting();
				SendData("Text",s_read_position);
			    System.Threading.Thread.Sleep(700);
				n = port.BytesToRead;
					}
				if (n==12) {
				char[] buffer = new char[n];
				port.Read(buffer,0,n);
				System.Threading.Thread.Sleep(100);
					string s1="";
					for (int i1=0;i1<buffer.Length;i1++) {
					s1+=buffer[i1].ToString();
				}
				int step = 2;
				// buffer[5] is the azimuth resolution byte. 1, 2 and 5 map back to 1.0, 0.5 and
				// 0.1 degrees, and the box is only written back outside a sky scan.
				if (buffer[0]=='W') {
				if (buffer[5]==1) {
				step=1;
				if (SKYSCAN==0) {
				textBox99.Text="1.0";
				}
				}
				if (buffer[5]==2) {
				step=2;
				if (SKYSCAN==0) {
				textBox99.Text="0.5";
				}
				}
				if (buffer[5]==5) {
				step=10;
				if (SKYSCAN==0) {
				textBox99.Text="0.1";
				}
				}
				double az_ls_dec=0;
				double el_ls_dec=0;
				if ((buffer[4]==5) && (buffer[5]==2)) {az_ls_dec=0.5;}
				if ((buffer[9]==5) && (buffer[10]==2)) {el_ls_dec=0.5;}
				// Reply digits are raw values 0 to 9, not ASCII, so no 48 is subtracted. For
				// example bytes 3,7,0,5 give 370.5 - 360 = 10.5 degrees.
				double az=buffer[1]*100+buffer[2]*10+buffer[3]+buffer[4]*0.1-360.0;
				double el=buffer[6]*100+buffer[7]*10+buffer[8]+buffer[9]*0.1-360.0;
				az-=az_offset;
                el-=el_offset;
				// During a sky scan the reading goes only into the sweep fields, so the display
				// boxes are left as they were.
				if (SKYSCAN==0) {
				textBox10.Text=az.ToString();
				textBox8.Text=az.ToString();
				textBox11.Text=el.ToString();
				textBox9.Text=el.ToString();
                } else
                {
                    azskysweep_read=az;
                    elskysweep_read=el;
                }
                double az_accuracy=this.az_accuracy1;
                double el_accuracy = this.el_accuracy1;
                double user_az = 0;
                double user_el = 0;

				if (GOTO_or_AUTO=="GOTO")
				{
				user_az=az_deg_goto_target;
				user_el=el_deg_goto_target;
				}
				if (GOTO_or_AUTO=="AUTO")
				{
				user_az=az_deg_auto_target;
				user_el=el_deg_auto_target;
				// In AUTO mode, reaching the target within the accuracy window on both axes turns
				// off the position-polling timer. GOTO mode does the same below.
				if ((Math.Abs(az-user_az)<=az_accuracy) && (Math.Abs(el-user_el)<=el_accuracy))
					{
						timer3.Enabled=false;
						print_message("Arrived at AUTO target,read_position timer disabled");
					}
				}

				if (GOTO_or_AUTO=="GOTO")
				{
					if ((Math.Abs(az-user_az)<=az_accuracy) && (Math.Abs(el-user_el)<=el_accuracy))
					{
						timer3.Enabled=false;
						print_message("Arrived at GO-TO target,read_position timer disabled");
					}
				}

				} // end if buffer[0]='W'
			} // end if n==12

			} catch {
				}
			
		}

		private void stopSPID() {
			try {
			
				char byte_00 ='W';
				char byte_01 ='0';
				char byte_02 ='0';
				char byte_03 ='0';
				char byte_04 ='0';
				char byte_07 ='0';
				char byte_08 ='0';
				char byte_09 ='0';
				char byte_10 ='0';
				char byte_05 = (char)(1);
				char byte_06 = (char)(1);
				char byte_11 = (char)(15);
				char byte_12 =' ';
				string s_stop=byte_00.ToString()+
					byte_01.ToString()+
					byte_02.ToString()+
					byte_03.ToString()+
					byte_04.ToString()+
					byte_05.ToString()+
					byte_07.ToString()+
					byte_08.ToString()+
					byte_09.ToString()+
					byte_10.ToString()+
					byte_06.ToString()+
					byte_11.ToString()+
					byte_12.ToString();
				// Input is flushed first, so that BytesToRead counts only the reply to this
				// command.
				port.ReadExisting();
				System.Threading.Thread.Sleep(100);
				SendData("Text",s_stop);
				int n = port.BytesToRead;
				
				print_message("Controller bytes to read "+n.ToString());

				char[] buffer = new char[n];
				port.Read(buffer,0,n);
				System.Threading.Thread.Sleep(100);
				string s1="";
				for (int i1=0;i1<buffer.Length;i1++) {
					s1+=buffer[i1].ToString();
				}
				int step = 2;
				if (buffer[0]=='W') {
				if (buffer[5]==1) {
				step=1;
				textBox99.Text="1.0";
				}
				if (buffer[5]==2) {
				step=2;
				textBox99.Text="0.5";
				}
				if (buffer[5]==5) {
				step=10;
				textBox99.Text="0.1";
				}
				double az_ls_dec=0;
				double el_ls_dec=0;
				if ((buffer[4]==5) && (buffer[5]==2)) {az_ls_dec=0.5;}
				if ((buffer[9]==5) && (buffer[10]==2)) {el_ls_dec=0.5;}
				// This reading adds the half-degree flag instead of the tenth digit, and the
				// result is not shown or stored.
				double az=buffer[1]*100+buffer[2]*10+buffer[3]-360.0+az_ls_dec;
				double el=buffer[6]*100+buffer[7]*10+buffer[8]-360.0+el_ls_dec;

				} // end if buffer[0]='W'

			} catch {
				}
			
		}
        public System.Threading.Thread forThread1()
        {
            System.Threading.Thread common_window_thread = new Thread(for_thread);
            return common_window_thread;
        }
        private void for_thread()
        {
            
			System.IO.StreamWriter sw1=new System.IO.StreamWriter("common_window.txt");
			int passno=0;
			MyApplication.MaidenheadLocator.LatLong latlon_a=new MyApplication.MaidenheadLocator.LatLong();
            MyApplication.MaidenheadLocator.LatLong latlon_b = new MyApplication.MaidenheadLocator.LatLong();

			// This runs on a worker thread, so the UI thread reads the boxes for it.
			string loca=(string)Invoke(new Func<string>(() => textBox58.Text.Trim()));
			string locb=(string)Invoke(new Func<string>(() => textBox101.Text.Trim()));
			// A 4-character locator is padded with "AA" to six characters. Any other length leaves
			// that station at the default LatLong.
			if (loca.Length==4)
			{loca+="AA";}
			if (loca.Length==6) {latlon_a=MyApplication.MaidenheadLocator.LocatorToLatLong(loca);}

			if (locb.Length==4)
			{locb+="AA";}
			if (locb.Length==6) {latlon_b=MyApplication.MaidenheadLocator.LocatorToLatLong(locb);}

			sw1.WriteLine("LOCATOR A "+loca);
			sw1.WriteLine("LOCATOR B "+locb);


			System.DateTime dt1=dateTimePicker2.Value;
            System.DateTime dt2 = dateTimePicker3.Value;


            sw1.WriteLine("Start Time:" + dt1.ToString());
            sw1.WriteLine("Stop Time:" + dt2.ToString());

			double second_part=dt1.Second;
			double minute_part=dt1.Minute;
			double hour_part=dt1.Hour;
            double day_part = dt1.Day;
            double month_part = dt1.Month;
            double year_part = dt1.Year;

			ISat.ObsLat=latlon_a.Lat;
			ISat.ObsLon=latlon_a.Long;
			ISat.ObsHeight=0;
			double starttime = ISat.DateTimeToJT(dt1.ToOADate());
			double stoptime=ISat.DateTimeToJT(dt2.ToOADate());


			double aos_az=0;
            double lat = 0;
            double lon = 0;
            double range = 0;
            double raa=0;
            double dec=0;
            bool sunlit=false;
            double x=0;
            double aux=0;

			double aos_az2=0;
            double lat2 = 0;
            double lon2 = 0;
            double range2 = 0;
            double raa2=0;
            double dec2=0;
            bool sunlit2=false;
            double x2=0;
            double aux2=0;
            // Spans longer than 30 days are refused, because the scan runs in steps of one or ten
            // seconds.
            if ((stoptime-starttime) > 30) { 
				System.Windows.Forms.MessageBox.Show("TIME PERIOD SHOULD BE LESS THAN 30 DAYS","ATTENTION");
				sw1.Close();
            }
            else
            {
				System.Windows.Forms.MessageBox.Show("COMMON BOUNCE WINDOW WILL BE CALCULATED\r\nPLEASE WAIT A FEW MINUTES AND THE COMMON_WINDOW.TXT FILE WILL OPEN WITH THE RESULTS\r\nPLEASE BE PATIENT ...\r\n");
                bool found_preliminary = false;
			    scan_results="";

				// The time variable is in days, so 1.1574011E-05 is about one second. Moon and sun
				// use about ten seconds because they move slowly.
				double step=(1.1574011E-05);
				string target=(string)Invoke(new Func<string>(() => textBox105.Text));
				if ((target=="MOON") || (target=="SUN")) {step=(0.00011574011);}
                for (double t = starttime; t < stoptime; t = t + step)
                {
					// ISat holds a single observer, so station A's position has to be set again
					// before every station A check, and the same for B.
					ISat.ObsLat=latlon_a.Lat;
					ISat.ObsLon=latlon_a.Long;
                    bool vis = ISat.IsVisible(satname, t, 0.5, ref sunlit, ref aos_az, ref lat, ref range, ref raa, ref dec, ref lon, ref x, ref aux);
                    // Results come in radians. Multiplying by 360/(2*pi) gives degrees.
                    double rad_az = 360.0*lat / (2.0 * Math.PI);
                    double rad_dec = 360.0*lon / (2.0 * Math.PI);
                    double az_aos = Math.Round(360.0*aos_az / (2.0 * Math.PI), 2);
                    double el_aos = Math.Round(360.0*range / (2.0 * Math.PI), 2);

					ISat.ObsLat=latlon_b.Lat;
					ISat.ObsLon=latlon_b.Long;
                    bool vis2 = ISat.IsVisible(satname, t, 0.5, ref sunlit2, ref aos_az2, ref lat2, ref range2, ref raa2, ref dec2, ref lon2, ref x2, ref aux2);
                    double rad_az2 = 360.0*lat2 / (2.0 * Math.PI);
                    double rad_dec2 = 360.0*lon2 / (2.0 * Math.PI);
                    double az_aos2 = Math.Round(360.0*aos_az2 / (2.0 * Math.PI), 2);
                    double el_aos2 = Math.Round(360.0*range2 / (2.0 * Math.PI), 2);
					
					if  (vis && vis2) {
						passno++;

						bool common_window_startfound=true;

						double window_start=t;
						bool pass_end_found=false;

                        // elapsed_secs counts whole seconds since the start, and it
                        // is then split up. For example 3725 s gives 1 h, 2 min and 5 s.
                        double elapsed_secs = Math.Round((t - starttime) * 86400.0, 0);
                        double hours = elapsed_secs / 3600.0;
                        double hours_flo = Math.Floor(hours);
                        double mins = (hours - hours_flo) * 60.0;
                        double mins_flo = Math.Floor(mins);
                        elapsed_secs = Math.Round(elapsed_secs - hours_flo * 3600.0 - mins_flo * 60.0, 0);

                        // calculate UTC date and time at common window start

                        double second_part_new = 0;
                        double mins_part_new = 0;
                        double hours_part_new = 0;
                        double day_part_new = 0;
                        double month_part_new = month_part;
                        double year_part_new = year_part;

						double mins_carry=0;
						// Carries go from seconds to minutes, minutes to hours and hours to days,
						// all added to the start time's fields.
						second_part_new=second_part+elapsed_secs;
						if (second_part_new>=60) {
							mins_carry=Math.Floor(second_part_new/60.0);
							second_part_new-=mins_carry*60;
						} else { mins_carry=0;}

						double hours_carry=0;
						mins_part_new=minute_part+mins_flo+mins_carry;
						if (mins_part_new>=60) {
							hours_carry=Math.Floor(mins_part_new/60.0);
							mins_part_new-=hours_carry*60;
						}
						else { hours_carry=0;}

                        hours_part_new = hour_part + hours_flo + hours_carry;
                        if (hours_part_new >= 24)
                        {
                            day_part_new = Math.Floor(hours_part_new / 24.0);
                            hours_part_new -= day_part_new * 24;
                        }
                        else
                        {
                            day_part_new = 0;

                        }
                        day_part_new=day_part+day_part_new;
                        double days_per_this_month=days_per_month(month_part_new,year_part_new);

                        double month_multi=0;
                        double month_num=month_part_new;
                        // At most one month is carried, so windows that run past two month ends
                        // are not handled.
                        if (day_part_new>days_per_this_month) {month_multi=1;day_part_new -= days_per_this_month;month_num+=month_multi;}
                        double year_num=year_part_new;
                        if (month_num>12) {
                            double months_as_years = Math.Floor(month_num / 12.0);
                            year_num += months_as_years;
                            month_num -= months_as_years*12;
                        }


						if (!found_preliminary) {
						scan_results+="\r\nPASS "+passno.ToString();
						scan_results+="\r\nVisible in "+hours_flo.ToString()+" hours "+mins_flo.ToString()+" mins "+Math.Round(elapsed_secs,0).ToString()+" seconds from Start time";
						found_preliminary=true;}

                        
						scan_results+="\r\n"+satname+"\r\nAOS LOC A AZ: "+az_aos.ToString()+"\r\nAOS LOC B AZ:"+az_aos2.ToString();
						scan_results+="\r\nCOMMON WINDOW STARTS AT: "+hours_part_new.ToString()+":"+mins_part_new.ToString()+":"+second_part_new.ToString()+  " UTC ON "+day_part_new.ToString()+"/"+month_num.ToString()+"/"+year_num.ToString()+"\r\n";

                        // Once both stations see the object, the loop keeps stepping t until
                        // either loses sight, which also moves the outer loop past this window.
                        while ((vis && vis2) && (t < stoptime))

                        {
							ISat.ObsLat=latlon_a.Lat;
							ISat.ObsLon=latlon_a.Long;

							vis = ISat.IsVisible(satname, t, 0.01, ref sunlit, ref aos_az, ref lat, ref range, ref raa, ref dec, ref lon, ref x, ref aux);
                             rad_az = 360.0*lat / (2.0 * Math.PI);
                             rad_dec = 360.0*lon / (2.0 * Math.PI);
                             az_aos = Math.Round(360.0*aos_az / (2.0 * Math.PI), 1);
                             el_aos = Math.Round(360.0*range / (2.0 * Math.PI), 1);

							ISat.ObsLat=latlon_b.Lat;
							ISat.ObsLon=latlon_b.Long;

							vis2 = ISat.IsVisible(satname, t, 0.01, ref sunlit2, ref aos_az2, ref lat2, ref range2, ref raa2, ref dec2, ref lon2, ref x2, ref aux2);
							t = t + step;

						} // while both visible

						if (common_window_startfound && !(vis && vis2)) {
						double d1=t-step;
						// 0.69444066E-3 days is one minute, so duration_mins holds minutes, as the printed
						// text says.
						double duration_mins=(d1-window_start)/0.69444066E-3;
						pass_end_found=true;

							if (duration_mins > 0)
							{
								scan_results += "Pass " + passno.ToString() + " duration " + Math.Round(duration_mins, 1).ToString() + " minutes\r\n\r\n";
							}
						}

						// Resetting the flag lets the next common window print its own PASS
						// header.
						if (pass_end_found) {
						found_preliminary=false;
						}

					}

				}

				Console.WriteLine(scan_results);
				sw1.WriteLine(scan_results);
				sw1.Close();

                try
                {
                    System.Diagnostics.Process.Start("common_window.txt");
                }
                catch
                {
                }
				System.Windows.Forms.MessageBox.Show("COMMON WINDOW CALCULATION DONE");

			} // else time period correct

		}
		private double days_per_month(double month_number,double year)
		{
			double days=31;
			if ((month_number==1) || (month_number==3) || (month_number==5) || (month_number==7) || (month_number==8) ||
				(month_number==10) || (month_number==12)) {
			days=31;
			} else if (month_number==2) {
				// A year counts as a leap year whenever it divides by 4.
				if (((year-Math.Floor(year/4.0)*4.0))==0) {days=29;} else days=28;
			}
			else { days=30;}
			return days;
		}

        private void button36_Click_1(object sender, EventArgs e)
        {


	        // Rotator motion and checkBox1 are stopped before the long scan begins.
	        STOP.PerformClick();
	        checkBox1.Checked=false;
            try
            {
                // The scan runs on its own thread, so the form stays responsive for the minutes it
                // may take.
                System.Threading.Thread scan_thread = new Thread(for_thread);
                scan_thread.Start();
            }
            catch
            {

            }
        }

	private void radioButton14_CheckedChanged(object sender, EventArgs e) {
	    print_message("GO-TO mode");
		    if (radioButton14.Checked==true) {
	MessageBox.Show("NOW ENTERING GO TO MODE, PLEASE WAIT A FEW SECONDS \r\n\r\n \r\nTO RELEASE BRAKE HIT THE\r\n\r\nRED RELEASE STOP BUTTON \r\n\r\n ENTER AZ / EL TARGETS AND HIT\r\n\r\nGO TO BUTTON \r\n\r\nTO STOP MOTION HIT THE STOP BUTTON\r\n","IMPORTANT MESSAGE - GO TO MODE");
				}
			// On every mode change, motion stops and both polling timers stop. STOP is used only
			// when the controller port is open.
			if (port.IsOpen) {STOP.PerformClick();}
		    timer2.Enabled=false;
		    timer3.Enabled=false;
		    	button12.Enabled=false;
		    groupBox10.Enabled=true;
		    groupBox1.Enabled=true;
		    GOTO_or_AUTO="GOTO";
	}

	private void radioButton15_CheckedChanged(object sender, EventArgs e) {
	    print_message("AUTO mode");
		    if (radioButton15.Checked==true) {
	MessageBox.Show("NOW ENTERING AUTO TRACKING MODE, PLEASE WAIT A FEW SECONDS \r\n\r\n \r\nTO RELEASE BRAKE HIT THE\r\n\r\nRED RELEASE STOP BUTTON \r\n\r\nTO START TRACKING  HIT\r\n\r\nAUTOTRACK SELECTED OBJECT NOW\r\n\r\nTO STOP TRACKING HIT THE STOP BUTTON\r\n","IMPORTANT MESSAGE - AUTO TRACKING MODE");
				}
			if (port.IsOpen) {STOP.PerformClick();}
		    timer2.Enabled=false;
		    timer3.Enabled=false;
		    	button12.Enabled=true;
		    groupBox10.Enabled=false;
		    groupBox1.Enabled=false;
		    GOTO_or_AUTO="AUTO";
	}

	private void radioButton16_CheckedChanged(object sender, EventArgs e) {
	    print_message("MANUAL mode");
		    if (radioButton16.Checked==true) {
	MessageBox.Show("NOW ENTERING MANUAL MODE, PLEASE WAIT A FEW SECONDS \r\n\r\n \r\nTO RELEASE BRAKE HIT THE RED BUTTON \r\n\r\n RELEASE STOP \r\n\r\nUSE THE ARROWS ON THE CONTROLLER PANEL TO CHANGE ANTENNA DIRECTION\r\n\r\n","IMPORTANT MESSAGE - MANUAL MODE");
				}
			if (port.IsOpen) {STOP.PerformClick();}
		    timer2.Enabled=false;
		    timer3.Enabled=false;
		    	button12.Enabled=false;
		    groupBox10.Enabled=true;
		    groupBox1.Enabled=false;
	}

        private void button73_Click_1(object sender, EventArgs e)
        {
            double fre = Convert.ToDouble(textBox21.Text);
            fre = fre - 100;
            textBox21.Text = fre.ToString();
            Tune();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            double fre = Convert.ToDouble(textBox21.Text);
            fre = fre + 100;
            textBox21.Text = fre.ToString();
            Tune();
        }

        private void button74_Click_1(object sender, EventArgs e) {
            string s1 = textBox97.Text;
            string s2 = textBox96.Text;
            double az_val = Convert.ToDouble(s1);
            double el_val = Convert.ToDouble(s2);

            // Values are zero-padded to five characters. For example 25 becomes "00025". A value
            // of exactly 0 is sent as typed.
            if ((az_val > 0) && (az_val <= 9)) { s1 = "0000" + az_val.ToString(); }
            if ((az_val > 9) && (az_val <= 99)) { s1 = "000" + az_val.ToString(); }
            if ((az_val > 99) && (az_val <= 999)) { s1 = "00" + az_val.ToString(); }
            if ((az_val > 999) && (az_val <= 4096)) { s1 = "0" + az_val.ToString(); }


            if ((el_val > 0) && (el_val <= 9)) { s2 = "0000" + el_val.ToString(); }
            if ((el_val > 9) && (el_val <= 99)) { s2 = "000" + el_val.ToString(); }
            if ((el_val > 99) && (el_val <= 999)) { s2 = "00" + el_val.ToString(); }
            if ((el_val > 999) && (el_val <= 4096)) { s2 = "0" + el_val.ToString(); }


            // Values are clamped to 0 to 4096, and the box is rewritten to match what is sent.
            if (az_val > 4096) { s1 = "04096"; textBox97.Text = "04096"; }
            if (az_val < 0) { s1 = "00000"; textBox97.Text = "00000"; }
            if (el_val > 4096) { s2 = "04096"; textBox96.Text = "04096"; }
            if (el_val < 0) { s2 = "00000"; textBox96.Text = "00000"; }
            if (port.IsOpen)
            {
                SendData("Text", "t" + s1 + "v" + s2);
                System.Threading.Thread.Sleep(100);
                print_message("t" + s1 + "v" + s2);
             }
        }

        private void button75_Click(object sender, EventArgs e)
        {
            string s1 = textBox100.Text;
            string s2 = textBox98.Text;
            double az_val = Convert.ToDouble(s1);
            double el_val = Convert.ToDouble(s2);

            if ((az_val > 0) && (az_val <= 9)) { s1 = "0000" + az_val.ToString(); }
            if ((az_val > 9) && (az_val <= 99)) { s1 = "000" + az_val.ToString(); }
            if ((az_val > 99) && (az_val <= 999)) { s1 = "00" + az_val.ToString(); }
            if ((az_val > 999) && (az_val <= 4096)) { s1 = "0" + az_val.ToString(); }


            if ((el_val > 0) && (el_val <= 9)) { s2 = "0000" + el_val.ToString(); }
            if ((el_val > 9) && (el_val <= 99)) { s2 = "000" + el_val.ToString(); }
            if ((el_val > 99) && (el_val <= 999)) { s2 = "00" + el_val.ToString(); }
            if ((el_val > 999) && (el_val <= 4096)) { s2 = "0" + el_val.ToString(); }


            if (az_val > 4096) { s1 = "04096"; textBox100.Text = "04096"; }
            if (az_val < 0) { s1 = "00000"; textBox100.Text = "00000"; }
            if (el_val > 4096) { s2 = "04096"; textBox98.Text = "04096"; }
            if (el_val < 0) { s2 = "00000"; textBox98.Text = "00000"; }

            if (port.IsOpen)
            {
                SendData("Text", "r" + s1 + "s" + s2);
                System.Threading.Thread.Sleep(100);
                print_message("r" + s1 + "s" + s2);
            }
        }

        private void button76_Click(object sender, EventArgs e)
        {
            string s1 = textBox104.Text;
            string s2 = textBox103.Text;
            double az_ant_pulse = Convert.ToDouble(s1);
            double el_ant_pulse = Convert.ToDouble(s2);

            // Pulse counts are clamped to 0 to 99999 and zero-padded to five characters.
            if (az_ant_pulse > 99999) az_ant_pulse = 99999;
            if (el_ant_pulse > 99999) el_ant_pulse = 99999;
            if (az_ant_pulse < 0) az_ant_pulse = 0;
            if (el_ant_pulse < 0) el_ant_pulse = 0;

            string s11 = "00002"; 
            string s22 = "00002";

            if ((az_ant_pulse >= 0) && (az_ant_pulse <= 9)) { s11 = "0000" + az_ant_pulse.ToString(); }
            if ((az_ant_pulse > 9) && (az_ant_pulse <= 99)) { s11 = "000" + az_ant_pulse.ToString(); }
            if ((az_ant_pulse > 99) && (az_ant_pulse <= 999)) { s11 = "00" + az_ant_pulse.ToString(); }
            if ((az_ant_pulse > 999) && (az_ant_pulse <= 9999)) { s11 = "0" + az_ant_pulse.ToString(); }
            if (az_ant_pulse > 9999) { s11 = az_ant_pulse.ToString(); }


            if ((el_ant_pulse >= 0) && (el_ant_pulse <= 9)) { s22 = "0000" + el_ant_pulse.ToString(); }
            if ((el_ant_pulse > 9) && (el_ant_pulse <= 99)) { s22 = "000" + el_ant_pulse.ToString(); }
            if ((el_ant_pulse > 99) && (el_ant_pulse <= 999)) { s22 = "00" + el_ant_pulse.ToString(); }
            if ((el_ant_pulse > 999) && (el_ant_pulse <= 9999)) { s22 = "0" + el_ant_pulse.ToString(); }
            if (el_ant_pulse > 9999) { s22 = el_ant_pulse.ToString(); }


            if (port.IsOpen)
            {
                SendData("Text", "z" + s11 + "a" + s22);
                System.Threading.Thread.Sleep(100);
                print_message("z" + s11 + "a" + s22);
            }
        }
        /// <summary>
        /// Sends the values from all four panels in turn. Each one sends only if the port is open.
        /// </summary>
        private void init_EME_FUN_PWM() {
        button74.PerformClick();
        button75.PerformClick();
        button76.PerformClick();
        button102.PerformClick();
        }



    }




}
