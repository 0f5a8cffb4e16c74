// Stand-in for an outside satellite-tracking library (DJTSatLib) that cannot be had here.
// Only the members the program calls are present. Satellites are moved by two-body (Kepler)
// propagation of the mean elements of a two-line element file, with the secular J2 drift of
// node and perigee; Sun and Moon come from low-precision series. Times are Modified Julian Dates.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DJTSatLib
{
	public interface ISatellites
	{
		double ObsLat { get; set; }
		double ObsLon { get; set; }
		double ObsHeight { get; set; }
		string KeplerPath { get; set; }
		string SatNames { get; }
		double DateTimeToJT(double oleDate);
		bool IsVisible(string name, double jt, double x, ref bool visible, ref double az, ref double el,
			ref double a1, ref double a2, ref double range, ref double rangeRate, ref double e1, ref double e2);
		void SatState(ref double x, ref double y, ref double z, ref double vx, ref double vy, ref double vz);
	}

	public class SatellitesClass : ISatellites
	{
		const double Deg = Math.PI / 180.0;
		const double Mu = 398600.4418;          // km^3/s^2
		const double Re = 6378.137;             // km, WGS-84
		const double Flat = 1.0 / 298.257223563;
		const double J2 = 1.08262668e-3;

		// Mean elements of one object, angles in radians, epoch as MJD.
		class Elements
		{
			public double Epoch, Incl, Raan, Ecc, Argp, M0, N;
		}

		Dictionary<string, Elements> sats = new Dictionary<string, Elements>(StringComparer.OrdinalIgnoreCase);
		List<string> order = new List<string>();
		string keplerPath = "";
		double[] state = new double[6];

		public double ObsLat { get; set; }      // degrees, north positive
		public double ObsLon { get; set; }      // degrees, east positive
		public double ObsHeight { get; set; }   // metres

		/// <summary>
		/// Path of a NASA two-line element file; setting it loads the file (a missing file gives no
		/// satellites).
		/// </summary>
		public string KeplerPath
		{
			get { return keplerPath; }
			set
			{
				keplerPath = value;
				string path = value;
				if (Path.DirectorySeparatorChar == '/')
				{
					path = path.Replace('\\', '/');
				}
				sats.Clear();
				order.Clear();
				if (File.Exists(path))
				{
					Load(File.ReadAllLines(path));
				}
			}
		}

		/// <summary>
		/// Names of the loaded satellites, each in double quotes, separated by commas.
		/// </summary>
		public string SatNames
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (string name in order)
				{
					if (sb.Length > 0)
					{
						sb.Append(',');
					}
					sb.Append('"').Append(name).Append('"');
				}
				return sb.ToString();
			}
		}

		/// <summary>
		/// OLE Automation date (days from 1899-12-30) to Modified Julian Date.
		/// </summary>
		public double DateTimeToJT(double oleDate)
		{
			return oleDate + 15018.0;
		}

		/// <summary>
		/// Topocentric position of a satellite, "MOON" or "SUN" at time jt (MJD, UTC) for the observer.
		/// az (from north, clockwise) and el are in radians, range in km, rangeRate in km/s (positive
		/// while the distance grows). x, a1, a2, e1 and e2 are not used. Returns whether el > 0.
		/// </summary>
		public bool IsVisible(string name, double jt, double x, ref bool visible, ref double az, ref double el,
			ref double a1, ref double a2, ref double range, ref double rangeRate, ref double e1, ref double e2)
		{
			visible = false;
			double[] p0 = Geocentric(name, jt);
			if (p0 == null)
			{
				return false;
			}
			// Velocity by a central difference of one second either side.
			double h = 1.0 / 86400.0;
			double[] pa = Geocentric(name, jt - h);
			double[] pb = Geocentric(name, jt + h);
			for (int i = 0; i < 3; i++)
			{
				state[i] = p0[i];
				state[i + 3] = (pb[i] - pa[i]) / 2.0;
			}

			// Observer on the WGS-84 ellipsoid, turned with the Earth by sidereal time.
			double lat = ObsLat * Deg;
			double theta = Gmst(jt) + ObsLon * Deg;
			double e2f = Flat * (2.0 - Flat);
			double c = 1.0 / Math.Sqrt(1.0 - e2f * Math.Sin(lat) * Math.Sin(lat));
			double hk = ObsHeight / 1000.0;
			double rxy = (Re * c + hk) * Math.Cos(lat);
			double[] obs = new double[] { rxy * Math.Cos(theta), rxy * Math.Sin(theta), (Re * c * (1.0 - e2f) + hk) * Math.Sin(lat) };
			double w = 7.292115e-5;
			double[] obsv = new double[] { -w * obs[1], w * obs[0], 0.0 };

			double[] d = new double[3];
			double[] dv = new double[3];
			for (int i = 0; i < 3; i++)
			{
				d[i] = state[i] - obs[i];
				dv[i] = state[i + 3] - obsv[i];
			}
			range = Math.Sqrt(d[0] * d[0] + d[1] * d[1] + d[2] * d[2]);
			rangeRate = (d[0] * dv[0] + d[1] * dv[1] + d[2] * dv[2]) / range;

			// South, east, zenith components.
			double s = Math.Sin(lat) * Math.Cos(theta) * d[0] + Math.Sin(lat) * Math.Sin(theta) * d[1] - Math.Cos(lat) * d[2];
			double e = -Math.Sin(theta) * d[0] + Math.Cos(theta) * d[1];
			double z = Math.Cos(lat) * Math.Cos(theta) * d[0] + Math.Cos(lat) * Math.Sin(theta) * d[1] + Math.Sin(lat) * d[2];
			el = Math.Asin(z / range);
			az = Math.Atan2(e, -s);
			if (az < 0.0)
			{
				az += 2.0 * Math.PI;
			}
			visible = el > 0.0;
			return visible;
		}

		/// <summary>
		/// Geocentric equatorial position (km) and velocity (km/s) of the object of the last
		/// IsVisible call.
		/// </summary>
		public void SatState(ref double x, ref double y, ref double z, ref double vx, ref double vy, ref double vz)
		{
			x = state[0];
			y = state[1];
			z = state[2];
			vx = state[3];
			vy = state[4];
			vz = state[5];
		}

		// Reads name line + line 1 + line 2 groups.
		void Load(string[] lines)
		{
			List<string> l = new List<string>();
			foreach (string line in lines)
			{
				if (line.Trim() != "")
				{
					l.Add(line.TrimEnd());
				}
			}
			for (int i = 0; i + 2 < l.Count; i++)
			{
				if (!l[i + 1].StartsWith("1 ") || !l[i + 2].StartsWith("2 ") || l[i + 2].Length < 63)
				{
					continue;
				}
				string name = l[i].Trim();
				string l1 = l[i + 1];
				string l2 = l[i + 2];
				try
				{
					Elements el = new Elements();
					int yy = int.Parse(l1.Substring(18, 2), CultureInfo.InvariantCulture);
					double day = Num(l1.Substring(20, 12));
					el.Epoch = new DateTime(yy < 57 ? 2000 + yy : 1900 + yy, 1, 1).ToOADate() + 15018.0 + day - 1.0;
					el.Incl = Num(l2.Substring(8, 8)) * Deg;
					el.Raan = Num(l2.Substring(17, 8)) * Deg;
					el.Ecc = Num("0." + l2.Substring(26, 7).Trim());
					el.Argp = Num(l2.Substring(34, 8)) * Deg;
					el.M0 = Num(l2.Substring(43, 8)) * Deg;
					el.N = Num(l2.Substring(52, 11)) * 2.0 * Math.PI / 86400.0;
					if (!sats.ContainsKey(name))
					{
						order.Add(name);
					}
					sats[name] = el;
					i += 2;
				}
				catch (FormatException)
				{
				}
			}
		}

		static double Num(string s)
		{
			return double.Parse(s.Trim(), CultureInfo.InvariantCulture);
		}

		// Greenwich mean sidereal time in radians.
		static double Gmst(double mjd)
		{
			double g = (280.46061837 + 360.98564736629 * (mjd - 51544.5)) % 360.0;
			return g * Deg;
		}

		// Geocentric equatorial position in km, or null for an unknown name.
		double[] Geocentric(string name, double mjd)
		{
			name = (name ?? "").Trim();
			double d = mjd - 51544.5;          // days from J2000.0
			double eps = (23.439 - 0.0000004 * d) * Deg;
			if (name.ToUpperInvariant() == "SUN")
			{
				double g = (357.528 + 0.9856003 * d) * Deg;
				double lam = (280.460 + 0.9856474 * d) * Deg + (1.915 * Math.Sin(g) + 0.020 * Math.Sin(2.0 * g)) * Deg;
				double r = (1.00014 - 0.01671 * Math.Cos(g) - 0.00014 * Math.Cos(2.0 * g)) * 149597870.7;
				return Equatorial(lam, 0.0, r, eps);
			}
			if (name.ToUpperInvariant() == "MOON")
			{
				double t = d / 36525.0;
				double lam = 218.32 + 481267.881 * t
					+ 6.29 * Sin(135.0 + 477198.87 * t) - 1.27 * Sin(259.3 - 413335.36 * t)
					+ 0.66 * Sin(235.7 + 890534.22 * t) + 0.21 * Sin(269.9 + 954397.74 * t)
					- 0.19 * Sin(357.5 + 35999.05 * t) - 0.11 * Sin(186.5 + 966404.03 * t);
				double bet = 5.13 * Sin(93.3 + 483202.02 * t) + 0.28 * Sin(228.2 + 960400.89 * t)
					- 0.28 * Sin(318.3 + 6003.15 * t) - 0.17 * Sin(217.6 - 407332.21 * t);
				// Horizontal parallax gives the distance.
				double par = 0.9508 + 0.0518 * Cos(135.0 + 477198.87 * t) + 0.0095 * Cos(259.3 - 413335.36 * t)
					+ 0.0078 * Cos(235.7 + 890534.22 * t) + 0.0028 * Cos(269.9 + 954397.74 * t);
				return Equatorial(lam * Deg, bet * Deg, 6378.14 / Math.Sin(par * Deg), eps);
			}
			Elements el;
			if (!sats.TryGetValue(name, out el))
			{
				return null;
			}
			double dt = (mjd - el.Epoch) * 86400.0;
			double a = Math.Pow(Mu / (el.N * el.N), 1.0 / 3.0);
			double e = el.Ecc;
			// Secular drift of node and perigee from J2.
			double p = a * (1.0 - e * e);
			double k = 1.5 * J2 * (Re / p) * (Re / p) * el.N;
			double ci = Math.Cos(el.Incl);
			double raan = el.Raan - k * ci * dt;
			double argp = el.Argp + k * (2.5 * ci * ci - 0.5) * dt;
			double m = (el.M0 + el.N * dt) % (2.0 * Math.PI);
			// Kepler's equation by Newton's method.
			double ea = e < 0.8 ? m : Math.PI;
			for (int i = 0; i < 20; i++)
			{
				double de = (ea - e * Math.Sin(ea) - m) / (1.0 - e * Math.Cos(ea));
				ea -= de;
				if (Math.Abs(de) < 1e-12)
				{
					break;
				}
			}
			double xp = a * (Math.Cos(ea) - e);
			double yp = a * Math.Sqrt(1.0 - e * e) * Math.Sin(ea);
			// Perifocal to equatorial: rotate by perigee, inclination, node.
			double cw = Math.Cos(argp), sw = Math.Sin(argp), co = Math.Cos(raan), so = Math.Sin(raan), si = Math.Sin(el.Incl);
			double x1 = cw * xp - sw * yp;
			double y1 = sw * xp + cw * yp;
			return new double[] { co * x1 - so * ci * y1, so * x1 + co * ci * y1, si * y1 };
		}

		static double[] Equatorial(double lam, double bet, double r, double eps)
		{
			double x = r * Math.Cos(bet) * Math.Cos(lam);
			double y = r * Math.Cos(bet) * Math.Sin(lam);
			double z = r * Math.Sin(bet);
			return new double[] { x, y * Math.Cos(eps) - z * Math.Sin(eps), y * Math.Sin(eps) + z * Math.Cos(eps) };
		}

		static double Sin(double deg)
		{
			return Math.Sin(deg * Deg);
		}

		static double Cos(double deg)
		{
			return Math.Cos(deg * Deg);
		}
	}
}
