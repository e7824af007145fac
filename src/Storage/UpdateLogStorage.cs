/*
 * Reads and writes a single UpdateLog as mt_log.dat beside the running assembly; the public log
 * field is the same object that getCurrentLog returns.
 */
using System;
using System.IO;
using System.Reflection;

namespace Storage
{
	/// <summary>
	/// Summary description for UpdateLogStorage.
	/// </summary>
	public class UpdateLogStorage
	{
		private const string SHORT_FILE_NAME = "mt_log.dat";
		private string FILE_NAME = "";
		public UpdateLog log;

		public UpdateLogStorage()
		{
			String directoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			FILE_NAME = directoryPath+"\\"+SHORT_FILE_NAME;
			log = new UpdateLog();
		}
		public void Load()
		{
			StreamReader sr = null;
			try
			{
				// A missing or unreadable file is ignored, which leaves log with its current
				// value, an empty date after construction.
				if (File.Exists(FILE_NAME))
				{
					sr = File.OpenText(FILE_NAME);
					log.LoadFrom(sr);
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
			log.SaveTo(sw);
			if (sw!=null)
				sw.Close();
		}

		private StreamWriter CreateOrOpenFile()
		{
			StreamWriter sw;
			// Both branches call File.CreateText, which creates or truncates the file, so Save
			// replaces the whole file.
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

		public UpdateLog getCurrentLog()
		{
			return log;
		}
	}
}
