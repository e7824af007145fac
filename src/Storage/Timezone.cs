using System;

using System.IO;

namespace Storage
{
	/// <summary>
	/// Summary description for TimeZone.
	/// </summary>
	public class TimeZone
	{
		public string timezoneoffset;
		public string timezonename;
		
		public TimeZone()
		{
			timezoneoffset = "";
			timezonename = "";
		}
		public TimeZone(String p_timezoneoffset,String p_timezonename)
		{
			timezoneoffset = p_timezoneoffset;
			timezonename = p_timezonename;
		}

		public void SaveTo(StreamWriter sw)
		{
			sw.WriteLine(timezoneoffset+","+timezonename);
		}
		/// <summary>
		/// Expects offset,name; a line without a comma throws.
		/// </summary>
		public void LoadFrom(StreamReader sr)
		{
			string str = sr.ReadLine();			
			string[] parts = str.Split(',');
			timezoneoffset = parts[0];
			timezonename = parts[1];
		}

		public override string ToString()
		{
			return timezoneoffset+" "+timezonename;
		}
		/// <summary>
		/// Turns the offset text into hours, e.g. "5:30" gives 5 + 30/60 = 5.5; the minutes take the
		/// hour's sign, so "-3:30" gives -3.5. An unparsable value gives what was parsed before it, or 0.
		/// </summary>
		public float getTimeZone()
		{
			float ret = 0;
			try
			{
				String[] ss = timezoneoffset.Split(':');
				int h = int.Parse(ss[0]);
				ret = h;
				if (ss.Length>1)
				{
					int m = int.Parse(ss[1]);
					if (ss[0].Trim().StartsWith("-"))
						m = -m;
					ret = ret + (m/60f);
				}

			}
			catch (Exception)
			{
			}
			return ret;
		}
	}
}
