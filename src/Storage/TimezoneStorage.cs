/*
 * Keeps an in-memory list of TimeZone entries and reads or writes it as mt_timezone.dat beside the
 * running assembly. The layout is a [TIMEZONE COUNT] line, the count, a [TIMEZONES] line and one
 * offset,name line per entry, with an [END] line added on save. Load appends to the list and
 * silently stops on any failure, keeping entries already read. For example, a count larger than
 * the lines present makes TimeZone.LoadFrom split a null line and throw, which is caught.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace Storage
{
	/// <summary>
	/// Summary description for TimeZoneStorage.
	/// </summary>
	public class TimeZoneStorage
	{
		private const string SHORT_FILE_NAME = "mt_timezone.dat";
		private string FILE_NAME = "";
		private ArrayList alData;

		public TimeZoneStorage()
		{
			String directoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			FILE_NAME = directoryPath+"\\"+SHORT_FILE_NAME;
			alData = new ArrayList();
		}
		public void Load()
		{
			StreamReader sr = null;
			try
			{
				if (File.Exists(FILE_NAME))
				{
					sr = File.OpenText(FILE_NAME);
					string str = sr.ReadLine();
					if (str.Trim().Equals("[TIMEZONE COUNT]"))
					{
						str = sr.ReadLine();
						int count = int.Parse(str);
						str = sr.ReadLine();
						if (str.Trim().Equals("[TIMEZONES]"))
						{
							for (int i=0;i<count;i++)
							{
								TimeZone tz = new TimeZone();
								tz.LoadFrom(sr);
								addTimeZone(tz);
							}
						}
						else
							throw new Exception("FILE WRONG FORMAT, NO [TIMEZONES] TAG");
					}
					else
						throw new Exception("FILE WRONG FORMAT");
				}
				else
					throw new Exception("FILE NOT EXIST");
			}
			catch (Exception)
			{
			}
			finally
			{
				if (sr!=null)
					sr.Close();
			}
		}

		public void Save()
		{
			StreamWriter sw=null;
			sw = CreateOrOpenFile();
			sw.WriteLine("[TIMEZONE COUNT]");
			sw.WriteLine(alData.Count);
			sw.WriteLine("[TIMEZONES]");
			for (int i=0;i<alData.Count;i++)
			{
				TimeZone tz = (TimeZone)alData[i];
				tz.SaveTo(sw);
			}
			sw.WriteLine("[END]");
			if (sw!=null)
				sw.Close();
		}

		private StreamWriter CreateOrOpenFile()
		{
			StreamWriter sw;
			if (File.Exists(FILE_NAME)) 
			{
				// Both branches call File.CreateText, which creates the file or truncates an
				// existing one.
				sw = File.CreateText(FILE_NAME);			
			}
			else 
			{
				sw = File.CreateText(FILE_NAME);			
			}
			return sw;
		}

		public void addTimeZone(TimeZone timezone)
		{
			alData.Add(timezone);
		}

		public TimeZone getTimeZone(int ind)
		{
			if (ind<alData.Count)
				return (TimeZone)alData[ind];
			else
				throw new Exception("OUT OF BOUND");
		}

		public int getTimeZoneCount()
		{
			return alData.Count;
		}
	
		/// <summary>
		/// Collects the name of every entry whose offset string equals offset exactly, each
		/// followed by a space. Two matches named A and B give "A B ", and no match gives an empty
		/// string; "5:30" does not match "+5:30".
		/// </summary>
		public string getTimeZoneByOffset(string offset)
		{
			String ret = "";
			for (int i=0;i<alData.Count;i++)
			{
				if (((TimeZone)alData[i]).timezoneoffset.Equals(offset))
					ret = ret + (((TimeZone)alData[i]).timezonename) + " ";
							
			}
			return ret;
		}
	}
}
