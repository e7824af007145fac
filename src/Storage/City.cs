/*
 * Holds one city record as strings and converts it to and from a single comma-separated line of
 * nine fields in fixed order. It also parses date text into DateTime values and the zone text into
 * a float offset in hours.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.IO;

namespace Storage
{
	/// <summary>
	/// Summary description for City.
	/// </summary>
	public class City
	{
		public string icao;
		public string name;
		public string region;
		public string country;
		public string timezone;
		public string longitude;
		public string latitude;
		public string DSTStart;
		public string DSTEnd;

		public City()
		{
			this.icao="----";
			this.name="----";
			this.region="";
			this.country="";
			this.timezone="0";
			this.longitude="0";
			this.latitude="0";
			this.DSTStart="";
			this.DSTEnd="";

		}
        public City(string p_icao,string p_name,string p_region,string p_country,string p_timezone,string p_longitude,string p_latitude,string p_DSTStart,string p_DSTEnd)
        {
			this.icao=p_icao;
			this.name=p_name;
			this.region=p_region;
			this.country=p_country;
			this.timezone=p_timezone;
			this.longitude=p_longitude;
			this.latitude=p_latitude;
			this.DSTStart=p_DSTStart;
			this.DSTEnd=p_DSTEnd;
        }
		public void SaveTo(StreamWriter sw)
		{
			// No field may contain a comma, or LoadFrom would shift the later fields.
			sw.WriteLine(this.icao+","+this.name+","+this.region+","+this.country+","+this.timezone+","+this.longitude+","+this.latitude+","+this.DSTStart+","+this.DSTEnd);
		}
		public void LoadFrom(StreamReader sr)
		{
			string rec=sr.ReadLine();
			// The line needs at least nine fields. Fewer fields, or a null line at the end of the
			// stream, throws.
			string[] values=rec.Split(',');
			this.icao=values[0];
			this.name=values[1];
			this.region=values[2];
			this.country=values[3];
			this.timezone=values[4];
			this.longitude=values[5];
			this.latitude=values[6];
			this.DSTStart=values[7];
			this.DSTEnd=values[8];
		}
		public override string ToString()
		{
			return this.icao+" "+this.name+" "+this.region+" "+this.country+" "+this.timezone+" "+this.longitude+" "+this.latitude+" "+this.DSTStart+" "+this.DSTEnd;
		}
		//parse string to datetime.
		public DateTime String2DateTime(string timestring)
		{
			// Expects "day Mon hh:mm:ss". For example "28 Mar 01:00:00" becomes 28 March 01:00:00
			// of the current year, because the year is never read from the text.
			string[] timeinfo=timestring.Split(new Char[]{' '});
			int mon;
			int day;
			int hour;
			int min;
			int sec;
			int year;
			year=DateTime.Now.Year;
			DateTime dt=DateTime.Now;
			try
			{
			day=int.Parse(timeinfo[0]);
			mon=this.string2month(timeinfo[1]);
			string t=timeinfo[2];
			string[] tempt=t.Split(new Char[]{':'});
			hour=int.Parse(tempt[0]);
			min=int.Parse(tempt[1]);
			sec=int.Parse(tempt[2]);
			dt=new DateTime(year,mon,day,hour,min,sec,0);

			}
			catch(Exception e)
			{
				
			}
			// Any parse failure, including an unknown month that yields -1, leaves dt as the
			// current local time.
			return dt;
		}
		private int string2month(string mon)
		{
			string[] mlist={"Jan","Feb","Mar","Apr","May","Jun","Jul","Aug","Sep","Oct","Nov","Dec"};
			for(int i=0;i<12;i++)
			{
				// Matching is exact and case-sensitive, so "mar" or "March" gives -1.
				if (mon.Equals(mlist[i]))
				{
					return i+1;
				}
			}
			return -1;
		}
		/// <summary>
		/// Accepts "h" or "h:mm", e.g. "5:30" gives 5.5; the minutes take the hour's sign, so
		/// "-3:30" gives -3.5. Unparsable text yields 0, or just the hours when only the minutes fail.
		/// </summary>
		public float getTimeZone()
		{
			float tmz=0f;
			try
			{
				string[] tzparts=this.timezone.Split(new Char[]{':'});
				int hour=0;
				int min=0;
				hour=int.Parse(tzparts[0]);
				tmz=hour;
				if(tzparts.Length>1)
				{
					min=int.Parse(tzparts[1]);
					// The sign comes from the text, not from hour, so "-0:30" still gives -0.5
					// even though the hour parses as 0.
					if(tzparts[0].Trim().StartsWith("-"))
						min=-min;
					tmz+=((float)min)/60;
				}
			}
			catch(Exception e)
			{
				
			}
			return tmz;
		}

	}
}
