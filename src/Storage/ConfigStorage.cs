/*
 * Loads and saves one Config as a single line in mt_config.dat beside the running assembly.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace Storage
{
	/// <summary>
	/// Summary description for ConfigStorage.
	/// </summary>
	public class ConfigStorage
	{
		private const string SHORT_FILE_NAME = "mt_config.dat";
		private string FILE_NAME = "";
		public Config currentfg;
		public ConfigStorage()
		{
			string s = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			FILE_NAME=s+"\\"+SHORT_FILE_NAME;
			currentfg=new Config();
		}

		public void Load()
		{
			StreamReader sr=null;
			// A missing or malformed file is ignored, leaving currentfg at its defaults or only
			// partly filled.
			try
			{
				if(File.Exists(FILE_NAME))
				{
					sr=File.OpenText(FILE_NAME);
					currentfg.LoadFrom(sr);
				}
				else
				{
					throw new Exception("FILE NOT EXIST");
				}
			
			}
			catch(Exception e)
			{
			}
			finally
			{
				if (sr!=null)
				{
					sr.Close();
				}
			}
		}
		//save data to the config file.
		public void Save()
		{
			StreamWriter sw=null;
			sw=this.CreateOrOpenFile();
			currentfg.SaveTo(sw);
			if(sw!=null)
			{
				sw.Close();
			}

		}
		private StreamWriter CreateOrOpenFile()
		{
			StreamWriter sw;
			if (File.Exists(FILE_NAME))
			{
				// Both branches create the file afresh, so Save overwrites it.
				sw=File.CreateText(FILE_NAME);
			}
			else
			{
				sw=File.CreateText(FILE_NAME);
			}
			return sw;
		}

		public  Config getCurrentConfig()
		{
			// Returns the shared instance, so changes made to it are what the next Save writes.
			return currentfg;
		}



	}
}
