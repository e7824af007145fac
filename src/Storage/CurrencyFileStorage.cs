/*
 * Keeps an in-memory list of Currency objects and reads or writes it as the text file
 * mt_currency.dat beside the running assembly. Load reads a header line, a count line and a second
 * header, then hands the reader to Currency.LoadFrom once per entry. Save writes the same layout
 * from the list and adds an [END] line. The lookups scan the list in order and return the first
 * match or null.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace Storage
{
	/// <summary>
	/// Summary description for CurrencyFileStorage.
	/// </summary>
	public class CurrencyFileStorage
	{
		private const string SHORT_FILE_NAME = "mt_currency.dat";
		private string FILE_NAME = "";
		private ArrayList alData;

		public CurrencyFileStorage()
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
					// Any failure in this block, from a missing file to a bad count, is caught
					// below and ignored, so the list keeps whatever entries were added before it.
					// Entries are appended, and the list is never cleared first.
					if (str.Trim().Equals("[CURRENCY COUNT]"))
					{
						str = sr.ReadLine();
						int count = int.Parse(str);
						str = sr.ReadLine();
						if (str.Trim().Equals("[CURRENCIES]"))
						{
							// Exactly count entries are read; the trailing [END] line that Save
							// writes is not read.
							for (int i=0;i<count;i++)
							{
								Currency curr = new Currency();
								curr.LoadFrom(sr);
								addCurrency(curr);
							}
						}
						else
							throw new Exception("FILE WRONG FORMAT, NO [CURRENCIES] TAG");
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
			sw.WriteLine("[CURRENCY COUNT]");
			sw.WriteLine(alData.Count);
			sw.WriteLine("[CURRENCIES]");
			for (int i=0;i<alData.Count;i++)
			{
				Currency curr = (Currency)alData[i];
				curr.SaveTo(sw);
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

		public void addCurrency(Currency cur)
		{
			alData.Add(cur);
		}

		public Currency getCurrency(int ind)
		{
			// Only the upper bound is checked here; a negative index reaches the ArrayList
			// indexer, which throws its own ArgumentOutOfRangeException.
			if (ind<alData.Count)
				return (Currency)alData[ind];
			else
				throw new Exception("OUT OF BOUND");
		}

		public int getCurrencyCount()
		{
			return alData.Count;
		}

		public Currency getCurrencyByCountry(string country)
		{
			for (int i=0;i<alData.Count;i++)
			{
				if (((Currency)alData[i]).getCurrencyCountry().Equals(country))
					return ((Currency)alData[i]);
			}
			return null;
		}

		public Currency getCurrencyByCode(string code)
		{
			for (int i=0;i<alData.Count;i++)
			{
				if (((Currency)alData[i]).code.Equals(code))
					return ((Currency)alData[i]);
			}
			return null;
		}


	}
}
