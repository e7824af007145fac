/*
 * Drives the clock screen of a started app through its own controls and checks what its labels
 * show. Choosing a city in any of the five combo boxes must make that clock's time, date and
 * weekday follow the city's UTC offset. Daylight saving must add an hour only inside the period
 * that holds now. An everyday alarm set in the alarm panel must fire once and move on a day.
 * Chosen cities must survive a restart, and the info button must open the home city's details.
 * Tests that need extra cities append them to mt_city.dat before App.Start, so the started app
 * reads them.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using MoTrip_PPC;
using MoTrip_PPC.MoControls;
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

		/// <summary>
		/// Each city is one line of the form ICAO, name, region, country, offset, longitude,
		/// latitude, period start, period end. The count line is rewritten only where it reads
		/// exactly 10, so this works on the ten-city file once per test. Adding one city turns
		/// "[CITY COUNT]\n10" into "[CITY COUNT]\n11" and puts the line just above "[END]".
		/// </summary>
		private static void AddCities(params string[] cities)
		{
			string file = Path.Combine(App.Folder, "mt_city.dat");
			string data = File.ReadAllText(file).Replace("[CITY COUNT]\n10", "[CITY COUNT]\n" + (10 + cities.Length))
				.Replace("[END]", string.Join("\n", cities) + "\n[END]");
			File.WriteAllText(file, data);
		}

		[Fact]
		public void EachClockShowsTheTimeOfItsCityNow()
		{
			// A city with a negative offset that has minutes, and no weather record.
			AddCities("CYYT,St. John's,NL,Canada,-3:30,-52.71,47.56,n/a,n/a");
			main = App.Start();
			Choose("comboBox_city", "New Delhi");
			Choose("comboBox_city1", "Tokyo");
			Choose("comboBox_city2", "Sao Paulo");
			Choose("comboBox_city3", "New Delhi");
			App.Wait(2000);

			Assert.Equal("India", Shown("label_country"));
			App.AssertTimeAt(Shown("label_time"), new TimeSpan(5, 30, 0));
			// 330 minutes is New Delhi's +5:30. The date and weekday checks below compare against
			// this instant, not against the label's own time.
			DateTime delhi = DateTime.UtcNow.AddMinutes(330);
			Assert.Equal(delhi.DayOfWeek.ToString(), Shown("label_week"));
			App.AssertTimeAt(Shown("label_time1"), new TimeSpan(9, 0, 0));
			App.AssertTimeAt(Shown("label_time2"), new TimeSpan(-3, 0, 0));
			App.AssertTimeAt(Shown("label_time3"), new TimeSpan(5, 30, 0));
			Assert.Equal(delhi.Day + "/" + delhi.Month, Shown("label_date3"));
			Assert.Equal(delhi.DayOfWeek.ToString().Substring(0, 3), Shown("label_week3"));

			// Both old times are kept so the wait below can tell that each clock has switched
			// zone. St. John's at -3:30 is hours away from New Delhi's +5:30 and from the fourth
			// clock's first city, far beyond the two-minute margin.
			TimeSpan home = DateTime.Parse(Shown("label_time")).TimeOfDay;
			TimeSpan sub = DateTime.Parse(Shown("label_time4")).TimeOfDay;
			Choose("comboBox_city4", "St. John's");
			Choose("comboBox_city", "St. John's");
			// A clock takes its new city's zone at its own next tick, which a busy machine may bring late.
			App.Pump(() => App.MinutesApart(Shown("label_time"), home) > 2 && App.MinutesApart(Shown("label_time4"), sub) > 2);
			Assert.Equal("Canada", Shown("label_country"));
			App.AssertTimeAt(Shown("label_time"), new TimeSpan(-3, -30, 0));
			App.AssertTimeAt(Shown("label_time4"), new TimeSpan(-3, -30, 0));
		}

		[Fact]
		public void TheAlarmPanelSetsAnEverydayAlarmTurnsItOffAndCancelsWithoutOne()
		{
			main = App.Start();
			FormClock clock = main.fClock;
			Panel panel = App.Get<Panel>(clock, "panel_alarm");
			App.Click(clock, "button_A");
			Assert.True(panel.Visible);

			// Cancel only closes the panel, whatever the time text.
			App.Get<TextBox>(clock, "textBox_alarmtime").Text = "";
			App.Click(clock, "button_cancel");
			Assert.False(panel.Visible);
			Assert.Null(App.Get<AlarmClock>(clock, "the_alarm_clock"));

			// An everyday alarm that is due shows its message, then waits for the same time tomorrow.
			App.Click(clock, "button_A");
			// 0:00 has already passed today, so the alarm is due at once.
			App.Get<TextBox>(clock, "textBox_alarmtime").Text = "0:00";
			// Index 1 of comboBox_alarmtype is the everyday type.
			App.Get<ComboBox>(clock, "comboBox_alarmtype").SelectedIndex = 1;
			App.Click(clock, "button_on");
			Assert.False(panel.Visible);
			AlarmClock alarm = App.Get<AlarmClock>(clock, "the_alarm_clock");
			// Should a step fail, the alarm is still switched off before the next test.
			try
			{
				// Read before the alarm fires, so the check below can require a move of exactly
				// one day.
				DateTime due = App.Get<DateTime>(alarm, "TimeToAlarm");
				ArrayList shown = new ArrayList();
				// Every 100 ms this timer answers each modal form not seen before with OK, and
				// records it once. The count then tells how many alarm messages appeared.
				Timer closer = new Timer();
				closer.Interval = 100;
				closer.Tick += delegate
				{
					// Iterates over a copy because answering a dialog can close it while the loop
					// runs.
					foreach (Form form in new ArrayList(Application.OpenForms))
					{
						if (form.Modal && !shown.Contains(form))
						{
							shown.Add(form);
							form.DialogResult = DialogResult.OK;
						}
					}
				};
				closer.Start();
				App.Pump(() => shown.Count == 1);
				// Waiting a further 1.5 s after the first message gives a second message time to
				// appear, which Assert.Single would then catch.
				App.Wait(1500);
				closer.Dispose();
				Assert.Single(shown);
				Assert.Equal(due.AddDays(1), App.Get<DateTime>(alarm, "TimeToAlarm"));

				// Off turns that alarm off.
				App.Click(clock, "button_A");
				App.Click(clock, "button_off");
				Assert.False(panel.Visible);
				Assert.False(App.Get<Timer>(alarm, "aTimer").Enabled);
			}
			finally
			{
				// Disposing the alarm's timer ends it even when an assertion above failed.
				App.Get<Timer>(alarm, "aTimer").Dispose();
			}
		}

		[Fact]
		public void DaylightSavingAddsAnHourOnlyWithinThePeriodThatHoldsNow()
		{
			// Cities at UTC+0 whose periods are set around now: a southern one whose period began
			// last year and ends in ten minutes, a southern one whose period ended ten minutes ago
			// and starts again in ten, and a northern one within its period.
			DateTime now = DateTime.Now;
			// Period bounds are written as day, month and time in the invariant culture. For
			// example, with now at 14:00:00 on 3 Mar, at(10) gives "3 Mar 14:10:00".
			Func<int, string> at = minutes => now.AddMinutes(minutes).ToString("d MMM HH:mm:ss", CultureInfo.InvariantCulture);
			// Latitude -30 makes the first two cities southern. South Now starts at now+20 and
			// ends at now+10, so its period wraps over the year end and now lies inside it, giving
			// +1 h. South Ended has start at now+10 and end at now-10, so now falls in the gap,
			// giving +0.
			AddCities("EGLL,South Now,R,X,0,10,-30," + at(20) + "," + at(10),
				"EGLL,South Ended,R,X,0,10,-30," + at(10) + "," + at(-10),
				"EGLL,North Now,R,X,0,10,30," + at(-10) + "," + at(10));

			main = App.Start();
			Choose("comboBox_city1", "South Now");
			Choose("comboBox_city2", "South Ended");
			Choose("comboBox_city3", "North Now");
			App.Wait(2000);
			App.AssertTimeAt(Shown("label_time1"), new TimeSpan(1, 0, 0));
			App.AssertTimeAt(Shown("label_time2"), TimeSpan.Zero);
			App.AssertTimeAt(Shown("label_time3"), new TimeSpan(1, 0, 0));

			// The world screen must apply the same period rule as the clocks.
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
			// The choices must be stored by the time the main window is disposed, because the
			// second start reads them back.
			main.Dispose();

			main = App.Start();
			Assert.Equal("Tokyo", App.Get<ComboBox>(main.fClock, "comboBox_city").Text);
			Assert.Equal("Paris", App.Get<ComboBox>(main.fClock, "comboBox_city4").Text);
			// A clock that was never changed keeps its starting city.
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
			// The GMT label ends with a space after the zone name.
			Assert.Equal("GMT 10 Australian Eastern Standard Time ", App.Get<Label>(detail, "label_GMT").Text);
			// Longitude comes first, then latitude, each with one decimal and a hemisphere letter.
			Assert.Equal("151.2E, 33.9S", App.Get<Label>(detail, "label_location").Text);
			Assert.Equal("NSW", App.Get<Label>(detail, "label_region").Text);
			Assert.Equal("24 C", App.Get<Label>(detail, "label_temperature").Text);
			Assert.Equal("58%", App.Get<Label>(detail, "label_humidity").Text);

			App.Click(detail, "button_OK");
			Assert.True(detail.IsDisposed);
		}
	}
}
