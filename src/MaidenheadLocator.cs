using System;

namespace MyApplication
{
	/// <summary>
	/// Maidenhead locators (six characters, e.g. JN58TD) to and from latitude/longitude, with the
	/// great-circle bearing and distance between two locators.
	/// </summary>
	public class MaidenheadLocator
	{
		public class LatLong
		{
			public double Lat;     // degrees, north positive
			public double Long;    // degrees, east positive
		}

		/// <summary>
		/// Centre of the subsquare of a six-character locator (either case). Throws
		/// ArgumentException for anything else.
		/// </summary>
		public static LatLong LocatorToLatLong(string locator)
		{
			string loc = (locator ?? "").Trim().ToUpperInvariant();
			if (loc.Length != 6
				|| loc[0] < 'A' || loc[0] > 'R' || loc[1] < 'A' || loc[1] > 'R'
				|| loc[2] < '0' || loc[2] > '9' || loc[3] < '0' || loc[3] > '9'
				|| loc[4] < 'A' || loc[4] > 'X' || loc[5] < 'A' || loc[5] > 'X')
			{
				throw new ArgumentException("Invalid locator: " + locator);
			}
			LatLong ll = new LatLong();
			ll.Long = (loc[0] - 'A') * 20.0 + (loc[2] - '0') * 2.0 + (loc[4] - 'A' + 0.5) / 12.0 - 180.0;
			ll.Lat = (loc[1] - 'A') * 10.0 + (loc[3] - '0') + (loc[5] - 'A' + 0.5) / 24.0 - 90.0;
			return ll;
		}

		/// <summary>
		/// Six-character locator, all upper case, of a position in degrees.
		/// </summary>
		public static string LatLongToLocator(double lat, double lon)
		{
			double x = lon + 180.0;
			double y = lat + 90.0;
			x = x - 360.0 * Math.Floor(x / 360.0);
			y = Math.Max(0.0, Math.Min(y, 179.99999));
			int sx = (int)Math.Floor(x * 12.0);    // subsquares of 5' from -180
			int sy = (int)Math.Floor(y * 24.0);    // subsquares of 2.5' from -90
			char[] c = new char[6];
			c[0] = (char)('A' + sx / 240);
			c[1] = (char)('A' + sy / 240);
			c[2] = (char)('0' + (sx % 240) / 24);
			c[3] = (char)('0' + (sy % 240) / 24);
			c[4] = (char)('A' + sx % 24);
			c[5] = (char)('A' + sy % 24);
			return new string(c);
		}

		/// <summary>
		/// Initial great-circle bearing in degrees (0-360, from north clockwise) from one locator
		/// to another.
		/// </summary>
		public static double Azimuth(string from, string to)
		{
			LatLong a = LocatorToLatLong(from);
			LatLong b = LocatorToLatLong(to);
			double d = Math.PI / 180.0;
			double dl = (b.Long - a.Long) * d;
			double y = Math.Sin(dl) * Math.Cos(b.Lat * d);
			double x = Math.Cos(a.Lat * d) * Math.Sin(b.Lat * d) - Math.Sin(a.Lat * d) * Math.Cos(b.Lat * d) * Math.Cos(dl);
			double az = Math.Atan2(y, x) / d;
			return az < 0.0 ? az + 360.0 : az;
		}

		/// <summary>
		/// Great-circle distance in km between two locators (mean Earth radius 6371 km).
		/// </summary>
		public static double Distance(string from, string to)
		{
			LatLong a = LocatorToLatLong(from);
			LatLong b = LocatorToLatLong(to);
			double d = Math.PI / 180.0;
			double sl = Math.Sin((b.Lat - a.Lat) * d / 2.0);
			double sg = Math.Sin((b.Long - a.Long) * d / 2.0);
			double h = sl * sl + Math.Cos(a.Lat * d) * Math.Cos(b.Lat * d) * sg * sg;
			return 2.0 * 6371.0 * Math.Asin(Math.Min(1.0, Math.Sqrt(h)));
		}
	}
}
