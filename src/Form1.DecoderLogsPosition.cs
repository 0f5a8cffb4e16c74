using System;
using System.Text;

namespace demo_form
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void read_map65_log(object sender, EventArgs e){
			try{
				// The decoder log is copied to a local file and only the copy is read, so the
				// decoder can keep writing to its own file while this runs.
				string spectra_file=textBox32.Text;
				string desttarg="livecq1.txt";
				System.IO.File.Copy(spectra_file,desttarg,true);

				string filename="livecq1.txt";

				System.IO.StreamReader copy_reader= new System.IO.StreamReader(filename);
				string contents=copy_reader.ReadToEnd();
				copy_reader.Close();
				// The whole file is compared with the last contents seen, so lines are only listed
				// again after the file has changed.
				if (contents!=map65_file){
					map65_file=contents;
					string[] map_array=(contents.Split('\n'));
					int a=0;
					foreach (string lin in map_array){
						// Runs of whitespace are collapsed to one so the fields can be taken by
						// splitting on single spaces.
						if (lin.Trim()!=""){
							try{
							string clean_line=removespaces(lin);
							if (clean_line.Contains("CQ")){
								string[] templine=(clean_line.Split(' '));
								a=0;
								while (a<templine.Length && templine[a]!="CQ"){a=a+1;}
								
								// Fields are read relative to the "CQ" token. A line too short for
								// a+2, or with no number in front, throws and only that line is
								// skipped.
								if (a<templine.Length && templine[a]=="CQ"){
									textBox70.Text=templine[a+2];
									textBox75.Text=templine[a+2];
									// textBox60 minus the ideal LO, plus the first field in kHz.
									// For example 1296.000 - 1295.900 + 100/1000 gives 0.2, and
									// offset_khz shows it as 200.
									double offset_mhz=Convert.ToDouble(textBox60.Text)-get_current_LOideal()+Convert.ToDouble(templine[0])/1000.0;
									offset_mhz=Math.Round(offset_mhz,6);
									String offset_khz=((offset_mhz*1000).ToString());
									// Entries whose field after "CQ" equals textBox133 are left
									// out of the list.
									if (templine[(1+a)]!=textBox133.Text){
										string entry="";
										entry=offset_khz+" "+templine[1]+" "+templine[a]+" "+templine[a+1]+" "+templine[a+2];
										// New entries go to the top, so the newest appear first.
										listBox2.Items.Insert(0,entry+" "+textBox63.Text+" MAP65");
									}
								}
							
							}
							}catch{
							}
						}
					}
				}
			}
			catch{
			}
		}
	
		
		/// <summary>
		/// Collapses each run of whitespace to its first character. A single leading or trailing
		/// space stays, and an empty string returns empty.
		/// </summary>
		private string removespaces(string value)
		{
		StringBuilder sb = new StringBuilder();
		bool inSpaces = false;
		for (int i = 0; i < value.Length; i++)
		{
		if (Char.IsWhiteSpace(value[i]))
		{
		if (inSpaces)
		{
		continue;
		}
		inSpaces = true;
		}
		else
		{
		inSpaces = false;
		}
		sb.Append(value[i]);
		}
		return sb.ToString();
		}
		
		/// <summary>
		/// Same pattern as read_map65_log, but for the WSJT-X log, which is copied to ALL1.txt before
		/// it is parsed.
		/// </summary>
		private void read_wsjtx_log(object sender,EventArgs e){
			try{
				string spectra_file=textBox33.Text;
				System.IO.StreamReader sr= new System.IO.StreamReader(spectra_file);
				string reader=sr.ReadToEnd();
				sr.Close();

				string desttarg="ALL1.txt";
				System.IO.File.Copy(spectra_file,desttarg,true);

				string filename="ALL1.txt";

				System.IO.StreamReader copy_reader= new System.IO.StreamReader(filename);
				string contents=copy_reader.ReadToEnd();
				copy_reader.Close();
				if (contents!=wsjt_file){
					wsjt_file=contents;
					string[] map_array=(contents.Split('\n'));
					foreach (string line in map_array){
						string lin=removespaces(line);
						
						int a=0;
						// Only lines that contain the rounded ideal LO value, "Rx", "CQ" and a
						// JT65 or Q65 mode are taken.
						string atfreq=Math.Round(get_current_LOideal(),0).ToString();
						if (lin.Trim()!=""){
							try{
							if (lin.Contains("CQ")&& lin.Contains("Rx") && lin.Contains(atfreq) && (lin.Contains("JT65") || lin.Contains("Q65"))){
								string[] templine=(lin.Split(' '));
								a=0;
								// This loop has no length check. A line that only contains "CQ"
								// inside a word runs past the end, or one that starts with "CQ"
								// has no templine[a-1], and throws; only that line is skipped.
								while (templine[a]!="CQ"){a=a+1;}
								
								if (templine[a]=="CQ"){
									textBox70.Text=templine[a+2];
									double absfreq=Convert.ToDouble(templine[1]);
									// The offset in kHz is the absolute frequency from field 1 minus the
									// ideal LO, times 1000, rounded to a whole number.
									double diff=Math.Round((absfreq-get_current_LOideal())*1000,0);
									string difz=diff.ToString();
									string delta=difz+" "+templine[a-1]+" "+templine[a]+" "+templine[a+1]+" "+templine[a+2];
									listBox2.Items.Insert(0,delta+" "+textBox63.Text+" WSJTX");
								}

							}
							}catch{
							}
						}
					}
				}
			}
			catch{
			}
		}
		
		/// <summary>
		/// When radioButton17 is checked, manual buttons are disabled and the fields are set to
		/// 13400 and 5400. Unchecking restores 200 and 10, but button10 and button18 are not
		/// re-enabled.
		/// </summary>
		private void pulses_mode_changed(object sender, EventArgs e){
			if (radioButton17.Checked){
				button20.Enabled=false;
				button21.Enabled=false;
				button22.Enabled=false;
				button23.Enabled=false;
				button24.Enabled=false;
				button25.Enabled=false;
				button45.Enabled=false;
				button44.Enabled=false;
				button5.Enabled=false;
				textBox17.Text="13400";
				textBox19.Text="5400";
				button10.Enabled=false;
				button18.Enabled=false;
			}
			if (!radioButton17.Checked){
				button20.Enabled=true;
				button21.Enabled=true;
				button22.Enabled=true;
				button23.Enabled=true;
				button24.Enabled=true;
				button25.Enabled=true;
				button45.Enabled=true;
				button44.Enabled=true;
				button5.Enabled=true;
				textBox17.Text="200";
				textBox19.Text="10";
			}
				
			}
		
		private void preset1_label_changed(object sender, EventArgs e){
			button20.Text=textBox111.Text;
			}
		private void preset2_label_changed(object sender, EventArgs e){
			button21.Text=textBox110.Text;
		}
		private void preset3_label_changed(object sender, EventArgs e){
			button22.Text=textBox109.Text;
		}
		private void preset4_label_changed(object sender, EventArgs e){
			button25.Text=textBox108.Text;
		}
		private void preset5_label_changed(object sender, EventArgs e){
			button24.Text=textBox107.Text;
		}
		private void preset6_label_changed(object sender, EventArgs e){
			button23.Text=textBox106.Text;
		}
		
		/// <summary>
		/// In real time the picker and mytime follow the UTC clock, and the object is worked out
		/// again every tick, except while the latitude or longitude box holds no number.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e){
			if (checkBox1.Checked){
				dateTimePicker1.Value=DateTime.UtcNow;
				mytime=dateTimePicker1.Value;
				try{obj_position();}catch(FormatException){}
			}
		}
		
		/// <summary>
		/// Works out the home station position first, then the DX locator, and leaves the ISat
		/// observer set to the DX position afterwards (to home for the sun). The Doppler is the
		/// home station's.
		/// </summary>
		private void obj_position(){
	    double mjd1,alpha=0,delta=0,alpha1=0,delta1=0,r=0,phase=0,latt=0,lonn=0;
	    double elevation=0;double azimuth=0;
	    bool visible=false;
	    ISat.ObsLat = Convert.ToDouble(textBox28.Text.Trim());
	    ISat.ObsLon = Convert.ToDouble(textBox29.Text.Trim());
	    ISat.ObsHeight=0;
	    // The OLE Automation date from mytime is converted to the time scale ISat expects.
	    mjd1=ISat.DateTimeToJT(mytime.ToOADate());
	    
		ISat.IsVisible(satname, mjd1, 1.0 / 100  , ref visible, ref alpha, ref delta, ref alpha1, ref delta1, ref r,ref latt, ref lonn, ref phase);

		
		label_range.Text="Distance "+ r.ToString("0.000")+" Km";
		double px=0;double py=0; double pz=0; double vx=0; double vy=0; double vz=0;
		ISat.SatState(ref px,ref py, ref pz,ref vx, ref vy, ref vz);
		
    	if (checkBox12.Checked){textBox4.Text=textBox72.Text;}
		MyApplication.MaidenheadLocator.LatLong latlon1; latlon1=new MyApplication.MaidenheadLocator.LatLong();
		
		
		string tempgstr=textBox4.Text.Trim();
		double r2=r;
		double alpha2=0;double delta2=0;double alpha21=0;double delta21=0;double latt2=0;
		// A 4-character locator is padded with "AA" so that LocatorToLatLong always gets 6
		// characters. Any other length leaves azimuth and elevation at 0.
		if (tempgstr.Length==4){tempgstr=tempgstr+"AA";}
	 	if (tempgstr.Length==6){
	    try{
	    ISat.ObsHeight=0;
	    double mjd=ISat.DateTimeToJT(mytime.ToOADate());
	    
	    
	    latlon1=MyApplication.MaidenheadLocator.LocatorToLatLong(tempgstr);
	    ISat.ObsLat = latlon1.Lat;
	    ISat.ObsLon = latlon1.Long;
	   
		// The DX range rate goes to latt2, so latt keeps the home one for calculate_doppler.
		ISat.IsVisible(satname, mjd, 1.0 / 100  , ref visible, ref alpha2, ref delta2, ref alpha21, ref delta21, ref r2,ref latt2, ref lonn, ref phase);
		
		// Radians to degrees.
		azimuth=alpha2*(360/(2*Math.PI));
		elevation=delta2*(360/(2*Math.PI));
	    }catch{
	    	print_message("some error");
	    }
		}
	 	double difrot;double tempti=latt;double tempti1=0;double tempti2=0;double tempti3=0;double tempti4=0;bool dummy_vis=false;double temptia=0;double temptimin=0;double temptiel=0;double temptir=0;
	 	if (satname=="SUN"){
	 		// 0.0069444999 days is 600 s. The change in the home range over that interval,
	 		// divided by 600, gives the range rate in km/s.
	 		difrot=0.006944499909877777;
	 		ISat.ObsLat = Convert.ToDouble(textBox28.Text.Trim());
	 		ISat.ObsLon = Convert.ToDouble(textBox29.Text.Trim());
	    	ISat.IsVisible(satname, mjd1-difrot, 1.0 / 100  , ref dummy_vis, ref tempti1, ref tempti2, ref temptia, ref temptimin,ref temptir, ref temptiel,ref tempti3, ref tempti4);
	    	tempti=(((r-temptir)));
	    	
	    	tempti=tempti/(600.0);
	 	}
	 	// For the moon, the DX values from moon2_top replace the ISat result.
	 	if (satname=="MOON"){
	 		double[] test=new double[12];
           	test=moon2_top();
           	tempti=test[10];
           	azimuth=test[0];
           	elevation=test[1];
           }
	 	calculate_doppler(tempti);
		// r in km divided by c in km/s, times 1000, gives one-way delay in ms. At 384400 km this
		// is about 1282 ms. textBox50 shows 1.28 s and textBox51 the 2.56 s echo delay.
		double delay_ms=(1000.0*r)/(299792.458);
		double delay_s=(delay_ms)/1000.0;
		double echo_delay_s=(2*delay_ms)/1000.0;
		
		textBox50.Text=delay_s.ToString("0.00");
		textBox51.Text=echo_delay_s.ToString("0.00");
		
		textBox46.Text=System.Convert.ToString(Math.Round(azimuth,2));
		textBox56.Text=System.Convert.ToString(Math.Round((elevation),2));
		}
		
		/// <summary>
		/// Same calculation for a given longitude and latitude. Returns [range rate or Doppler
		/// term, one-way delay in ms] and fills the DX azimuth and elevation boxes.
		/// </summary>
		private double[] obj_position_long_lat(double longi, double lati){
		double[] result=new double[2];
	    double mjd1,alpha2=0,delta2=0,alpha21=0,delta21=0,r2=0,phase=0,latt=0,lonn=0;
	    
	    double elevation=0;double azimuth=0;
	    bool visible=false;
	    ISat.ObsLat = lati;
	    ISat.ObsLon = longi;
	    ISat.ObsHeight=0;
	    mjd1=ISat.DateTimeToJT(mytime.ToOADate());
	    
		ISat.IsVisible(satname, mjd1, 1.0 / 100  , ref visible, ref alpha2, ref delta2, ref alpha21, ref delta21, ref r2,ref latt, ref lonn, ref phase);
		
		
		azimuth=alpha2*(360/(2*Math.PI));
		elevation=delta2*(360/(2*Math.PI));
		azimuth=Math.Round(azimuth,2);
		elevation=Math.Round(elevation,2);
		
		double difrot;double tempti=latt;double tempti1=0;double tempti2=0;double tempti3=0;double tempti4=0;bool dummy_vis=false;double temptia=0;double temptimin=0;double temptiel=0;double temptir=0;
	 	if (satname=="SUN"){
	 		difrot=0.006944499909877777;
	    	ISat.IsVisible(satname, mjd1-difrot, 1.0 / 100  , ref dummy_vis, ref tempti1, ref tempti2, ref temptia, ref temptimin,ref temptir, ref temptiel,ref tempti3, ref tempti4);
	    	tempti=(((r2-temptir)));
	    	tempti=tempti/(600.0);
	 	}
	 	double[] moon2_top_obj=new double[12];
	 	if (satname=="MOON"){
	 		moon2_top_obj=new double[12];
	 		moon2_top_obj=moon2_top();
	 		// Index 11 is the DX Doppler term, and indices 2 and 3 are the DX values from the
	 		// second MoonDop call. See the layout in moon2_top.
	 		tempti=moon2_top_obj[11];
	 		azimuth=moon2_top_obj[2];
	 		elevation=moon2_top_obj[3];
	 	}
	 	
		double delay_ms=(1000.0*r2)/(299792.458);
		result[0]=tempti;
		result[1]=delay_ms;
		
		label76.Text="DX AZIMUTH";
		label78.Text="DX ELEVATION";
		textBox128.Text=Math.Round(azimuth,2).ToString();
		textBox129.Text=Math.Round(elevation,2).ToString();

		return result;
		}	
		/// <summary>
		/// Output layout: 0 and 1 are home values, 2 and 3 are DX values, 4 is home Doppler, 5 is
		/// home echo Doppler (2×), 6 is DX Doppler, 7 is the sum of home and DX Doppler, 8 is
		/// home MoonDop[10], 9 is DX MoonDop[10], 10 is home MoonDop[8], and 11 is DX MoonDop[8].
		/// </summary>
		private double[] moon2_top(){
		double[] cp=new double[9];
        double[] cp1=new double[12];
        
        // The date and time are read from the picker and treated as UT below, so the picker
        // must hold UT.
        DateTime dtt = dateTimePicker1.Value; // local time
        
       	double second; second=dtt.Second;
		double minutes; minutes=dtt.Minute;
		double hour; hour=dtt.Hour;
		int day; day=dtt.Day;
		int month;month=dtt.Month;
		int year;year=dtt.Year;
		
		double lon; lon=Convert.ToDouble(textBox29.Text.Trim());
		double lat; lat=Convert.ToDouble(textBox28.Text.Trim());
        
		double UT=hour+(minutes/60.0+second/3600.0);
        
        double freq; freq=get_current_freq();

		cp1=MoonDop(year,month,day,UT,lon,lat);
		
		double home_rdot=cp1[8];double home_range=cp1[10];double home_az=cp1[4];double home_el=cp1[5];
		
		MyApplication.MaidenheadLocator.LatLong latlon1; latlon1=new MyApplication.MaidenheadLocator.LatLong();
		string tempgstr=textBox70.Text.Trim();
		
		// If the DX locator is invalid, latlon1 stays at its default and the DX result is computed
		// for that default point.
		if (tempgstr.Length==4){tempgstr=tempgstr+"AA";}
	 	if (tempgstr.Length==6){
	    try{
	    latlon1=MyApplication.MaidenheadLocator.LocatorToLatLong(tempgstr);
        
	    }catch{
	    }
		}
        double dx_lat=latlon1.Lat; double dx_lon=latlon1.Long;
		
        cp=MoonDop(year,month,day,UT,dx_lon,dx_lat);
        double dx_rdot=cp[8];double dx_range=cp[10];double dx_az=cp[4];double dx_el=cp[5];
		
        // Doppler = -range rate × f / c, with c in km/s. For example a range rate of 0.5 km/s at
        // 1296 MHz gives about -2161 Hz. An approaching target has a negative range rate and gives
        // a positive shift.
        double dopp_current_0=(-(home_rdot)*freq )/(299792.458);//inbound
        double dopp_current_e=(-(dx_rdot)*freq )/(299792.458);//inbound
        
        double downlink_doppler_hail=(2*dopp_current_0);
        double dualdown_doppler_hail=(dopp_current_e)+(dopp_current_0);
        
        cp1=new double[12];
        cp1[0]=home_az;cp1[1]=home_el;cp1[2]=dx_az;cp1[3]=dx_el;cp1[4]=dopp_current_0;cp1[5]=downlink_doppler_hail;
        cp1[6]=dopp_current_e;cp1[7]=dualdown_doppler_hail;cp1[8]=home_range;cp1[9]=dx_range;cp1[10]=home_rdot;cp1[11]=dx_rdot;
        
        return cp1;
		}
		
		double get_current_freq(){
		// Unknown band text falls back to 1296 MHz.
		double freq=1296000000.0;
		if (textBox83.Text=="23cm"){freq=1296000000.0;}
		if (textBox83.Text=="2m"){freq=144000000.0;}
		if (textBox83.Text=="70cm"){freq=432000000.0;}
		if (textBox83.Text=="3cm"){freq=10368000000.0;}
		return freq;
		}
	

		/// <summary>
		/// Cartesian to spherical. Alpha is folded into [0, 2π). A zero vector divides by zero in
		/// Asin.
		/// </summary>
		double[] fromxyz(double[] vec){
		double[] out1=new double[6];
		double pi2=6.283185307;
		double r=Math.Sqrt(vec[0]*vec[0]+vec[1]*vec[1]+vec[2]*vec[2]);
		double alpha=Math.Atan2(vec[1],vec[0]);
		if (alpha < 0) alpha=alpha+pi2;
		double delta=Math.Asin(vec[2]/r);
		out1[0]=alpha;out1[1]=delta;out1[2]=r;out1[3]=0;out1[4]=0;out1[5]=0;
		return out1;
		}
		
		double[] toxyz(double alpha, double delta, double r){
		double[] out1=new double[6];
		out1[0]=r*Math.Cos(delta)*Math.Cos(alpha);
		out1[1]=r*Math.Cos(delta)*Math.Sin(alpha);
		out1[2]=r*Math.Sin(delta);
		out1[3]=0;out1[4]=0;out1[5]=0;
		return out1;
		}
		
		double[] moon2(double y,double m, double Day, double UT, double lon, double lat){
            double[] cp1=new double[9];
            double[] dd=new double[2];
            dd[0]=0;dd[1]=0;
            
            double twopi=6.28318530700;
            double rad=57.2957795131;
			// Integer day count. Each (int) truncation follows the calendar formula and must stay
			// where it is.
			double ddd=UT/24+(int)(367*y-(int)((7*(y+(int)((m+9)/12)))/4.0)+(int)(275*m/9.0)+Day-730530);
 			//ddd is the number of days since 1999 dec 31 at 00:00 UT
			
			//obliquity of the Earth
			double ecl=23.4393-3.563E-7*ddd;
			
			//Mean longitude of the ascending node of the Moon
			
			double N=125.1228-0.0529538083*ddd;
			// Mean inclination of the Moon's orbit degrees
			double I=5.1454;
			//Mean longitude of the perigee
			double w=(318.0634+0.1643573223*ddd+360000)%360;
			//Mean distance of the Moon from the Earth (Earth radii)
			double a=60.2666;
			// Eccentricity of orbit
			double e=0.0549;
			//Mean anomaly degrees
			double M=(115.3654+13.0649929509*ddd+360000)%360;
			// Starting estimate for Kepler's equation, followed by two Newton steps in the next two
			// lines. With e = 0.0549 this is enough for this accuracy.
			double E=(M + e*rad*Math.Sin(M/rad)*(1+e*Math.Cos(M/rad)));
			E=E-(E - e*rad*Math.Sin(E/rad) - M) / (1-e*Math.Cos(E/rad));
			E=E-(E - e*rad*Math.Sin(E/rad) - M) / (1-e*Math.Cos(E/rad));
			double x=a*(Math.Cos(E/rad)-e);
			double y1=a*(Math.Sqrt(1-e*e)*Math.Sin(E/rad));
			double v=(rad*Math.Atan2(y1,x)+720)%360;
			double r=Math.Sqrt(x*x+y1*y1);
			x=r * ( Math.Cos(N/rad) * Math.Cos((v+w)/rad) - Math.Sin(N/rad) * Math.Sin((v+w)/rad) * Math.Cos(I/rad)); // rectangular
			y1=r * ( Math.Sin(N/rad) * Math.Cos((v+w)/rad) + Math.Cos(N/rad) * Math.Sin((v+w)/rad) * Math.Cos(I/rad));
			double z=r * (Math.Sin((v+w)/rad) * Math.Sin(I/rad));

			// Dividing both arguments of Atan2 by rad does not change the angle.
			double lon1=(rad*Math.Atan2(y1/rad,x/rad)+720)%360;
			double lat1=rad*Math.Atan2(z/rad, Math.Sqrt(x*x+y1*y1)/rad);
			double Ms=(356.047+0.9856002585*ddd+3600000)%360;
			double Ds=282.9404+4.70935E-5*ddd;
			double Mm=(Ds+Ms+720)%360;
			double L=(M+w+N+720)%360;
			double D=(L-Mm+360)%360;
			double F=(L-N+360)%360;
			// Main periodic perturbations in longitude, latitude and distance. The coefficients
			// are in degrees, and distance is in Earth radii.
			lon1=lon1-1.274 * Math.Sin( (M-2*D)/rad)+0.658 * Math.Sin(2*D/rad)-0.186 * Math.Sin(Ms/rad)-0.059 * Math.Sin((2*M-2*D)/rad)-0.057 * Math.Sin((M-2*D+Ms)/rad);
			lon1=lon1+0.053 * Math.Sin((M+2*D)/rad)+0.046 * Math.Sin((2*D-Ms)/rad)+0.041 * Math.Sin((M-Ms)/rad)-0.035 * Math.Sin(D/rad)-0.031 * Math.Sin((M+Ms)/rad)-0.015 * Math.Sin((2*F-2*D)/rad)+0.011 * Math.Sin((M-4*D)/rad);
			lat1=lat1-0.173 * Math.Sin((F-2*D)/rad)-0.055 * Math.Sin((M-F-2*D)/rad)-0.046 * Math.Sin((M+F-2*D)/rad);
			lat1=lat1+0.033 * Math.Sin((F+2*D)/rad)+0.017 * Math.Sin((2*M+F)/rad);
			r=60.36298-3.27746*Math.Cos(M/rad)-0.57994*Math.Cos((M-2*D)/rad)-0.46357*Math.Cos(2*D/rad)-0.08904*Math.Cos(2*M/rad);
			r=r+0.03865 * Math.Cos((2*M-2*D)/rad)-0.03237 * Math.Cos((2*D-Ms)/rad)-0.02688 * Math.Cos((M+2*D)/rad)-0.02358 * Math.Cos((M-2*D+Ms)/rad)-0.0203 * Math.Cos((M-Ms)/rad);
			r=r+0.01719 * Math.Cos(D/rad)+0.01671 * Math.Cos((M+Ms)/rad);

			 // Earth radii to km, using 6378.14 km.
			 double dist2=r*6378.14;
			 
			 // convert to rectangular coordinates
			 x=r * Math.Cos(lon1/rad) * Math.Cos(lat1/rad);
			 y1=r * Math.Sin(lon1/rad) * Math.Cos(lat1/rad);
			 z=r * Math.Sin(lat1/rad);
			// rotate around x axis
			double tx=x;
			double ty=y1 * Math.Cos(ecl/rad) - z* (Math.Sin(ecl/rad));
			double tz=y1 * Math.Sin(ecl/rad) + z* (Math.Cos(ecl/rad));
			// convert into spherical coordinates
			double ecl_long=(rad*Math.Atan2(ty, tx)+360)%360;
			double ecl_lat=rad*Math.Atan2(tz,Math.Sqrt(tx*tx+ty*ty));
			// equatorial horizontal parallax of the moon
			double parallax=rad*Math.Asin(1/r);
			// latitude adjusted for Earth's flattening
			double plat=lat-0.1924*Math.Sin(2*lat/rad);
			double rho=.99833 + .00167 * Math.Cos(2*lat/rad);
			//GMST
			double GMST0=(Mm+180)/15;
			//local sidereal time
			double SIDTIME=(GMST0+UT+lon/15+48)%24;
			// hour angle of the moon
			double HA=15*SIDTIME-ecl_long;//hour angle of the moon in degrees
			double g=rad*Math.Atan(Math.Tan(plat/rad)/Math.Cos(HA/rad));
			double topRA=ecl_long-parallax*rho*Math.Cos(plat/rad)*Math.Sin(HA/rad)/Math.Cos(ecl_lat/rad);
			
			// Topocentric declination. sin(g) near zero makes this unstable close to the celestial
			// pole.
			double topDec=ecl_lat-parallax*rho*Math.Sin(plat/rad)*Math.Sin((g-ecl_lat)/rad)/Math.Sin(g/rad);
			HA=15*SIDTIME -topRA;//hour angle of the moon in degrees
 			if (HA>=180){HA=HA-360; }
 			if (HA<180){HA=HA+360;	}

 			double halfturn=0.5*twopi;
 			double quarterturn=0.5*halfturn;
 			// Hour angle and declination are rotated into the horizon frame using the observer
 			// latitude. The result is in radians, and A2 and B2 are converted to degrees.
 			dd=dcoord(halfturn,quarterturn-lat/rad,0,lat/rad,HA*twopi/360.0,topDec/rad);
 			double A2=dd[0]*rad;double B2=dd[1]*rad;

 			cp1[0]=ecl_long;
 			cp1[1]=ecl_lat;
 			cp1[2]=topRA;
 			cp1[3]=topDec;
 			cp1[4]=SIDTIME;
 			cp1[5]=HA;
 			cp1[6]=A2;
 			cp1[7]=B2;
 			cp1[8]=dist2;
 			return cp1;
		}
		
		/// <summary>
		/// Rotation between spherical frames. Given the new pole (AP, BP) and origin (A0, B0), it
		/// returns the longitude in [0, 2π) and the latitude of (A1, B1).
		/// </summary>
		double[] dcoord(double A0, double B0, double AP, double BP, double A1, double B1){
		double[] out1=new double[2];
		double alpdel=0;
		double t2=Math.Sin(B0);double u2=Math.Cos(B0);double t3=Math.Sin(BP);double u3=Math.Cos(BP);double t4=Math.Sin(B1);double u4=Math.Cos(B1);
		double x=t3*t4+u3*u4*Math.Cos(AP-A1);double y=Math.Sqrt(1.0E+00-x*x);double Beta2=Math.Atan(x/y);double bct=Math.Sin(AP-A1)*u4/y;double bbt=(t4-x*t3)/(y*u3);
		double h=t2/u3;double i=Math.Sin(AP-A0)*u2;double dct=bct*h-bbt*i;double dbt=bbt*h+bct*i;
		double f=0;
		// The half-angle tangent formula is switched by the sign of dbt, so the denominator stays
		// away from zero.
		if (dbt <= 0) f=(1-dbt)/dct;
		if (dbt >  0) f=dct/(1+dbt);
		alpdel=2.0E+00*Math.Atan(f);
		if (alpdel < 0){alpdel=alpdel+2*Math.PI;}
		out1[0]=alpdel;
		out1[1]=Beta2;
		return out1;
		}
		
		/// <summary>
		/// The moon's position is computed 100 s apart to get a geocentric velocity. The station's
		/// rotation velocity is then subtracted to get topocentric range and range rate (index 10
		/// and index 8).
		/// </summary>
		double[] MoonDop(double y, double m, double Day, double UT, double lon4, double lat4){

		double[] c=new double[11];
        double[] cp2=new double[2];
        double[] geotop=new double[9];
        double[] topgeo=new double[9];
		
		double r2d=57.2957795130823;
		double twopi1=6.28318530717959;
		double latrad=lat4/r2d;
		double lonrad=lon4/r2d;
		// The station height is fixed at 200 m.
		double h=200;
		double time=100.0;
		cp2=geocentric(latrad,h);
		
		double lat_geo=cp2[0]; double dist_geo=cp2[1];
		
		geotop=moon2(y,m,Day,UT-time/3600,lonrad*r2d,latrad*r2d);
 		
        double Ra1=geotop[0];double Delta1=geotop[1];double R1=geotop[8];
        
        double[] geo1=new double[6];
        
        geo1=toxyz(Ra1/r2d,Delta1/r2d,R1);
        topgeo=moon2(y,m,Day,UT,lonrad*r2d,latrad*r2d);
        
        double Ra2=topgeo[0];double Delta2=topgeo[1];double R2=topgeo[2];
        double lstm1=topgeo[3];double h2=topgeo[4];double Dff1=topgeo[5];
        double Azimuth1=topgeo[6];
        double Elevation1=topgeo[7];
        double R3=topgeo[8];
        
        double[] geo2=new double[6];
        
        geo2=toxyz(Ra2/r2d,Delta2/r2d,R3);
        
        double lst_rad=h2*twopi1/24.0;
        double[] topo=new double[6];
        topo=toxyz(lst_rad,lat_geo,dist_geo);
        
        // Earth's rotation rate per sidereal second, 86164.09 s. The station's velocity is
        // perpendicular to its position in the equatorial plane.
        double EarthRot=(twopi1/86164.0905609763);
        topo[3]=-topo[1]*EarthRot;
        topo[4]=topo[0]*EarthRot;
        topo[5]=0;
        
        for (int pp=1;pp<4;pp++){
        	// The velocity must be taken from the raw geocentric positions before the station
        	// position is subtracted on the next line. Swapping these two lines would give a wrong
        	// velocity.
        	geo2[(pp+2)]=(geo2[(pp-1)]-geo1[(pp-1)])/(time);
        	geo2[(pp-1)]=geo2[(pp-1)]-topo[(pp-1)];
        	geo2[(pp+2)]=geo2[(pp+2)]-topo[(pp+2)];
        }
        
        double[] out2=new double[6];
        out2=fromxyz(geo2);
        
        double alpharel=out2[0];double deltarel=out2[1];double rrel=out2[2];
        // Range rate is the relative velocity projected on the line of sight, v·r/|r|.
        double rdotrel=(geo2[3]*geo2[0]+1.0*(geo2[4]*geo2[1]+geo2[5]*geo2[2]))/rrel;
        double Ra=(Ra2)/r2d;double Delta=(Delta2/r2d);
        
        double[] dd1=new double[2];
        
        dd1=dcoord(4.635594495,-0.504691042,3.355395488,0.478220215,Ra,Delta);
        double A2=dd1[0];double B2=dd1[1];
        
		c[0]=R2;
		c[1]=lstm1;
		c[2]=h2;
		c[3]=Dff1;
		c[4]=Azimuth1;
		c[5]=Elevation1;
		c[6]=A2*r2d;
		c[7]=B2*r2d;
		c[8]=rdotrel;
		c[9]=R3;
		c[10]=rrel;
		
		return c;
		}
		
		double[] geocentric(double alat,double elev){
		double[] cp1=new double[2];
		double afac=0.0033528131778969143;
		double ae=6378140.0; //let that be semi major
		// Ellipsoid radius factor, with flattening afac. The result is the geocentric latitude and
		// distance from the centre in km.
		double r=1/Math.Sqrt(1+(-2+afac)*afac*Math.Sin(alat)*Math.Sin(alat));
		double x=(ae*r+elev)*Math.Cos(alat);
		double z=(ae*(1-afac)*(1-afac)*r+elev)*Math.Sin(alat);
		
		double lat_geo=Math.Atan2(z, x);
		double r1=Math.Sqrt(x*x+z*z);
		r1=r1*(0.001);
		
		cp1[0]=lat_geo;
		cp1[1]=r1;
		return cp1;
		}
		
		void gotoazel(double AZ,double EL){
		// MOTIONCODE is set to 3 whatever the controller. Controllers other than the three named
		// here receive no command.
		MOTIONCODE=3;
		if (CONTROLLER=="EME_FUN" || CONTROLLER=="EME_FUN_PWM"){
				SendSEMIAUTO_EMEFUN_forSKYSWEEP(AZ,EL);
			}
			
		if (CONTROLLER=="SPID_BIG_RAS"){
				sendSEMIAUTO_SPID_RAS_forSKYSWEEP(AZ,EL);
			}
		}
		
		/// <summary>
		/// One az+el goto in pulses with the offsets, as send_azel_EME_FUN builds it. timer3 is
		/// started on the UI thread, since the sweep and sun noise threads call this too.
		/// </summary>
		void SendSEMIAUTO_EMEFUN_forSKYSWEEP(double AZ,double EL){
		if (port.IsOpen && port.CtsHolding){
			string pulaz=Convert_to_5_digits(Convert.ToString((int)((az_offset+AZ)*az_pul_per_DEG)));
			string pulel=Convert_to_5_digits(Convert.ToString((int)((el_offset+EL)*el_pul_per_DEG)));
			SendData("Text","i"+pulaz+"m"+pulel);
			port.DiscardInBuffer();
			Invoke((System.Windows.Forms.MethodInvoker)delegate { timer3.Enabled=true; });
			}
		}
		
		/// <summary>
		/// The target is kept as the GOTO target that readSPID compares while timer3 reads the
		/// position.
		/// </summary>
		void sendSEMIAUTO_SPID_RAS_forSKYSWEEP(double AZ,double EL){
		az_deg_goto_target=AZ;
		el_deg_goto_target=EL;
		set_spid(AZ+az_offset,EL+el_offset);
		Invoke((System.Windows.Forms.MethodInvoker)delegate { timer3.Enabled=true; });
		}
		
		private void button8_Click(object sender, EventArgs e){
		gotoazel(Convert.ToDouble(textBox17.Text.Trim()),Convert.ToDouble(textBox19.Text.Trim()));
		}
		
		/// <summary>
		/// Returns an unstarted thread. The caller must call Start.
		/// </summary>
		public System.Threading.Thread sunPowerThread(){
			 System.Threading.Thread t1=new System.Threading.Thread(new System.Threading.ThreadStart(measure_sun_power));
			 return t1;
			}
		public System.Threading.Thread sweepThread(){
			 System.Threading.Thread t1=new System.Threading.Thread(new System.Threading.ThreadStart(azel_sweep));
			 return t1;
			}
		
		public void button80_Click_1(object sender, EventArgs e)
		{
			// The capture and sweep start only after the user confirms, and only while button80 is
			// enabled, which prevents a second sweep from running.
			System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("ATTENTION!THIS WILL START AUTOMATIC SKY NOISE MEASUREMENT!RX AGC MUST BE OFF\r\nANTENNA/CONTROLLER/EME FUN SOFTWARE MUST HAVE BEEN CORRECTLY SETUP PRIOR TO RUNNING THIS TEST\r\nOTHERWISE YOUR ANTENNA SYSTEM COULD GET DAMAGED\r\nDO YOU REALLY WANT TO CONTINUE?", "DO YOU REALLY WANT TO CONTINUE???", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
			if(dialogResult == System.Windows.Forms.DialogResult.Yes){
			if (button80.Enabled){
			 	StartCapture();
				SKYSCAN=1;
				sky_sweep_thread=sweepThread();
				sky_sweep_thread.Start();
				button80.Enabled=false;
				button84.Enabled=true;

				}
			}
		}
		
		public void azel_sweep(){
		
		// This runs on a worker thread, so the UI thread reads the boxes and sets timer3 for it.
		double azfinal=Convert.ToDouble(Invoke(new Func<string>(() => textBox113.Text.Trim())));
		double azinit=Convert.ToDouble(Invoke(new Func<string>(() => textBox112.Text.Trim())));
		double elfinal=Convert.ToDouble(Invoke(new Func<string>(() => textBox115.Text.Trim())));
		double elinit=Convert.ToDouble(Invoke(new Func<string>(() => textBox114.Text.Trim())));
		double azstep=Convert.ToDouble(Invoke(new Func<string>(() => textBox116.Text.Trim())));
		double elstep=Convert.ToDouble(Invoke(new Func<string>(() => textBox117.Text.Trim())));
		
		double power=0.0;
		double azeli=azinit;
		double eleli=elinit;
		int itr=0;
		double tnow=TimeNowInSeconds();
		double maxMotionTime=60.0;
		double motiontime=0.0;
		double timenow=TimeNowInSeconds();
		string arrived="ARRIVED";
		
		// Raster scan, with azimuth in the outer loop and elevation in the inner loop. A step of
		// zero or less never ends.
		for(double azi=azinit;azi<=azfinal;azi=azi+azstep){
			
			for(double eli=elinit;eli<=elfinal;eli=eli+elstep){
				
				System.Threading.Thread.Sleep(1000);
				// The first pass only commands the start position and takes no reading.
				if (itr==0){
					gotoazel(azi,eli);
					System.Console.WriteLine("Sent itr=0  az,el");
				   	tnow=TimeNowInSeconds();
					azeli=azi;
					eleli=eli;
				}
				else{
					timenow=TimeNowInSeconds();
					motiontime=timenow-tnow;
					// Power is read once timer3 is off, meaning motion has ended, or after 60 s of
					// motion. A timeout is logged as NOTARRIVED.
					if ((timer3.Enabled==false) || ((motiontime>maxMotionTime) && (timer3.Enabled))){
						if (motiontime>maxMotionTime && timer3.Enabled){
							Invoke((System.Windows.Forms.MethodInvoker)delegate { timer3.Enabled=false; });
							System.Console.WriteLine("MotionTime>MaxMotionTime");
							arrived="NOTARRIVED";
						}else
						{
							System.Console.WriteLine(motiontime.ToString());
							arrived="ARRIVED";
						}
						// Waits two frames, rounded to whole seconds. For example 22050 samples
						// per frame gives round(2) × 2000 = 4000 ms.
						int delayz=(int)(2000.0*Math.Round((SamplesPerFrame/(11025.0))));
						System.Threading.Thread.Sleep(delayz);
						// The reading belongs to the point the antenna was sent to last.
						power=audioPower;
						System.Console.WriteLine(azeli.ToString()+"\t"+eleli.ToString()+"\t"+power.ToString()+"\t"+itr.ToString()+"\t"+arrived);
						
						string hour=System.DateTime.Now.Hour.ToString();
						string minute=System.DateTime.Now.Minute.ToString();
						string second=System.DateTime.Now.Second.ToString();
						skyfile.Write(hour+"\t"+minute+"\t"+second+"\t"+azeli.ToString()+"\t"+eleli.ToString()+"\t"+power.ToString()+"\t"+arrived+"\r\n");
						
						azeli=azi;
						eleli=eli;
						
						gotoazel(azi,eli);
						System.Console.WriteLine("Sent new az,el");
						tnow=TimeNowInSeconds();

					}
					else{
						motiontime=timenow-tnow;
						System.Console.WriteLine(motiontime.ToString());
						// While still moving, the elevation counter is stepped back so the
						// same point is tried again on the next pass.
						eli=eli-elstep;
					}
				}
				itr=itr+1;
			}
			
		}
		// The last point is read once the antenna has got there.
		while ((timer3.Enabled) && (TimeNowInSeconds()-tnow<=maxMotionTime)){System.Threading.Thread.Sleep(1000);}
		System.Threading.Thread.Sleep((int)(2000.0*Math.Round((SamplesPerFrame/(11025.0)))));
		skyfile.Write(System.DateTime.Now.Hour.ToString()+"\t"+System.DateTime.Now.Minute.ToString()+"\t"+System.DateTime.Now.Second.ToString()+"\t"+azeli.ToString()+"\t"+eleli.ToString()+"\t"+audioPower.ToString()+"\t"+(timer3.Enabled ? "NOTARRIVED" : "ARRIVED")+"\r\n");
		// The sweep aborts its own thread through the field sky_sweep_thread.
		sky_sweep_thread.Abort();
		}
		
		
		/// <summary>
		/// Seconds counted from the day of the month. The value jumps back at a month change, which
		/// makes a motion time measured across one negative.
		/// </summary>
		private double TimeNowInSeconds(){
			double day=System.DateTime.Now.Day;
			double hour=System.DateTime.Now.Hour;
			double minute=System.DateTime.Now.Minute;
			double second=System.DateTime.Now.Second;
			double tnow=second+minute*60+hour*60*60+day*60*60*24;
			return tnow;
		}
		
		private void button78_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("ATTENTION!THIS WILL START AUTOMATIC SUN NOISE MEASUREMENT.RX AGC MUST BE OFF\r\nANTENNA/CONTROLLER/EME FUN SOFTWARE MUST HAVE BEEN CORRECTLY SETUP PRIOR TO RUNNING THIS TEST\r\nOTHERWISE YOUR ANTENNA SYSTEM COULD GET DAMAGED\r\nDO YOU REALLY WANT TO CONTINUE?", "DO YOU REALLY WANT TO CONTINUE???", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
			if(dialogResult == System.Windows.Forms.DialogResult.Yes){
				if (radioButton14.Checked){
				SKYSCAN=1;
				StartCapture();
				sun_power_thread=sunPowerThread();
				
				sun_power_thread.Start();
				button78.Enabled=false;
				button99.Enabled=true;
			}else{
				System.Windows.Forms.MessageBox.Show("ERROR! NOT IN GOTO MODE");
			}
			
				}
		}
	}
}
