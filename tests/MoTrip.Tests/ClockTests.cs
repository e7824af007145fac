using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using MoTrip_PPC;
using Xunit;

namespace MoTrip.Tests
{
	public class ClockTests : AppTest
	{
		private void Choose(string comboBox, string city)
		{
			App.Get<ComboBox>(main.fClock, comboBox).SelectedItem = city;
		}

		private string Shown(string label)
		{
			return App.Get<Label>(main.fClock, label).Text;
		}

		[Fact]
		public void EachClockShowsTheTimeOfItsCityNow()
		{
			main = App.Start();
			Choose("comboBox_city", "New Delhi");
			Choose("comboBox_city1", "Tokyo");
			Choose("comboBox_city2", "Sao Paulo");
			Choose("comboBox_city3", "New Delhi");
			App.Wait(2000);

			Assert.Equal("India", Shown("label_country"));
			App.AssertTimeAt(Shown("label_time"), new TimeSpan(5, 30, 0));
			DateTime delhi = DateTime.UtcNow.AddMinutes(330);
			Assert.Equal(delhi.DayOfWeek.ToString(), Shown("label_week"));
			App.AssertTimeAt(Shown("label_time1"), new TimeSpan(9, 0, 0));
			App.AssertTimeAt(Shown("label_time2"), new TimeSpan(-3, 0, 0));
			App.AssertTimeAt(Shown("label_time3"), new TimeSpan(5, 30, 0));
			Assert.Equal(delhi.Day + "/" + delhi.Month, Shown("label_date3"));
			Assert.Equal(delhi.DayOfWeek.ToString().Substring(0, 3), Shown("label_week3"));
		}

		[Fact]
		public void DaylightSavingAddsAnHourOnlyWithinThePeriodThatHoldsNow()
		{
			// Cities at UTC+0 whose periods are set around now: a southern one whose period began
			// last year and ends in ten minutes, a southern one whose period ended ten minutes ago
			// and starts again in ten, and a northern one within its period.
			DateTime now = DateTime.Now;
			Func<int, string> at = minutes => now.AddMinutes(minutes).ToString("d MMM HH:mm:ss", CultureInfo.InvariantCulture);
			string file = Path.Combine(App.Folder, "mt_city.dat");
			string data = File.ReadAllText(file).Replace("[CITY COUNT]\n10", "[CITY COUNT]\n13").Replace("[END]",
				"EGLL,South Now,R,X,0,10,-30," + at(20) + "," + at(10) + "\n" +
				"EGLL,South Ended,R,X,0,10,-30," + at(10) + "," + at(-10) + "\n" +
				"EGLL,North Now,R,X,0,10,30," + at(-10) + "," + at(10) + "\n[END]");
			File.WriteAllText(file, data);

			main = App.Start();
			Choose("comboBox_city1", "South Now");
			Choose("comboBox_city2", "South Ended");
			Choose("comboBox_city3", "North Now");
			App.Wait(2000);
			App.AssertTimeAt(Shown("label_time1"), new TimeSpan(1, 0, 0));
			App.AssertTimeAt(Shown("label_time2"), TimeSpan.Zero);
			App.AssertTimeAt(Shown("label_time3"), new TimeSpan(1, 0, 0));

			App.Menu(main, "Goto", "World");
			App.Get<ComboBox>(main.fWorld, "comboBox_city").SelectedItem = "South Now";
			App.Wait(1500);
			App.AssertTimeAt(App.Get<Label>(main.fWorld, "label_time").Text, new TimeSpan(1, 0, 0));
		}

		[Fact]
		public void ChosenCitiesAreChosenAgainAtTheNextStart()
		{
			main = App.Start();
			Choose("comboBox_city", "Tokyo");
			Choose("comboBox_city4", "Paris");
			main.Dispose();

			main = App.Start();
			Assert.Equal("Tokyo", App.Get<ComboBox>(main.fClock, "comboBox_city").Text);
			Assert.Equal("Paris", App.Get<ComboBox>(main.fClock, "comboBox_city4").Text);
			Assert.Equal("New York", App.Get<ComboBox>(main.fClock, "comboBox_city1").Text);
		}

		[Fact]
		public void InfoButtonShowsTheHomeCitysDetailsUntilOk()
		{
			main = App.Start();
			Choose("comboBox_city", "Sydney");
			App.Click(main.fClock, "imageButton");

			CityDetail detail = App.Opened<CityDetail>();
			Assert.Equal("Sydney", App.Get<Label>(detail, "label_cityname").Text);
			Assert.Equal("Australia", App.Get<Label>(detail, "label_country").Text);
			Assert.Equal("GMT 10 Australian Eastern Standard Time ", App.Get<Label>(detail, "label_GMT").Text);
			Assert.Equal("151.2E, 33.9S", App.Get<Label>(detail, "label_location").Text);
			Assert.Equal("NSW", App.Get<Label>(detail, "label_region").Text);
			Assert.Equal("24 C", App.Get<Label>(detail, "label_temperature").Text);
			Assert.Equal("58%", App.Get<Label>(detail, "label_humidity").Text);

			App.Click(detail, "button_OK");
			Assert.True(detail.IsDisposed);
		}
	}
}
