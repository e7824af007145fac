/*
 * Holds the last update date as one line of text. LoadFrom keeps only the text before the first
 * comma, so a value containing a comma comes back cut after a save and reload.
 */
using System;

using System.IO;

namespace Storage
{
	/// <summary>
	/// Summary description for UpdateLog.
	/// </summary>
	public class UpdateLog
	{
		public string lastUpdateDate;
		
		public UpdateLog()
		{
			lastUpdateDate = "";
		}
		public UpdateLog(String lud)
		{
			lastUpdateDate = lud;
		}

		public void SaveTo(StreamWriter sw)
		{
			sw.WriteLine(lastUpdateDate);
		}
		public void LoadFrom(StreamReader sr)
		{
			string str = sr.ReadLine();			
			string[] parts = str.Split(',');
			lastUpdateDate = parts[0];
		}

		public override string ToString()
		{
			return lastUpdateDate;
		}

	}
}
