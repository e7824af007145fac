/*
 * Holds six string settings and converts them to and from one comma-separated line in field order.
 * All six default to empty strings.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.IO;

namespace Storage
{
	/// <summary>
	/// Summary description for Config.
	/// </summary>
	public class Config
	{
		public string homeCity;
		public string subCity1;
		public string subCity2;
		public string subCity3;
		public string subCity4;
		public string homeCityofFormWorld;

		public Config()
		{
			this.homeCity="";
            this.subCity1="";
			this.subCity2="";
			this.subCity3="";
			this.subCity4="";
			this.homeCityofFormWorld="";
		}
        public Config(string hc,string sc1,string sc2,string sc3,string sc4,string hcfw)
        {
			this.homeCity=hc;
			this.subCity1=sc1;
			this.subCity2=sc2;
			this.subCity3=sc3;
			this.subCity4=sc4;
			this.homeCityofFormWorld=hcfw;
        }
		public void SaveTo(StreamWriter sw)
		{
			// Values must not contain commas, since LoadFrom splits on them.
			sw.WriteLine(this.homeCity+","+this.subCity1+","+this.subCity2+","+this.subCity3+","+this.subCity4+","+this.homeCityofFormWorld);
		}
		public void LoadFrom(StreamReader sr)
		{
			string rec=sr.ReadLine();
			// A line with fewer than six fields throws after the earlier fields have already been
			// assigned.
			string[] values=rec.Split(',');
			this.homeCity=values[0];
			this.subCity1=values[1];
			this.subCity2=values[2];
			this.subCity3=values[3];
			this.subCity4=values[4];
			this.homeCityofFormWorld=values[5];
		}
		public override string ToString()
		{
			// Joined with spaces, so unlike the saved line it cannot be split back into fields
			// when a value contains a space.
			return this.homeCity+" "+this.subCity1+" "+this.subCity2+" "+this.subCity3+" "+this.subCity4+" "+this.homeCityofFormWorld;
		}

	}
}
