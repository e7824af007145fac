/*
 * Fetches weather, currency and city data as text from WorldUpdateService and stores each one in
 * its own data file beside the running assembly. It also asks the same service whether a service
 * code is valid. Each Update method checks that the text ends with an [END] line, writes it to
 * mt_temp.dat, then copies that temp file over the target, so the target is replaced only after a
 * complete write succeeds. Every public method turns any exception into a false result, so callers
 * cannot tell a network failure from a rejected file or code.
 */
using System;
using System.IO;
using System.Reflection;
using MoTrip_PPC.Cacique;

namespace Storage
{
	/// <summary>
	/// Summary description for LiveUpdater.
	/// </summary>
	public class LiveUpdater
	{
		public const int DEFAULT_NET_TIMEOUT = 10000;
		public const string CURRENCY_FILE_NAME = "mt_currency.dat";
		public const string CITY_FILE_NAME = "mt_city.dat";
		public const string CHECK_SERVICE_CODE_NAME = "mt_check.dat";
		public const string WEATHER_FILE_NAME = "mt_weather.dat";		
		public const string TEMP_FILE_NAME = "mt_temp.dat";
		public const string UPDATE_PATH = "http://update.example:21213/CACIQUE/";
		
		
		public string checkServiceCodeMsg = "";

		
		public LiveUpdater()
		{			
		}
		/// <summary>
		/// Joins the assembly's directory and the short name with a backslash, the same way the
		/// storage classes build their paths. So mt_currency.dat and mt_weather.dat here are the
		/// files that CurrencyFileStorage and WeatherFileStorage read.
		/// </summary>
		public static string GetFullPath(string shortName)
		{
			string directoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			return directoryPath+"\\"+shortName;
		}
		public bool UpdateWeatherFile(string langCode)
		{
			try
			{
				WorldUpdateService cs = new WorldUpdateService();
				String tempString = cs.GetWeatherFile();
				// The check is exact: text ending in "[END]\r\n" or with no final newline is
				// rejected.
				if (!tempString.EndsWith("[END]\n"))
				{

					throw new Exception("FILE_END_TAG_ERROR");
				}
				if (!SaveTempFile(GetFullPath(TEMP_FILE_NAME), tempString))
				{
					throw new Exception("CANNOT_WRITE_TEMP_FILE");
				}

				//Copy TEMP to storage file
				File.Copy(GetFullPath(TEMP_FILE_NAME), GetFullPath(WEATHER_FILE_NAME), true);

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		public bool UpdateCurrencyFile(string langCode)
		{
			try
			{
				WorldUpdateService cs = new WorldUpdateService();
				String tempString = cs.GetCurrencyFile();
				if (!tempString.EndsWith("[END]\n"))
				{

					throw new Exception("FILE_END_TAG_ERROR");
				}
				if (!SaveTempFile(GetFullPath(TEMP_FILE_NAME), tempString))
				{
					throw new Exception("CANNOT_WRITE_TEMP_FILE");
				}

				//Copy TEMP to storage file
				File.Copy(GetFullPath(TEMP_FILE_NAME), GetFullPath(CURRENCY_FILE_NAME), true);

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		public bool CheckServiceCode(string serviceCode)
		{
			try
			{
				WorldUpdateService cs = new WorldUpdateService();
				// A service error returns false, the same as an invalid code.
				return cs.CheckServiceCodeValid(serviceCode);
			}
			catch (Exception)
			{			
				return false;
			}
		}
		public bool UpdateCityFile(string langCode)
		{
			try
			{
				WorldUpdateService cs = new WorldUpdateService();
				String tempString = cs.GetCityFile(langCode);
				
				if (!tempString.EndsWith("[END]\n"))
				{

					throw new Exception("FILE_END_TAG_ERROR");
				}
				if (!SaveTempFile(GetFullPath(TEMP_FILE_NAME), tempString))
				{
					throw new Exception("CANNOT_WRITE_TEMP_FILE");
				}
			
				//Copy TEMP to storage file
				File.Copy(GetFullPath(TEMP_FILE_NAME), GetFullPath(CITY_FILE_NAME), true);
				
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Overwrites localFile and returns false instead of throwing on a write error; the file is
		/// closed either way.
		/// </summary>
		public bool SaveTempFile(string localFile,string tempFileString)
		{
			try
			{
				StreamWriter sw = new StreamWriter(localFile);
				try
				{
					sw.Write(tempFileString);
				}
				finally
				{
					sw.Close();
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}


	}
}
