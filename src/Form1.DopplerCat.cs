/*
 * Turns the selected target's position into Doppler, delay and pointing values on the form,
 * converts between Maidenhead locators and latitude/longitude, sends GOTO moves to an antenna
 * rotator controller, and drives a transceiver over a serial CAT link. obj_position_backup asks
 * ISat where the target is as seen from the home station, derives a range rate, and hands it to
 * calculate_doppler, which fills the Doppler boxes and, when a DX locator is given, calls
 * obj_position_long_lat for the far station. The ISat observer position and satname are shared
 * state: each lookup sets ObsLat/ObsLon before calling IsVisible and leaves them set afterward.
 * The GOTO buttons turn a target angle into a five-digit pulse count sent on port. The CAT methods
 * pack a frequency into a five-byte BCD frame on portTransceiver and then sleep for WaitAfterWrite
 * and WaitAfterRead, which are read when that port is opened.
 */
namespace demo_form
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills the home, echo and DX Doppler boxes from a range rate. The receive, transmit and
        /// auxiliary frequencies are each run through return_doppler once for the one-way leg and
        /// once more for the echo leg. When textBox70 holds a 4- or 6-character locator, the DX
        /// station's range rate and delay come from obj_position_long_lat. Each output box is
        /// written as soon as its value is ready, so a failure in the DX block leaves the home
        /// results written and the DX boxes as they were.
        /// </summary>
        private void calculate_doppler(double range_rate)
        {
            string rxText = textBox65.Text.Trim();
            string txText = textBox93.Text.Trim();
            string auxText = textBox79.Text.Trim();
            // Each frequency keeps 1296.0 when its box is blank or its text fails to parse,
            // because the empty catches below leave the default in place.
            double rxFreq = 1296.0;
            double txFreq = 1296.0;
            double auxFreq = 1296.0;
            if (rxText.Length > 0)
            {
                try
                {
                    rxFreq = Convert.ToDouble(textBox65.Text);
                }
                catch
                {
                }
            }
            if (auxText.Length > 0)
            {
                try
                {
                    auxFreq = Convert.ToDouble(textBox79.Text);
                }
                catch
                {
                }
            }
            if (txText.Length > 0)
            {
                try
                {
                    txFreq = Convert.ToDouble(textBox93.Text);
                }
                catch
                {
                }
            }
            // return_doppler's result is divided by 1000 before it is subtracted from a frequency,
            // so it is in thousandths of the frequency's unit. With textBox65 in MHz, as sendCAT
            // reads it, that makes the shift kHz.
            double rxDoppler = return_doppler(rxFreq, range_rate);
            double txDoppler = return_doppler(txFreq, range_rate);
            double rxOneWay = rxFreq - (rxDoppler / 1000.0);
            double txOneWay = txFreq - (txDoppler / 1000.0);
            // The boxes show the negated shift, the amount the signal moves, while the frequency
            // boxes hold the frequency minus the unnegated shift.
            textBox66.Text = Convert.ToString(-rxDoppler);
            textBox94.Text = Convert.ToString(-txDoppler);
            textBox67.Text = Convert.ToString(rxOneWay);
            textBox91.Text = Convert.ToString(txOneWay);
            // The echo leg applies the same range rate again to the already shifted one-way
            // frequency. For example, if return_doppler yields 2.0 both times, 1296.0 becomes
            // 1295.998 one way and 1295.996 as echo, and textBox64 shows -4.
            double rxReturnDoppler = return_doppler(rxOneWay, range_rate);
            double txReturnDoppler = return_doppler(txOneWay, range_rate);
            double rxEcho = rxOneWay - (rxReturnDoppler / 1000.0);
            double txEcho = txOneWay - (txReturnDoppler / 1000.0);
            textBox64.Text = Convert.ToString(-(rxDoppler + rxReturnDoppler));
            textBox92.Text = Convert.ToString(-(txDoppler + txReturnDoppler));
            textBox68.Text = Convert.ToString(rxEcho);
            textBox90.Text = Convert.ToString(txEcho);
            MyApplication.MaidenheadLocator.LatLong cur = new MyApplication.MaidenheadLocator.LatLong();
            string maidenheadLoc = textBox70.Text.Trim();
            // A four-character square is padded with "AA", the first sub-square of that square, so
            // it can be converted like a full locator. Any other length skips the DX block and
            // leaves the DX boxes unchanged.
            if (maidenheadLoc.Length == 4)
            {
                maidenheadLoc = maidenheadLoc + "AA";
            }
            if (maidenheadLoc.Length == 6)
            {
                try
                {
                    cur = MyApplication.MaidenheadLocator.LocatorToLatLong(maidenheadLoc);
                    // Longitude is passed before latitude. The result is read as range rate in [0]
                    // and one-way delay in milliseconds in [1], the layout
                    // obj_position_long_lat_backup returns.
                    double[] dxResult = obj_position_long_lat(cur.Long, cur.Lat);
                    double dxRangeRate = dxResult[0];
                    // Adds the home one-way delay from textBox50 (seconds, as ms) to get
                    // home-to-moon-to-DX. A non-numeric textBox50 throws, and the empty catch then
                    // leaves every DX field unchanged.
                    double dxDelay = dxResult[1] + 1000.0 * Convert.ToDouble(textBox50.Text);
                    // Shown in seconds with two decimals, for example 2563.5 ms as "2.56".
                    textBox49.Text = (dxDelay / 1000.0).ToString("0.00");
                    // The DX path takes rxOneWay, already shifted on the leg from home to the
                    // target, and shifts it again with the DX range rate. This gives what the DX
                    // station hears, and the total adds both legs.
                    double rxDxDoppler = return_doppler(rxOneWay, dxRangeRate);
                    double txDxDoppler = return_doppler(txOneWay, dxRangeRate);
                    double rxDxTotal = rxDoppler + rxDxDoppler;
                    double txDxTotal = txDoppler + txDxDoppler;
                    textBox69.Text = Convert.ToString(rxOneWay - (rxDxDoppler / 1000.0));
                    textBox89.Text = Convert.ToString(txOneWay - (txDxDoppler / 1000.0));
                    textBox71.Text = Convert.ToString(-rxDxTotal);
                    textBox88.Text = Convert.ToString(-txDxTotal);
                    // The auxiliary frequency is treated as sent from the DX end. Its first leg
                    // uses the DX range rate, its echo back to the DX station uses that rate
                    // again, and its arrival at home applies the home range_rate to the one-way
                    // value.
                    double auxDxDoppler = return_doppler(auxFreq, dxRangeRate);
                    double auxOneWay = auxFreq - (auxDxDoppler / 1000.0);
                    double auxReturnDoppler = return_doppler(auxOneWay, dxRangeRate);
                    double auxDxTotal = auxDxDoppler + auxReturnDoppler;
                    double auxDxEcho = auxOneWay - (auxReturnDoppler / 1000.0);
                    double auxHomeDoppler = return_doppler(auxOneWay, range_rate);
                    double auxAtHome = auxOneWay - (auxHomeDoppler / 1000.0);
                    textBox14.Text = Convert.ToString(-auxDxDoppler);
                    textBox5.Text = Convert.ToString(auxOneWay);
                    textBox74.Text = Convert.ToString(-auxDxTotal);
                    textBox73.Text = Convert.ToString(auxDxEcho);
                    double auxHomeTotal = auxDxDoppler + auxHomeDoppler;
                    textBox77.Text = Convert.ToString(-auxHomeTotal);
                    textBox78.Text = Convert.ToString(auxAtHome);
                }
                catch
                {
                }
            }
        }

        private void textBox64_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Converts the home latitude (textBox28) and longitude (textBox29) into a locator in
        /// textBox72. It has the same body as mylatlon_changed. A parse failure or an exception
        /// from LatLongToLocator leaves textBox72 as it was.
        /// </summary>
        private void calculate_locator()
        {
            string locator;
            try
            {
                double lat = Convert.ToDouble(textBox28.Text.Trim());
                double lon = Convert.ToDouble(textBox29.Text.Trim());
                locator = MyApplication.MaidenheadLocator.LatLongToLocator(lat, lon);
                textBox72.Text = locator;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Event-handler form of calculate_locator with the same steps and the same silent failure.
        /// </summary>
        private void mylatlon_changed(object sender, EventArgs e)
        {
            string locator;
            try
            {
                double lat = Convert.ToDouble(textBox28.Text.Trim());
                double lon = Convert.ToDouble(textBox29.Text.Trim());
                locator = MyApplication.MaidenheadLocator.LatLongToLocator(lat, lon);
                textBox72.Text = locator;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills textBox28 and textBox29 from the home locator in textBox72. Only six-character
        /// locators are accepted here: a four-character square is not padded as it is in the DX
        /// paths, and the coordinate boxes stay unchanged for it.
        /// </summary>
        private void calculate_coords()
        {
            MyApplication.MaidenheadLocator.LatLong cur = new MyApplication.MaidenheadLocator.LatLong();
            string maidenheadLoc = textBox72.Text.Trim();
            if (maidenheadLoc.Length == 6)
            {
                try
                {
                    cur = MyApplication.MaidenheadLocator.LocatorToLatLong(maidenheadLoc);
                    textBox28.Text = Convert.ToString(cur.Lat);
                    textBox29.Text = Convert.ToString(cur.Long);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Event-handler form of calculate_coords with the same six-character rule.
        /// </summary>
        private void locator_changed(object sender, EventArgs e)
        {
            MyApplication.MaidenheadLocator.LatLong cur = new MyApplication.MaidenheadLocator.LatLong();
            string maidenheadLoc = textBox72.Text.Trim();
            if (maidenheadLoc.Length == 6)
            {
                try
                {
                    cur = MyApplication.MaidenheadLocator.LocatorToLatLong(maidenheadLoc);
                    textBox28.Text = Convert.ToString(cur.Lat);
                    textBox29.Text = Convert.ToString(cur.Long);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Looks up satname at mytime from the home station, optionally repeats the lookup from the
        /// DX locator, and derives a range rate. It runs calculate_doppler, then writes the
        /// distance, the one-way and round-trip delays and the home azimuth and elevation.
        /// </summary>
        private void obj_position_backup()
        {
            bool visible = false;
            double azRad = 0.0;
            double elRad = 0.0;
            double angle1Rad = 0.0;
            double angle2Rad = 0.0;
            double rangeKm = 0.0;
            double rangeRate = 0.0;
            double extra1 = 0.0;
            double extra2 = 0.0;
            // These parses are outside any try, so a non-numeric home latitude or longitude throws
            // out of this method before anything is written.
            ISat.ObsLat = Convert.ToDouble(textBox28.Text.Trim());
            ISat.ObsLon = Convert.ToDouble(textBox29.Text.Trim());
            ISat.ObsHeight = 0.0;
            // mytime goes through its OLE Automation date into DateTimeToJT. t is reused for the
            // earlier sample below, so both samples share the same base time.
            double t = ISat.DateTimeToJT(mytime.ToOADate());
            double az = 0.0;
            double el = 0.0;
            // IsVisible returns its results through the ref arguments. Only azRad, elRad, rangeKm
            // and rangeRate are used afterward, and 0.01 is passed as it stands.
            ISat.IsVisible(satname, t, 0.01, ref visible, ref azRad, ref elRad, ref angle1Rad, ref angle2Rad, ref rangeKm, ref rangeRate, ref extra1, ref extra2);
            // Radians to degrees, for example π/2 gives 90.
            az = 360.0 * (azRad / (2.0 * Math.PI));
            el = 360.0 * (elRad / (2.0 * Math.PI));
            label_range.Text = "Distance " + rangeKm.ToString("0.000") + " Km";
            double x = 0.0;
            double y = 0.0;
            double z = 0.0;
            double xd = 0.0;
            double yd = 0.0;
            double zd = 0.0;
            ISat.SatState(ref x, ref y, ref z, ref xd, ref yd, ref zd);
            // With checkBox12 checked the DX locator is copied from the home locator, so the DX
            // lookup repeats the home position.
            if (checkBox12.Checked)
            {
                textBox4.Text = textBox72.Text;
            }
            MyApplication.MaidenheadLocator.LatLong cur = new MyApplication.MaidenheadLocator.LatLong();
            string maidenheadLoc = textBox4.Text.Trim();
            // Starts as the home range, and stays so if the DX locator is missing or invalid.
            double dxRangeKm = rangeKm;
            if (maidenheadLoc.Length == 4)
            {
                maidenheadLoc = maidenheadLoc + "AA";
            }
            if (maidenheadLoc.Length == 6)
            {
                try
                {
                    // From here the ISat observer is at the DX position. Only the Moon/Sun branch
                    // below moves it back home, so for other targets it stays at the DX position
                    // after return. If LocatorToLatLong throws, the observer is still the home
                    // station.
                    ISat.ObsHeight = 0.0;
                    double dxTime = ISat.DateTimeToJT(mytime.ToOADate());
                    cur = MyApplication.MaidenheadLocator.LocatorToLatLong(maidenheadLoc);
                    ISat.ObsLat = cur.Lat;
                    ISat.ObsLon = cur.Long;
                    double dxAzRad = 0.0;
                    double dxElRad = 0.0;
                    double dxAngle1Rad = 0.0;
                    double dxAngle2Rad = 0.0;
                    double dxExtra1 = 0.0;
                    double dxExtra2 = 0.0;
                    // The DX range rate is kept apart, so calculate_doppler below gets the home one.
                    double dxRangeRate = 0.0;
                    ISat.IsVisible(satname, dxTime, 0.01, ref visible, ref dxAzRad, ref dxElRad, ref dxAngle1Rad, ref dxAngle2Rad, ref dxRangeKm, ref dxRangeRate, ref dxExtra1, ref dxExtra2);
                }
                catch
                {
                    print_message("some error");
                }
            }
            // An exact, case-sensitive match on these two names. For them, the range rate from
            // IsVisible is replaced by a finite difference.
            if ((satname == "MOON") || (satname == "SUN"))
            {
                // Subtracted from t, the value DateTimeToJT returned, to get the earlier sample
                // time that the 600-second divisor below assumes.
                double step = 0.0069444999098777771;
                bool prevVisible = false;
                double prevAzRad = 0.0;
                double prevElRad = 0.0;
                double prevAngle1Rad = 0.0;
                double prevAngle2Rad = 0.0;
                double prevRangeKm = 0.0;
                double prevRangeRate = 0.0;
                double prevExtra1 = 0.0;
                double prevExtra2 = 0.0;
                // The earlier range is taken from the home station again.
                ISat.ObsLat = Convert.ToDouble(textBox28.Text.Trim());
                ISat.ObsLon = Convert.ToDouble(textBox29.Text.Trim());
                ISat.IsVisible(satname, t - step, 0.01, ref prevVisible, ref prevAzRad, ref prevElRad, ref prevAngle1Rad, ref prevAngle2Rad, ref prevRangeKm, ref prevRangeRate, ref prevExtra1, ref prevExtra2);
                // km per second over the last 10 minutes. For example, 384,600 km now and 384,420
                // km ten minutes earlier give 180 / 600 = 0.3 km/s, both from the home station.
                rangeRate = (rangeKm - prevRangeKm) / 600.0;
            }
            // calculate_doppler reads textBox50 for the DX delay, and that box is rewritten only
            // after this call, so it sees the delay left by the previous run.
            calculate_doppler(rangeRate);
            // One-way delay in milliseconds: km divided by km/s gives seconds, times 1000. For
            // example, 384,400 km gives about 1282.2 ms, shown as "1.28" and "2.56" for the round
            // trip.
            double delay = (1000.0 * rangeKm) / 299792.458;
            textBox50.Text = (delay / 1000.0).ToString("0.00");
            textBox51.Text = ((2.0 * delay) / 1000.0).ToString("0.00");
            textBox46.Text = Convert.ToString(Math.Round(az, 2));
            textBox56.Text = Convert.ToString(Math.Round(el, 2));
        }

        /// <summary>
        /// Runs the same target lookup for a given observer, shows the rounded azimuth and
        /// elevation in the DX boxes, and relabels them as DX. It returns { range rate in km/s,
        /// one-way delay in ms }. The ISat observer is left at the given coordinates.
        /// </summary>
        private double[] obj_position_long_lat_backup(double longi, double lati)
        {
            double[] result = new double[2];
            bool visible = false;
            double azRad = 0.0;
            double elRad = 0.0;
            double angle1Rad = 0.0;
            double angle2Rad = 0.0;
            double rangeKm = 0.0;
            double rangeRate = 0.0;
            double extra1 = 0.0;
            double extra2 = 0.0;
            ISat.ObsLat = lati;
            ISat.ObsLon = longi;
            ISat.ObsHeight = 0.0;
            double t = ISat.DateTimeToJT(mytime.ToOADate());
            double az = 0.0;
            double el = 0.0;
            double dxRangeRate = 0.0;
            double dxDelay = 0.0;
            // Uses the same mytime-based t as the home lookup, so home and DX values are for the
            // same instant.
            ISat.IsVisible(satname, t, 0.01, ref visible, ref azRad, ref elRad, ref angle1Rad, ref angle2Rad, ref rangeKm, ref rangeRate, ref extra1, ref extra2);
            az = 360.0 * (azRad / (2.0 * Math.PI));
            el = 360.0 * (elRad / (2.0 * Math.PI));
            az = Math.Round(az, 2);
            el = Math.Round(el, 2);
            label76.Text = "DX AZIMUTH";
            label78.Text = "DX ELEVATION";
            textBox128.Text = az.ToString();
            textBox129.Text = el.ToString();
            // Unlike obj_position_backup, the observer is not reset here, so both range samples
            // come from the given position.
            if ((satname == "MOON") || (satname == "SUN"))
            {
                double step = 0.0069444999098777771;
                bool prevVisible = false;
                double prevAzRad = 0.0;
                double prevElRad = 0.0;
                double prevAngle1Rad = 0.0;
                double prevAngle2Rad = 0.0;
                double prevRangeKm = 0.0;
                double prevRangeRate = 0.0;
                double prevExtra1 = 0.0;
                double prevExtra2 = 0.0;
                ISat.IsVisible(satname, t - step, 0.01, ref prevVisible, ref prevAzRad, ref prevElRad, ref prevAngle1Rad, ref prevAngle2Rad, ref prevRangeKm, ref prevRangeRate, ref prevExtra1, ref prevExtra2);
                rangeRate = (rangeKm - prevRangeKm) / 600.0;
            }
            // For targets other than MOON and SUN this is the range rate IsVisible reported.
            dxRangeRate = rangeRate;
            dxDelay = (1000.0 * rangeKm) / 299792.458;
            result[0] = dxRangeRate;
            result[1] = dxDelay;
            return result;
        }

        /// <summary>
        /// Computes the azimuth from the home locator to the six-character DX locator in textBox75
        /// and puts it in textBox17, the box button10_Click_2 reads as its target. The button
        /// states change only when Azimuth succeeds, because an exception skips them.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string maidenheadLoc = textBox75.Text.Trim();
            if (maidenheadLoc.Length == 6)
            {
                try
                {
                    // textBox72 is passed untrimmed and with no length check. Any problem there
                    // shows up only as an exception swallowed below.
                    double azimuth = Math.Round(MyApplication.MaidenheadLocator.Azimuth(textBox72.Text, maidenheadLoc), 2);
                    textBox17.Text = azimuth.ToString();
                    button18.Enabled = false;
                    button8.Enabled = false;
                    button10.Enabled = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Recomputes the distance whenever textBox75 holds six characters, rounded to a whole
        /// number. The box keeps its old value when the locator is shorter or longer, or when
        /// Distance throws.
        /// </summary>
        private void textBox75_TextChanged(object sender, EventArgs e)
        {
            string maidenheadLoc = textBox75.Text.Trim();
            if (maidenheadLoc.Length == 6)
            {
                try
                {
                    double distance = Math.Round(MyApplication.MaidenheadLocator.Distance(textBox72.Text, maidenheadLoc), 0);
                    textBox76.Text = distance.ToString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Steps the receive frequency up by 0.0001, 100 Hz with the box in MHz. There is no catch,
        /// so non-numeric text throws out of the handler.
        /// </summary>
        private void button6_Click_3(object sender, EventArgs e)
        {
            double freq = Convert.ToDouble(textBox65.Text) + 0.0001;
            textBox65.Text = freq.ToString();
        }

        /// <summary>
        /// Steps the receive frequency down by 0.0001, with the same throw on non-numeric text.
        /// </summary>
        private void button7_Click_2(object sender, EventArgs e)
        {
            double freq = Convert.ToDouble(textBox65.Text) - 0.0001;
            textBox65.Text = freq.ToString();
        }

        private void label48_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Left-pads strings of one to four characters with zeros to five, the same as PadLeft(5,
        /// '0') for those lengths. For example "1234" becomes "01234". Strings of five or more
        /// characters, and the empty string, come back unchanged.
        /// </summary>
        private string Convert_to_5_digits(string TargetPulses_str)
        {
            if (TargetPulses_str.Length == 1)
            {
                TargetPulses_str = "0000" + TargetPulses_str;
            }
            if (TargetPulses_str.Length == 2)
            {
                TargetPulses_str = "000" + TargetPulses_str;
            }
            if (TargetPulses_str.Length == 3)
            {
                TargetPulses_str = "00" + TargetPulses_str;
            }
            if (TargetPulses_str.Length == 4)
            {
                TargetPulses_str = "0" + TargetPulses_str;
            }
            return TargetPulses_str;
        }

        /// <summary>
        /// Loads the element file chosen in comboBox4 and rebuilds the target list. MOON and SUN
        /// always come first, and selecting index 0 makes satname "MOON" after every file change.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The file is looked up in the KEPS folder under the current working directory, so the
            // result depends on where the program was started.
            ISat.KeplerPath = Environment.CurrentDirectory + @"\KEPS\" + comboBox4.SelectedItem.ToString();
            string satNames = ISat.SatNames;
            // Splitting on both quotes and commas breaks a quoted, comma-separated list into names
            // plus empty or blank pieces.
            string[] names = satNames.Split(new char[] { '"', ',' });
            listBox1.Items.Clear();
            listBox1.Items.Add("MOON");
            listBox1.Items.Add("SUN");
            // Only blank pieces are skipped. Names are added as split, with any surrounding spaces
            // kept.
            foreach (string name in names)
            {
                if ((name.Trim() != ""))
                {
                listBox1.Items.Add(name);
                }
            }
            listBox1.SelectedIndex = 0;
            satname = listBox1.SelectedItem.ToString();
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list on a new element file leaves no selection for a moment.
            if (listBox1.SelectedIndex >= 0)
            {
                satname = listBox1.SelectedItem.ToString();
                current_sat.Text = satname;
            }
        }

        /// <summary>
        /// Sends a GOTO azimuth to the rotator controller. Each guard in turn must pass: a numeric
        /// textBox17, an EME_FUN controller type, groupBox2 not red, the port open with CTS high,
        /// no background worker busy, and azimuth control checked. Every failed guard prints its
        /// own message, except a non-numeric azimuth or another controller type, which return
        /// silently.
        /// </summary>
        private void button10_Click_2(object sender, EventArgs e)
        {
            double parsed;
            // Set before any check, so it stays 1 even when nothing is sent.
            MOTIONCODE = 1;
            string azText = textBox17.Text.Trim();
            bool isNumber = double.TryParse(azText, out parsed);
            if (isNumber)
            {
                double targetAz = Convert.ToDouble(textBox17.Text.Trim());
                if ((CONTROLLER == "EME_FUN") || (CONTROLLER == "EME_FUN_PWM"))
                {
                    // A red groupBox2 blocks the move, and the message tells the user to release
                    // STOP.
                    if (groupBox2.BackColor != Color.Red)
                    {
                        if (port.IsOpen && port.CtsHolding)
                        {
                            radioButton15.Checked = false;
                            radioButton14.Checked = true;
                            STOP.Enabled = true;
                            timer2.Enabled = false;
                            print_message("AUTOTRACKING DISABLED");
                            print_message("GOTO ENABLED");
                            // The non-short-circuit & evaluates all four IsBusy flags, and any one
                            // busy blocks the move.
                            if (!backgroundWorker1.IsBusy & !backgroundWorker2.IsBusy & !backgroundWorker3.IsBusy & !backgroundWorker4.IsBusy)
                            {
                                if (!TRACKNOW.Checked)
                                {
                                    print_message("AZ CONTROL MUST BE CHECKED");
                                }
                                else if (port.IsOpen)
                                {
                                    if (port.CtsHolding)
                                    {
                                        // Left and right limits come from textBox22 and textBox23,
                                        // and non-numeric text there throws out of the handler.
                                        double leftLimit = Convert.ToDouble(textBox22.Text.Trim());
                                        double rightLimit = Convert.ToDouble(textBox23.Text.Trim());
                                        int targetPulses = 0;
                                        // The limits are checked against targetAz before az_offset
                                        // is added. An out-of-range target unchecks TRACKNOW, and
                                        // because the send below needs TRACKNOW checked, nothing
                                        // is sent, though the pulse count is still computed.
                                        if (((targetAz < leftLimit) || (targetAz > rightLimit)) && TRACKNOW.Checked)
                                        {
                                            print_message("Out of Left/Right limits");
                                            TRACKNOW.Checked = false;
                                        }
                                        // The cast truncates toward zero. For example az_offset 0,
                                        // targetAz 123.4 and az_pul_per_DEG 10 give 1234, sent as
                                        // "i01234".
                                        targetPulses = (int)(0.0 + ((((az_offset + targetAz)) - 0.0) * az_pul_per_DEG));
                                        string pulsesText = Convert.ToString(targetPulses);
                                        pulsesText = Convert_to_5_digits(pulsesText);
                                        // textBox8 is read as the current count right after
                                        // read_PIC_pulses is called. Text that is not an integer
                                        // throws.
                                        read_PIC_pulses();
                                        int currentPulses = Convert.ToInt32(textBox8.Text);
                                        int deltaPulses = Math.Abs(targetPulses - currentPulses);
                                        int moveNeeded = 0;
                                        // textBox18 must fit an Int16. For example target 1234,
                                        // current 1230 and accuracy 5 give a delta of 4, so no
                                        // move is sent.
                                        int azAccuracy = Convert.ToInt16(textBox18.Text);
                                        if (deltaPulses >= azAccuracy)
                                        {
                                            moveNeeded = 1;
                                        }
                                        if ((moveNeeded == 0) && TRACKNOW.Checked)
                                        {
                                            print_message("delta pulses<az_accuracy");
                                        }
                                        // Both alternatives need TRACKNOW checked and a move, so
                                        // this reduces to TRACKNOW.Checked && moveNeeded == 1,
                                        // whatever TRACKELNOW holds.
                                        if ((((TRACKNOW.Checked && !TRACKELNOW.Checked) && (moveNeeded == 1)) || ((TRACKNOW.Checked && TRACKELNOW.Checked) && (moveNeeded == 1))))
                                        {
                                            SendData("Text", "i" + pulsesText);
                                            // Any input already buffered on the port is dropped
                                            // right after the command goes out.
                                            port.DiscardInBuffer();
                                            print_message("SENT GOTO AZ");
                                            timer3.Enabled = true;
                                        }
                                        // Reports whenever timer3 is enabled, including when an
                                        // earlier move enabled it and nothing was sent this time.
                                        if (timer3.Enabled)
                                        {
                                            print_message("Read position timer enabled");
                                        }
                                    }
                                    else
                                    {
                                        print_message("CTS sensed low!Is PIC busy or not connected?");
                                    }
                                }
                                else
                                {
                                    print_message("Hit OpenPort to get started ");
                                }
                            }
                            else
                            {
                                print_message("semi auto worker1 busy");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Port not open or PIC not connected");
                        }
                    }
                    else
                    {
                        print_message("STOP is enabled/RELEASE STOP");
                    }
                }
            }
        }

        /// <summary>
        /// Sends a GOTO elevation with the same chain of guards as the azimuth button. The checks
        /// use TRACKELNOW, the limits come from textBox24 and textBox25, and the current count and
        /// accuracy come from textBox9 and textBox12.
        /// </summary>
        private void button18_Click_1(object sender, EventArgs e)
        {
            double parsed;
            MOTIONCODE = 2;
            string elText = textBox19.Text.Trim();
            bool isNumber = double.TryParse(elText, out parsed);
            if (isNumber)
            {
                if ((CONTROLLER == "EME_FUN") || (CONTROLLER == "EME_FUN_PWM"))
                {
                    if (groupBox2.BackColor != Color.Red)
                    {
                        if (port.IsOpen && port.CtsHolding)
                        {
                            radioButton15.Checked = false;
                            radioButton14.Checked = true;
                            STOP.Enabled = true;
                            timer2.Enabled = false;
                            print_message("AUTOTRACKING DISABLED");
                            print_message("GOTO ENABLED");
                            if (!backgroundWorker1.IsBusy & !backgroundWorker2.IsBusy & !backgroundWorker3.IsBusy & !backgroundWorker4.IsBusy)
                            {
                                if (!TRACKELNOW.Checked)
                                {
                                    print_message("EL CONTROL MUST BE CHECKED");
                                }
                                else if (port.IsOpen)
                                {
                                    if (port.CtsHolding)
                                    {
                                        double elOffset = 0.0;
                                        string offsetText = textBox48.Text.Trim();
                                        // The elevation offset reuses isNumber and parsed. Blank
                                        // or non-numeric text gives an offset of 0.
                                        isNumber = double.TryParse(offsetText, out parsed);
                                        if (isNumber)
                                        {
                                            elOffset = Convert.ToDouble(textBox48.Text.Trim());
                                        }
                                        else
                                        {
                                            elOffset = 0.0;
                                        }
                                        // An offset beyond ±90, for example 95, is reset to 0 both
                                        // in the box and for this move.
                                        if (Math.Abs(elOffset) > 90.0)
                                        {
                                            textBox48.Text = "0";
                                            elOffset = 0.0;
                                            print_message("El Offset greater than 90 degrees!");
                                        }
                                        double upLimit = Convert.ToDouble(textBox24.Text.Trim());
                                        double downLimit = Convert.ToDouble(textBox25.Text.Trim());
                                        int targetPulses = 0;
                                        double targetEl = Convert.ToDouble(textBox19.Text.Trim());
                                        // As with azimuth, the limits apply to the raw target
                                        // before the offset is added, and an out-of-range target
                                        // unchecks TRACKELNOW, which stops the send.
                                        if (((targetEl < downLimit) || (targetEl > upLimit)) && TRACKELNOW.Checked)
                                        {
                                            print_message("Out of Up/Down limits");
                                            TRACKELNOW.Checked = false;
                                        }
                                        // For example offset 2, target 30 and el_pul_per_DEG 100
                                        // give 3200, sent as "m03200".
                                        targetPulses = (int)(0.0 + ((((elOffset + targetEl)) - 0.0) * el_pul_per_DEG));
                                        string pulsesText = Convert.ToString(targetPulses);
                                        pulsesText = Convert_to_5_digits(pulsesText);
                                        read_PIC_pulses();
                                        int currentPulses = Convert.ToInt32(textBox9.Text);
                                        int deltaPulses = Math.Abs(targetPulses - currentPulses);
                                        int moveNeeded = 0;
                                        int elAccuracy = Convert.ToInt16(textBox12.Text);
                                        if (deltaPulses >= elAccuracy)
                                        {
                                            moveNeeded = 1;
                                        }
                                        if ((moveNeeded == 0) && TRACKELNOW.Checked)
                                        {
                                            print_message("delta pulses<el_accuracy");
                                        }
                                        // Reduces to TRACKELNOW.Checked && moveNeeded == 1,
                                        // whatever TRACKNOW holds.
                                        if ((((!TRACKNOW.Checked && TRACKELNOW.Checked) && (moveNeeded == 1)) || ((TRACKNOW.Checked && TRACKELNOW.Checked) && (moveNeeded == 1))))
                                        {
                                            // The command is also echoed to the message log before
                                            // the input buffer is discarded.
                                            SendData("Text", "m" + pulsesText);
                                            print_message("m" + pulsesText);
                                            port.DiscardInBuffer();
                                            timer3.Enabled = true;
                                            print_message("SENT GOTO EL");
                                        }
                                        if (timer3.Enabled)
                                        {
                                            print_message("Read position timer enabled");
                                        }
                                    }
                                    else
                                    {
                                        print_message("CTS sensed low!Is PIC busy or not connected?");
                                    }
                                }
                                else
                                {
                                    print_message("Hit OpenPort to get started ");
                                }
                            }
                            else
                            {
                                print_message("semi auto worker1 busy");
                            }
                        }
                        else
                        {
                            print_message("Port not open or PIC not connected");
                        }
                    }
                    else
                    {
                        print_message("STOP is enabled/RELEASE STOP");
                    }
                }
            }
        }

        /// <summary>
        /// Steps the auxiliary frequency up by 0.0001, with no catch for non-numeric text.
        /// </summary>
        private void button19_Click_1(object sender, EventArgs e)
        {
            double freq = Convert.ToDouble(textBox79.Text) + 0.0001;
            textBox79.Text = freq.ToString();
        }

        /// <summary>
        /// Steps the auxiliary frequency down by 0.0001, with no catch for non-numeric text.
        /// </summary>
        private void button9_Click_1(object sender, EventArgs e)
        {
            double freq = Convert.ToDouble(textBox79.Text) - 0.0001;
            textBox79.Text = freq.ToString();
        }

        /// <summary>
        /// Toggles timer7 and labels the button with the new state. Turning it on also resets
        /// comboBox2's text to its prompt.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            if (!timer7.Enabled)
            {
                timer7.Enabled = true;
                button26.Text = "AUTO WSJT ON";
                comboBox2.Text = "Select station";
            }
            else
            {
                timer7.Enabled = false;
                button26.Text = "AUTO WSJT OFF";
            }
        }

        /// <summary>
        /// Chooses the stop bits by TRANSCEIVER. Any other value opens nothing.
        /// </summary>
        private void button28_Click_1(object sender, EventArgs e)
        {
            try
            {
                if ((TRANSCEIVER == "FT817") || (TRANSCEIVER == "FT857"))
                {
                    open_CAT_connect();
                }
                if (TRANSCEIVER == "TS2000")
                {
                    open_TS2000_connect();
                }
            }
            catch (Exception exception)
            {
                print_message(exception.ToString());
            }
        }

        /// <summary>
        /// The Yaesu CAT port uses two stop bits.
        /// </summary>
        private void open_CAT_connect()
        {
            // The Yaesu CAT port uses two stop bits.
            open_transceiver_port(System.IO.Ports.StopBits.Two);
        }

        private void open_TS2000_connect()
        {
            open_transceiver_port(System.IO.Ports.StopBits.One);
        }

        /// <summary>
        /// Opens portTransceiver as 8 data bits, no parity, no handshake, with the given stop bits.
        /// The CAT buttons are enabled only once Open succeeds. An open port is left alone with a
        /// message, so calling this twice does not reopen it.
        /// </summary>
        private void open_transceiver_port(System.IO.Ports.StopBits stopBits)
        {
            try
            {
                if (portTransceiver.IsOpen)
                {
                    print_message("Transceiver port already open");
                }
                else
                {
                    portTransceiver.PortName = comboBox5.Text.Trim();
                    portTransceiver.BaudRate = Convert.ToInt32(comboBox6.Text.Trim());
                    portTransceiver.DataBits = 8;
                    portTransceiver.Parity = System.IO.Ports.Parity.None;
                    portTransceiver.StopBits = stopBits;
                    portTransceiver.Handshake = System.IO.Ports.Handshake.None;
                    // Reads and writes give up after 500 ms.
                    portTransceiver.ReadTimeout = 500;
                    portTransceiver.WriteTimeout = 500;
                    // Both waits are milliseconds passed to Thread.Sleep in the CAT methods. They
                    // are parsed before Open, so non-numeric text aborts the open with a message
                    // and the buttons stay disabled.
                    WaitAfterWrite = Convert.ToInt32(textBox26.Text.Trim());
                    WaitAfterRead = Convert.ToInt32(textBox59.Text.Trim());
                    portTransceiver.Open();
                    print_message(TRANSCEIVER + " connected on " + portTransceiver.PortName);
                    button48.Enabled = true;
                    button50.Enabled = true;
                    button53.Enabled = true;
                    button54.Enabled = true;
                    button55.Enabled = true;
                    button56.Enabled = true;
                    button59.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                print_message("Cannot open transceiver port " + comboBox5.Text + " : " + exception.Message);
            }
        }

        /// <summary>
        /// Closes the transceiver port and disables the same seven buttons the opener enables. Any
        /// exception prints "Port not available".
        /// </summary>
        private void button27_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (portTransceiver.IsOpen)
                {
                    portTransceiver.Close();
                    print_message("port closed");
                    button48.Enabled = false;
                    button50.Enabled = false;
                    button53.Enabled = false;
                    button54.Enabled = false;
                    button55.Enabled = false;
                    button56.Enabled = false;
                    button59.Enabled = false;
                }
                else
                {
                    print_message("Port not open. Nothing to close");
                }
            }
            catch
            {
                print_message("Port not available");
            }
        }

        /// <summary>
        /// Sends the receive box frequency to a Yaesu radio as one frame: four packed-BCD bytes and
        /// a command byte of 1.
        /// </summary>
        private void sendCAT()
        {
            // textBox65 is in MHz and becomes Hz here. The offset in textBox16 is subtracted in
            // Hz, and Abs turns a negative result positive.
            double freqHz = Convert.ToDouble(textBox65.Text) * 1000000.0;
            double offset = Convert.ToDouble(textBox16.Text);
            freqHz = Math.Abs(freqHz - offset);
            // Tens of hertz. There is no rounding here, so the Floor calls drop any fraction,
            // while set_RX_freq and set_TX_freq round.
            freqHz /= 10.0;
            // Peels off decimal digits from most to least significant. Eight digits hold up to
            // 99,999,999 tens of hertz.
            double digit1 = Math.Floor(freqHz / 10000000.0);
            double digit2 = Math.Floor((freqHz - (digit1 * 10000000.0)) / 1000000.0);
            double digit3 = Math.Floor(((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) / 100000.0);
            double digit4 = Math.Floor((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) / 10000.0);
            double digit5 = Math.Floor(((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) / 1000.0);
            double digit6 = Math.Floor((((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) - (digit5 * 1000.0)) / 100.0);
            double digit7 = Math.Floor(((((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) - (digit5 * 1000.0)) - (digit6 * 100.0)) / 10.0);
            double digit8 = Math.Floor((((((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) - (digit5 * 1000.0)) - (digit6 * 100.0)) - (digit7 * 10.0)));
            byte[] buffer = new byte[] { 0, 0, 0, 0, 1 };
            // Two digits per byte, the first in the high nibble. For example 144.3 MHz with offset
            // 0 gives 14,430,000 and the bytes 0x14 0x43 0x00 0x00.
            byte byte1 = Convert.ToByte((16.0 * digit1) + digit2);
            byte byte2 = Convert.ToByte((16.0 * digit3) + digit4);
            byte byte3 = Convert.ToByte((16.0 * digit5) + digit6);
            byte byte4 = Convert.ToByte((16.0 * digit7) + digit8);
            buffer[0] = byte1;
            buffer[1] = byte2;
            buffer[2] = byte3;
            buffer[3] = byte4;
            buffer[4] = 1;
            // Unlike set_RX_freq, this neither sleeps nor reads the radio's reply.
            portTransceiver.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Turns split on. For a Yaesu radio it sends a frame with command byte 2 and discards the
        /// reply. For a TS2000 it sends two text commands.
        /// </summary>
        private void split_on()
        {
            byte[] buffer;
            int count;
            if ((TRANSCEIVER == "FT817") || (TRANSCEIVER == "FT857"))
            {
                try
                {
                    buffer = new byte[] { 0, 0, 0, 0, 2 };
                    portTransceiver.Write(buffer, 0, buffer.Length);
                    // Waits WaitAfterWrite ms, then reads and discards whatever bytes have
                    // arrived, so the reply does not linger for the next read.
                    Thread.Sleep(WaitAfterWrite);
                    count = portTransceiver.BytesToRead;
                    byte[] buffer2 = new byte[count];
                    portTransceiver.Read(buffer2, 0, count);
                    Thread.Sleep(WaitAfterRead);
                    print_message("SPLIT ON");
                }
                catch
                {
                    print_message("Check connection to Radio");
                }
            }
            // FR0 then FT1 receive on VFO A and transmit on VFO B, the split that split_off ends
            // with FT0.
            if (TRANSCEIVER == "TS2000")
            {
                SendToTS2000("FR0;");
                SendToTS2000("FT1;");
            }
        }

        /// <summary>
        /// Turns split off. For a Yaesu radio it sends a frame with command byte 130 and discards
        /// the reply, and for a TS2000 it sends one text command.
        /// </summary>
        private void split_off()
        {
            byte[] buffer;
            int count;
            if ((TRANSCEIVER == "FT817") || (TRANSCEIVER == "FT857"))
            {
                try
                {
                    buffer = new byte[] { 0, 0, 0, 0, 130 };
                    portTransceiver.Write(buffer, 0, buffer.Length);
                    Thread.Sleep(WaitAfterWrite);
                    count = portTransceiver.BytesToRead;
                    byte[] buffer2 = new byte[count];
                    portTransceiver.Read(buffer2, 0, count);
                    Thread.Sleep(WaitAfterRead);
                    print_message("SPLIT OFF");
                }
                catch
                {
                    print_message("Check connection to Radio");
                }
            }
            if (TRANSCEIVER == "TS2000")
            {
                // Transmit on VFO A again, the receive VFO that split_on leaves.
                SendToTS2000("FT0;");
            }
        }

        /// <summary>
        /// Swaps VFOs on a Yaesu radio with command byte 129, only when
        /// continuous_doppler_correction is 0. A nonzero value, or a TS2000, sends nothing.
        /// </summary>
        private void toggle_VFO(int continuous_doppler_correction)
        {
            byte[] buffer;
            int count;
            if ((TRANSCEIVER == "FT817") || (TRANSCEIVER == "FT857"))
            {
                if (continuous_doppler_correction == 0)
                {
                    try
                    {
                        // Fixed 300 ms pauses are used here rather than WaitAfterWrite and
                        // WaitAfterRead.
                        Thread.Sleep(300);
                        buffer = new byte[] { 0, 0, 0, 0, 129 };
                        portTransceiver.Write(buffer, 0, buffer.Length);
                        Thread.Sleep(300);
                        count = portTransceiver.BytesToRead;
                        byte[] buffer2 = new byte[count];
                        portTransceiver.Read(buffer2, 0, count);
                        Thread.Sleep(300);
                    }
                    catch
                    {
                        print_message("Check connection to Radio");
                    }
                }
            }
        }

        /// <summary>
        /// Two hex digits and a space per byte, for example "12 96 50 00 0A ".
        /// </summary>
        private string ByteArrayToHexString(byte[] data)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(data.Length * 3);
            foreach (byte b in data)
            {
                // Convert.ToString(b, 16) gives one or two lowercase hex digits. PadLeft adds the
                // leading zero and PadRight the separating space.
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            // Upper-cased so the string matches the documented form.
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// Asks a Yaesu radio for its current frequency with command byte 3 and writes it to
        /// textBox65 in MHz. Any failure, including a short reply, prints a message and leaves the
        /// box unchanged.
        /// </summary>
        private void read_RX_freq()
        {
            try
            {
                byte[] buffer = new byte[] { 0, 0, 0, 0, 3 };
                portTransceiver.Write(buffer, 0, buffer.Length);
                Thread.Sleep(WaitAfterWrite);
                // Reads whatever arrived during WaitAfterWrite. Fewer than four bytes make the hex
                // string shorter than 12 characters, so Substring throws into the catch.
                int count = portTransceiver.BytesToRead;
                byte[] buffer2 = new byte[count];
                portTransceiver.Read(buffer2, 0, count);
                string hexText = ByteArrayToHexString(buffer2);
                string digits = hexText.Substring(0, 12);
                // Keeps the hex digits and skips the spaces at positions 2, 5 and 8. Because the
                // bytes are BCD, the digits read as a decimal number, for example "14 43 00 00 "
                // becomes 14430000.
                digits = digits[0].ToString() + digits[1] + digits[3] + digits[4] + digits[6] + digits[7] + digits[9] + digits[10];
                double offset = Convert.ToDouble(textBox16.Text);
                // Times 10 gives Hz, and the offset is added back, the inverse of the subtraction
                // on the sending side. For example 14430000 with offset 0 gives 144.3 MHz.
                double freqMHz = ((Convert.ToDouble(digits) * 10.0) + offset) / 1000000.0;
                textBox65.Text = freqMHz.ToString();
                Thread.Sleep(WaitAfterRead);
            }
            catch
            {
                print_message("Check connection to Radio");
            }
        }

        /// <summary>
        /// Reads the other VFO's frequency into textBox93, with the same reply parsing as
        /// read_RX_freq.
        /// </summary>
        private void read_TX_freq()
        {
            try
            {
                // Swaps to the other VFO to read it, then swaps back at the end, or in the catch
                // when the read fails in between.
                toggle_VFO(0);
                byte[] buffer = new byte[] { 0, 0, 0, 0, 3 };
                portTransceiver.Write(buffer, 0, buffer.Length);
                Thread.Sleep(WaitAfterWrite);
                int count = portTransceiver.BytesToRead;
                byte[] buffer2 = new byte[count];
                portTransceiver.Read(buffer2, 0, count);
                string hexText = ByteArrayToHexString(buffer2);
                string digits = hexText.Substring(0, 12);
                digits = digits[0].ToString() + digits[1] + digits[3] + digits[4] + digits[6] + digits[7] + digits[9] + digits[10];
                double offset = Convert.ToDouble(textBox16.Text);
                double freqMHz = ((Convert.ToDouble(digits) * 10.0) + offset) / 1000000.0;
                textBox93.Text = freqMHz.ToString();
                Thread.Sleep(WaitAfterRead);
                toggle_VFO(0);
            }
            catch
            {
                toggle_VFO(0);
                print_message("Check connection to Radio");
            }
        }

        /// <summary>
        /// Sends freq1, in Hz, to the radio with command byte 1 and then shows it in textBox93 in
        /// MHz. With continuous_doppler at 0 it swaps VFOs before and after the write. Any other
        /// value writes to whichever VFO is current.
        /// </summary>
        private void set_TX_freq(double freq1, int continuous_doppler)
        {
            try
            {
                toggle_VFO(continuous_doppler);
                double freqHz = freq1;
                double offset = Convert.ToDouble(textBox16.Text);
                freqHz = Math.Abs(freqHz - offset);
                // Rounds to the nearest 10 Hz using Math.Round's default round-half-to-even. For
                // example 432,065,004 Hz gives 43,206,500, and 432,065,005 Hz gives 43,206,500.5,
                // which also rounds to 43,206,500.
                freqHz = Math.Round(freqHz / 10.0, 0);
                double digit1 = Math.Floor(freqHz / 10000000.0);
                double digit2 = Math.Floor((freqHz - (digit1 * 10000000.0)) / 1000000.0);
                double digit3 = Math.Floor(((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) / 100000.0);
                double digit4 = Math.Floor((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) / 10000.0);
                double digit5 = Math.Floor(((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) / 1000.0);
                double digit6 = Math.Floor((((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) - (digit5 * 1000.0)) / 100.0);
                double digit7 = Math.Floor(((((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) - (digit5 * 1000.0)) - (digit6 * 100.0)) / 10.0);
                double digit8 = Math.Floor((((((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) - (digit5 * 1000.0)) - (digit6 * 100.0)) - (digit7 * 10.0)));
                var buffer = new byte[]{0,0,0,0,1};
                byte byte1 = Convert.ToByte((16.0 * digit1) + digit2);
                byte byte2 = Convert.ToByte((16.0 * digit3) + digit4);
                byte byte3 = Convert.ToByte((16.0 * digit5) + digit6);
                byte byte4 = Convert.ToByte((16.0 * digit7) + digit8);
                buffer[0] = byte1;
                buffer[1] = byte2;
                buffer[2] = byte3;
                buffer[3] = byte4;
                buffer[4] = 1;
                portTransceiver.Write(buffer, 0, buffer.Length);
                // Waits, then reads and discards the radio's reply before the second VFO swap.
                Thread.Sleep(WaitAfterWrite);
                int count = portTransceiver.BytesToRead;
                byte[] buffer2 = new byte[count];
                portTransceiver.Read(buffer2, 0, count);
                Thread.Sleep(WaitAfterRead);
                toggle_VFO(continuous_doppler);
                // The box changes only when every step before it succeeded. It shows the requested
                // frequency, not one read back from the radio.
                textBox93.Text = (freq1 / 1000000.0).ToString();
            }
            catch
            {
                print_message("Check connection to Radio");
            }
        }

        /// <summary>
        /// Sends freq1, in Hz, to the current VFO with the same rounding and BCD packing as
        /// set_TX_freq, with no VFO swap, and shows it in textBox65.
        /// </summary>
        private void set_RX_freq(double freq1)
        {
            try
            {
                double freqHz = freq1;
                double offset = Convert.ToDouble(textBox16.Text);
                freqHz = Math.Abs(freqHz - offset);
                freqHz = Math.Round(freqHz / 10.0, 0);
                double digit1 = Math.Floor(freqHz / 10000000.0);
                double digit2 = Math.Floor((freqHz - (digit1 * 10000000.0)) / 1000000.0);
                double digit3 = Math.Floor(((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) / 100000.0);
                double digit4 = Math.Floor((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) / 10000.0);
                double digit5 = Math.Floor(((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) / 1000.0);
                double digit6 = Math.Floor((((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) - (digit5 * 1000.0)) / 100.0);
                double digit7 = Math.Floor(((((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) - (digit5 * 1000.0)) - (digit6 * 100.0)) / 10.0);
                double digit8 = Math.Floor((((((((freqHz - (10000000.0 * digit1)) - (1000000.0 * digit2)) - (digit3 * 100000.0)) - (digit4 * 10000.0)) - (digit5 * 1000.0)) - (digit6 * 100.0)) - (digit7 * 10.0)));
                var buffer = new byte[]{0,0,0,0,1};
                byte byte1 = Convert.ToByte((16.0 * digit1) + digit2);
                byte byte2 = Convert.ToByte((16.0 * digit3) + digit4);
                byte byte3 = Convert.ToByte((16.0 * digit5) + digit6);
                byte byte4 = Convert.ToByte((16.0 * digit7) + digit8);
                buffer[0] = byte1;
                buffer[1] = byte2;
                buffer[2] = byte3;
                buffer[3] = byte4;
                buffer[4] = 1;
                portTransceiver.Write(buffer, 0, buffer.Length);
                Thread.Sleep(WaitAfterWrite);
                int count = portTransceiver.BytesToRead;
                byte[] buffer2 = new byte[count];
                portTransceiver.Read(buffer2, 0, count);
                Thread.Sleep(WaitAfterRead);
                textBox65.Text = (freq1 / 1e+06).ToString();
            }
            catch
            {
                print_message("Check connection to Radio");
            }
        }

        /// <summary>
        /// Reads the receive frequency with the routine for the selected transceiver. Other
        /// TRANSCEIVER values do nothing.
        /// </summary>
        private void button48_Click(object sender, EventArgs e)
        { 
            if ((TRANSCEIVER == "FT817") || (TRANSCEIVER == "FT857"))
            {
                read_RX_freq();
            }
            if (TRANSCEIVER == "TS2000")
            {
                read_TS2000_RX_freq();
            }
        }

        /// <summary>
        /// Passes 0, so a Yaesu radio always swaps VFOs here.
        /// </summary>
        private void button50_Click(object sender, EventArgs e)
        {
            toggle_VFO(0);
        }

        /// <summary>
        /// Steps the transmit frequency up by 0.0001, with no catch for non-numeric text.
        /// </summary>
        private void button52_Click(object sender, EventArgs e)
        {
            double freq = Convert.ToDouble(textBox93.Text) + 0.0001;
            textBox93.Text = freq.ToString();
        }

        /// <summary>
        /// Steps the transmit frequency down by 0.0001, with no catch for non-numeric text.
        /// </summary>
        private void button51_Click(object sender, EventArgs e)
        { 
            double freq = Convert.ToDouble(textBox93.Text) - 0.0001;
            textBox93.Text = freq.ToString();
        }
    }
}
