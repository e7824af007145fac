/*
 * Keeps a list of City records in memory and reads and writes them to mt_city.dat beside the
 * running assembly. The file holds a [CITY COUNT] tag, the count, a [CITIES] tag, one line per
 * city and an [END] tag. Load reads exactly the counted lines and ignores what follows.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace Storage
{
	/// <summary>
	/// Summary description for CityFileStorage.
	/// </summary>
	public class CityFileStorage
	{
		private const string SHORT_FILE_NAME = "mt_city.dat";
		private string FILE_NAME = "";
		private ArrayList alData;
		public CityFileStorage()
		{
			string s = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			FILE_NAME=s+"\\"+SHORT_FILE_NAME;
			alData=new ArrayList();
		}
		public void Load()
		{
			StreamReader sr=null;
			// Every error is swallowed. Cities read before a failure stay in the list, and the
			// list is not cleared, so loading twice adds the cities again.
			try
			{
				if(File.Exists(FILE_NAME))
				{
					sr=File.OpenText(FILE_NAME);
					string tagc=sr.ReadLine();
					if (tagc.Trim().Equals("[CITY COUNT]"))
					{
						tagc=sr.ReadLine();
						int cityc=int.Parse(tagc);
						tagc=sr.ReadLine();
						if (tagc.Trim().Equals("[CITIES]"))
						{
							for(int i=0;i<cityc;i++)
							{
								City cty=new City();
								cty.LoadFrom(sr);
								this.addCity(cty);
							}
						}
						else
						{
							throw new Exception("FILE WRONG FORMAT, NO [CITIES] TAG");
						}
					}
					else
					{
						throw new Exception("FILE WRONG FORMAT");
					}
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
		//save data to the city file.
		public void Save()
		{
			StreamWriter sw=null;
			sw=this.CreateOrOpenFile();

			sw.WriteLine("[CITY COUNT]");
			sw.WriteLine(this.alData.Count);
			sw.WriteLine("[CITIES]");
			for(int i=0;i<this.alData.Count;i++)
			{
				City cty=(City)this.alData[i];
				cty.SaveTo(sw);
			}
			sw.WriteLine("[END]");
			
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
				// Both branches overwrite the file, so Save replaces all previous contents.
				sw=File.CreateText(FILE_NAME);
			}
			else
			{
				sw=File.CreateText(FILE_NAME);
			}
			return sw;
		}

		public void addCity(City cty)
		{
			this.alData.Add(cty);
		}
		public City getCity(int ind)
		{
			// Only the upper bound is checked. A negative index throws from the ArrayList itself.
			if (ind<alData.Count)
			{
				return (City)(alData[ind]);
			}
			else
				throw new Exception("OUT OF BOUND");
		}

		public int getCityCount()
		{
			return alData.Count;
		}
		public City getCityByName(string name)
		{
			// Returns the first exact, case-sensitive name match, or null.
			for(int i=0;i<alData.Count;i++)
			{
				City e=(City)alData[i];
				if(e.name.Equals(name))
				{
					return e;
				}
			}
			return null;
		}

		public City getNearestCity(double lo, double la)
		{
			// This read is outside the try, so an empty list throws here.
			City nearest=(City)alData[0];
			double dis=100000000;
			try
			{
				for(int i=0;i<alData.Count;i++)
				{
					City e=(City)alData[i];
					double tlo=double.Parse(e.longitude);
					double tla=double.Parse(e.latitude);
					// Plain Euclidean distance in degrees with no wrap at the 180th meridian, so
					// longitudes 179 and -179 are 358 apart. A value that fails to parse ends the
					// scan and returns the best city found so far.
					double tdis=Math.Sqrt((lo-tlo)*(lo-tlo)+(la-tla)*(la-tla));
					if (tdis<dis)
					{
						dis=tdis;
						nearest=e;
					}
				}
			}
			catch(Exception exp)
			{
			}
			return nearest;
		}



	}
}
