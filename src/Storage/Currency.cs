/*
 * Holds a currency's code, two rate strings and a name. It converts them to and from a four-field
 * comma-separated line.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Storage
{
	/// <summary>
	/// Summary description for Currency.
	/// </summary>
	public class Currency
	{
		public string code;
		public string fromUsdRate;
		public string toUsdRate;
		public string currencyName;
		/// <summary>
		/// Not set by the constructors or written by SaveTo, so it stays null unless assigned
		/// directly.
		/// </summary>
		public string country;
		public Currency()
		{
			this.code="---";
			this.fromUsdRate="1";
			this.toUsdRate="1";
			this.currencyName="";
		}
		public Currency(string p_code,string p_fromUsdRate,string p_toUsdRate,string p_currencyName)
		{
			this.code=p_code;
			this.fromUsdRate=p_fromUsdRate;
			this.toUsdRate=p_toUsdRate;
			this.currencyName=p_currencyName;
		}
		public void SaveTo(StreamWriter sw)
		{
			sw.WriteLine(this.code+","+this.fromUsdRate+","+this.toUsdRate+","+this.currencyName);
		}
		public void LoadFrom(StreamReader sr)
		{
			string rec=sr.ReadLine();
			string[] values=rec.Split(',');
			this.code=values[0];
			this.fromUsdRate=values[1];
			this.toUsdRate=values[2];
			this.currencyName=values[3];
		}
		public override string ToString()
		{
			return this.code +" "+this.fromUsdRate+" "+this.toUsdRate+" "+this.currencyName;
		}
		public string getCurrencyCountry()
		{
			// Returns the first space-separated word of currencyName, so "Japanese Yen" gives
			// "Japanese".
			string[] p=this.currencyName.Split(new Char[]{' '});
			return p[0];
		}

	}
}
