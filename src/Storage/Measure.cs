/*
 * Holds one measurement unit as four strings and stores it as a single comma-separated line.
 */
using System;

using System.IO;

namespace Storage
{
	/// <summary>
	/// Summary description for Measure.
	/// </summary>
	public class Measure
	{
		public string type;
		public string name;
		public string symbol;
		public string toMainUnit;

		public Measure()
		{
			type = "----";
			name = "----";
			symbol ="";
			toMainUnit ="";
		}
		public Measure(string p_type,string p_name,string p_symbol,string p_toMainUnit)
		{
			type = p_type;
			name = p_name;
			symbol = p_symbol;
			toMainUnit = p_toMainUnit;
		}

		public void SaveTo(StreamWriter sw)
		{
			sw.WriteLine(type+","+name+","+symbol+","+toMainUnit);
		}
		public void LoadFrom(StreamReader sr)
		{
			string str = sr.ReadLine();			
			// Fields must contain no commas, because a comma in any field shifts the later parts
			// on reload. A line with fewer than four parts throws IndexOutOfRangeException.
			string[] parts = str.Split(',');
			type = parts[0];
			name = parts[1];
			symbol = parts[2];
			toMainUnit = parts[3];
		}

		public override string ToString()
		{
			return type+" "+name+" "+symbol+" "+toMainUnit;
		}
	}
}
