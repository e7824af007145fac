/*
 * Keeps an in-memory list of Weather entries and reads or writes it as mt_weather.dat beside the
 * running assembly, the file that LiveUpdater.UpdateWeatherFile replaces. The layout is a [WEATHER
 * COUNT] line, the count, a [WEATHER] line and one line per entry, with an [END] line added on
 * save. Load appends and never clears the list, so calling it twice holds every entry twice.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace Storage
{
	/// <summary>
	/// Summary description for WeatherFileStorage.
	/// </summary>
	public class WeatherFileStorage
	{
		private const string SHORT_FILE_NAME = "mt_weather.dat";
		private string FILE_NAME = "";
		private ArrayList alData;

		public WeatherFileStorage()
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
					// Any failure, including a missing file or a count beyond the lines present,
					// is caught below and ignored, keeping the entries read before it.
					if (str.Trim().Equals("[WEATHER COUNT]"))
					{
						str = sr.ReadLine();
						int count = int.Parse(str);
						str = sr.ReadLine();
						if (str.Trim().Equals("[WEATHER]"))
						{
							for (int i=0;i<count;i++)
							{
								Weather w = new Weather();
								w.LoadFrom(sr);
								addWeather(w);
							}
						}
						else
							throw new Exception("FILE WRONG FORMAT");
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
			sw.WriteLine("[WEATHER COUNT]");
			sw.WriteLine(alData.Count);
			sw.WriteLine("[WEATHER]");
			for (int i=0;i<alData.Count;i++)
			{
				Weather w = (Weather)alData[i];
				w.SaveTo(sw);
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
				sw = File.CreateText(FILE_NAME);			
			}
			else 
			{
				sw = File.CreateText(FILE_NAME);			
			}
			return sw;
		}

		public void addWeather(Weather w)
		{
			alData.Add(w);
		}
		public Weather getWeather(int ind)
		{
			// Only the upper bound is checked; a negative index throws from the ArrayList indexer.
			if (ind<alData.Count)
				return (Weather)alData[ind];
			else
				throw new Exception("OUT OF BOUND");
		}

		public Weather getWeatherByCityIcao(string cityicao)
		{
			// Returns the first entry whose icao equals cityicao exactly, or null if none does.
			for (int i=0;i<alData.Count;i++)
			{
				Weather w = (Weather)alData[i];
				if (w.icao.Equals(cityicao))
					return w;
			}
			return null;
		}

		public int getWeatherCount()
		{
			return alData.Count;
		}
		

	
	}
}
