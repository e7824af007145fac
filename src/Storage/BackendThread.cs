/*
 * Runs a data update on a background thread using the inherited WorkerThread members.
 * BeginThreadUpdateData stores the language, service code and update log storage in
 * ThreadParameters and starts ThreadUpdateData. That thread checks the service code, updates city,
 * weather and currency data in turn, then stamps and saves the log, reporting progress through
 * ThreadMessage. Abort requests are checked between steps, and every failure ends in
 * OnThreadException with a matching message.
 */
using System;
using System.Web;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Threading;
using Dalvotix.Mobile.PPC;

namespace Storage
{
	public class BackendThread:WorkerThread
	{

		public static bool BeginThreadUpdateData(string language,string serviceCode,UpdateLogStorage ulfs)
		{

			try
			{
				// A run already in progress, or any failure while starting, makes this return
				// false rather than throw.
				if (ThreadStatusIsRunning)
				{
					throw new Exception("THREAD_IS_RUNNING");
				}
				BackendThread.OnThreadStart();
				// The order of these three adds must match the indices read back in
				// ThreadUpdateData.
				BackendThread.ThreadParameters.Add(language);
				BackendThread.ThreadParameters.Add(serviceCode);
				BackendThread.ThreadParameters.Add(ulfs);
				BackendThread.TheThread=new Thread(new ThreadStart( ThreadUpdateData));
				BackendThread.TheThread.Start();
				OnThreadStarted();
				return true;
			}
			catch (Exception exc)
			{
				return false;
			}

		}



		private static void ThreadUpdateData()
		{
			
			try
			{
				BackendThread.ThreadMessage = "Connecting to update server.";
				
				string language=(string)BackendThread.ThreadParameters[0];
				string serviceCode=(string)BackendThread.ThreadParameters[1];
				UpdateLogStorage ulfs=(UpdateLogStorage)BackendThread.ThreadParameters[2];
				LiveUpdater ldr=new LiveUpdater();

				if (BackendThread.IsAbortingThread)
				{
					throw new Exception("abort");
				}
				// A code the service refuses, or cannot check, ends the run with the "codeinvalid"
				// message.
				if(!ldr.CheckServiceCode(serviceCode))
				{
					throw new Exception("codeinvalid");
				}

				

				BackendThread.ThreadMessage = "Updating city data...";
				// A failed city, weather or currency step only changes the message. The run
				// continues and the log is still stamped.
				if(ldr.UpdateCityFile(language))
				{
					BackendThread.ThreadMessage = "City data updated.";
					}
				else
				{
					BackendThread.ThreadMessage = "City data update failed.";
				}

				
				
				if (BackendThread.IsAbortingThread)
				{
					throw new Exception("abort");
				}

				BackendThread.ThreadMessage = "Updating weather data...";
				if(ldr.UpdateWeatherFile(language))
				{
					BackendThread.ThreadMessage = "Weather data updated.";
				}
				else
				{
					BackendThread.ThreadMessage = "Weather data update failed.";
				}
				
				
				if (BackendThread.IsAbortingThread)
				{
					throw new Exception("abort");
				}

				BackendThread.ThreadMessage = "Updating currency data...";
				if(ldr.UpdateCurrencyFile(language))
				{
					BackendThread.ThreadMessage = "Currency data updated.";
				}
				else
				{
					BackendThread.ThreadMessage = "Currency data update failed.";
				}

				UpdateLog ulog=ulfs.getCurrentLog();
				// Stored as the ToString text of the UTC time, whose format follows the current
				// culture.
				ulog.lastUpdateDate=DateTime.UtcNow.ToString();
				ulfs.Save();
				BackendThread.ThreadMessage = "Update log saved.";

				BackendThread.ThreadMessage = "Update complete.";
				
				BackendThread.OnThreadFinish();
			}
			catch (Exception exc)
			{
				// These comparisons must stay in step with the messages thrown above. Any other
				// exception gets the general network message.
				if (exc.Message == "abort")
				{
					BackendThread.ThreadMessage = "Update cancelled by user.";
				}
				else if(exc.Message=="codeinvalid")
				{
					BackendThread.ThreadMessage = "Unable to verify service code or service code invalid!";
				}
				else
				{
					BackendThread.ThreadMessage = "Update failed, please check your network configuration.";
				}
				BackendThread.ThreadException = exc;
				BackendThread.OnThreadException();
			}

		}


	}
}
