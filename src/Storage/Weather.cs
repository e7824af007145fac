/*
 * Holds one weather report for an ICAO code as five strings, stored as a single comma-separated
 * line, and maps sky condition names to icon file names.
 */
using System;
using System.IO;

namespace Storage
{
	/// <summary>
	/// Summary description for Weather.
	/// </summary>
	public class Weather
	{
		public string icao;
		public string temperature;
		public string humidity;
		public string sky;
		public string utctime;
		public Weather()
		{
			icao = "---";
				temperature = "0";
				humidity = "0";
				sky ="";
			utctime = "";
		}
		public Weather(string p_icao,string p_temperature,
			string p_humidity,string p_sky,string p_utctime)
		{
			icao = p_icao;
			temperature = p_temperature;
			humidity = p_humidity;
			sky = p_sky;
			utctime = p_utctime;
		}

		public void SaveTo(StreamWriter sw)
		{
			sw.WriteLine(icao+","+temperature+","+humidity+","+sky
				+","+utctime);
		}
		public void LoadFrom(StreamReader sr)
		{
			string str = sr.ReadLine();			
			// The five fields must contain no commas. A line with fewer than five parts throws
			// IndexOutOfRangeException, and a null line at the end of the stream throws
			// NullReferenceException.
			string[] parts = str.Split(',');
			icao = parts[0];
			temperature = parts[1];
			humidity = parts[2];
			sky = parts[3];
			utctime = parts[4];
		}

		public override string ToString()
		{
			return icao+" "+temperature+" "+humidity+" "+sky+" "+utctime;
		}
		/// <summary>
		/// Uses its parameter, not the sky field, so callers pass the condition explicitly.
		/// </summary>
		public string getpicBysky(string sky)
		{
			String[,] data = {{"MIST", "icon_pcloud.bmp"},
				{"FOG", "icon_pcloud.bmp"},
				{"CLOUD", "icon_cloud.bmp"},
				{"TOWERING_CUMULUS", "icon_cloud.bmp"},
				{"CUMMULONIMBUS", "icon_cloud.bmp"},
				{"PRECIPITATION", "icon_cloud.bmp"},
				{"SHOWERS", "icon_rain.bmp"},
				{"DRIZZLE", "icon_rain.bmp"},
				{"RAIN", "icon_rain.bmp"},
				{"SPRAY", "icon_rain.bmp"},
				{"DIAMOND_DUST", "icon_cloud.bmp"},
				{"SNOW", "icon_snow.bmp"},
				{"SNOW_GRAINS", "icon_snow.bmp"},
				{"ICE_PELLETS", "icon_snow.bmp"},
				{"SMALL_HAIL", "icon_snow.bmp"},
				{"LARGE_HAIL", "icon_snow.bmp"},
				{"HAZE", "icon_pcloud.bmp"},
				{"SMOKE", "icon_pcloud.bmp"},
				{"DUST", "icon_pcloud.bmp"},
				{"SAND", "icon_pcloud.bmp"},
				{"VOLCANIC_ASH", "icon_cloud.bmp"},
				{"WHIRLS", "icon_clear.bmp"},
				{"SQUALLS", "icon_snow.bmp"},
				{"LIGHTNIN", "icon_rain.bmp"},
				{"DUSTSTORM", "icon_cloud.bmp"},
				{"SANDSTORM", "icon_cloud.bmp"},
				{"THUNDERSTORM", "icon_rain.bmp"},
				{"TORNADIC", "icon_clear.bmp"},
				{"UNKNOWN", "icon_clear.bmp"}
			};

			for (int i=0;i<data.GetLength(0);i++)
			{
				// Matching is exact and case-sensitive on the first column, and the first matching
				// row's icon is returned. For example, "RAIN" gives icon_rain.bmp, while "rain" or
				// any name not in the table falls through to icon_clear.bmp.
				if (data[i,0].Equals(sky))
				{
					return data[i,1];
				}
			}
			return "icon_clear.bmp";
		}

	}
}
