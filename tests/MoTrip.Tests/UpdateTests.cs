/*
 * Runs each test against a local update server that serves the data folder. The server starts on
 * port 0, so the system picks a free port, which is read back and given to the app. Dispose stops
 * that server before the base cleanup. The tests cover an update started from the screen, which
 * always stops at the service code check. They also cover direct downloads of the three data
 * files, a bad download that must leave the stored files as they were, and the flags of the single
 * worker thread.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Dalvotix.Mobile.PPC;
using MoTrip_PPC;
using Storage;
using Xunit;

namespace MoTrip.Tests
{
	public class UpdateTests : AppTest
	{
		private UpdateServer.UpdateServer server;

		public UpdateTests()
		{
			server = new UpdateServer.UpdateServer(0, Path.Combine(App.Folder, "data"));
			server.Start();
			App.UseUpdateServer(server.Port);
		}

		public override void Dispose()
		{
			server.Stop();
			base.Dispose();
		}

		/// <summary>
		/// While a run is going, the update button stays disabled and cancel stays enabled. The
		/// wait ends when the update button is enabled again. Every path here ends with the same
		/// message: a refused code, an empty code, or no server.
		/// </summary>
		private void UpdateFromTheScreen(string serviceCode)
		{
			App.Get<TextBox>(main.fUpdate, "tbServiceCode").Text = serviceCode;
			Button update = App.Get<Button>(main.fUpdate, "btnLiveUpdate");
			App.Click(update);
			Assert.False(update.Enabled);
			Assert.True(App.Get<Button>(main.fUpdate, "btnCancel").Enabled);
			App.Pump(() => update.Enabled);
			Assert.False(App.Get<Button>(main.fUpdate, "btnCancel").Enabled);
			Assert.Equal("Unable to verify service code or service code invalid!", App.Get<TextBox>(main.fUpdate, "tbResult").Text);
		}

		[Fact]
		public void AnUpdateFromTheUpdateScreenEndsAtTheServiceCodeCheck()
		{
			// A known last-update date is stored before start, so the screen can be shown to read
			// it and to keep it after runs that failed.
			UpdateLogStorage log = new UpdateLogStorage();
			log.getCurrentLog().lastUpdateDate = "12/1/2026 8:00:00 AM";
			log.Save();
			main = App.Start();
			App.Menu(main, "Goto", "DirectUpdate");
			Assert.Equal("12/1/2026 8:00:00 AM", App.Get<Label>(main.fUpdate, "labelLast").Text);

			UpdateFromTheScreen("ABC123");
			UpdateFromTheScreen("");
			// With the server gone, the refusal message must be the same.
			server.Stop();
			UpdateFromTheScreen("ABC123");

			// No run got past the code check, so the ten cities and the stored date are unchanged.
			Assert.Equal(10, main.cfs.getCityCount());
			Assert.Equal("12/1/2026 8:00:00 AM", App.Get<Label>(main.fUpdate, "labelLast").Text);
		}

		[Fact]
		public void DownloadsReplaceTheDataFilesThatTheStorageThenReads()
		{
			LiveUpdater updater = new LiveUpdater();
			// Language EN makes the server answer from city_EN.dat, which holds eleven cities,
			// Toronto among them.
			Assert.True(updater.UpdateCityFile("EN"));
			Assert.True(updater.UpdateWeatherFile("EN"));
			Assert.True(updater.UpdateCurrencyFile("EN"));

			CityFileStorage cities = new CityFileStorage();
			cities.Load();
			Assert.Equal(11, cities.getCityCount());
			Assert.Equal("Canada", cities.getCityByName("Toronto").country);
			WeatherFileStorage weather = new WeatherFileStorage();
			weather.Load();
			Assert.Equal("SNOW", weather.getWeatherByCityIcao("CYYZ").sky);
			Assert.Equal("FOG", weather.getWeatherByCityIcao("ZBAA").sky);
			CurrencyFileStorage currencies = new CurrencyFileStorage();
			currencies.Load();
			Assert.Equal("1.4", currencies.getCurrencyByCode("CAD").fromUsdRate);
			Assert.Equal("0.8", currencies.getCurrencyByCode("EUR").fromUsdRate);
		}

		[Fact]
		public void AFailedOrCutDownloadLeavesTheStoredFileAsItWas()
		{
			// This folder holds no city file, so the server answers GetCityFile with a fault. The
			// weather file stops without the [END] line that the city file ends with.
			string served = Path.Combine(Path.GetTempPath(), "motrip-served");
			Directory.CreateDirectory(served);
			File.WriteAllText(Path.Combine(served, "weather.dat"), "[WEATHER COUNT]\n1\n[WEATHER]\nZBAA,1,2,FOG,15 Dec 2026 06:00 UTC\n");
			UpdateServer.UpdateServer cut = new UpdateServer.UpdateServer(0, served);
			cut.Start();
			App.UseUpdateServer(cut.Port);
			string weatherBefore = File.ReadAllText(LiveUpdater.GetFullPath(LiveUpdater.WEATHER_FILE_NAME));
			string citiesBefore = File.ReadAllText(LiveUpdater.GetFullPath(LiveUpdater.CITY_FILE_NAME));

			LiveUpdater updater = new LiveUpdater();
			Assert.False(updater.UpdateWeatherFile("EN"));
			Assert.False(updater.UpdateCityFile("EN"));
			cut.Stop();
			Directory.Delete(served, true);

			Assert.Equal(weatherBefore, File.ReadAllText(LiveUpdater.GetFullPath(LiveUpdater.WEATHER_FILE_NAME)));
			Assert.Equal(citiesBefore, File.ReadAllText(LiveUpdater.GetFullPath(LiveUpdater.CITY_FILE_NAME)));
		}

		[Fact]
		public void ARunIsRunningFromItsStartUntilItEndsAndOnlyOneRunsAtATime()
		{
			// A run marked as started stays running even after an abort request. A new run must be
			// refused until OnThreadException ends it and marks it complete.
			WorkerThread.OnThreadStart();
			WorkerThread.AbortCurrentThread();
			Assert.True(WorkerThread.ThreadStatusIsRunning);
			Assert.False(BackendThread.BeginThreadUpdateData("EN", "", new UpdateLogStorage()));
			WorkerThread.OnThreadException();
			Assert.False(WorkerThread.ThreadStatusIsRunning);
			Assert.True(WorkerThread.ThreadStatusIsComplete);

			// Starting a run clears the abort and complete flags and keeps the language and
			// service code as its first two parameters. Joining the thread waits for the run to
			// complete.
			Assert.True(BackendThread.BeginThreadUpdateData("EN", "", new UpdateLogStorage()));
			Assert.False(WorkerThread.IsAbortingThread);
			Assert.False(WorkerThread.ThreadStatusIsComplete);
			Assert.Equal(new object[] { "EN", "" }, WorkerThread.ThreadParameters.GetRange(0, 2).ToArray());
			WorkerThread.TheThread.Join();
			Assert.True(WorkerThread.ThreadStatusIsComplete);
		}
	}
}
