/*
 * Checks the world screen: the chosen city's details, choosing the nearest city by clicking the
 * map, and keeping the chosen city across a restart. The map click goes through Control's
 * protected OnMouseDown, called by reflection. The screen's choice must stay apart from the clock
 * screen's home city.
 */
using System;
using System.Windows.Forms;
using MoTrip_PPC;
using Xunit;

namespace MoTrip.Tests
{
	public class WorldTests : AppTest
	{
		private string Shown(string label)
		{
			return App.Get<Label>(main.fWorld, label).Text;
		}

		[Fact]
		public void ChoosingACityShowsItsDetailsAndAMapClickChoosesTheNearestCity()
		{
			main = App.Start();
			App.Menu(main, "Goto", "World");
			Assert.Equal("Beijing", App.Get<ComboBox>(main.fWorld, "comboBox_city").Text);
			Assert.Equal("China", Shown("label_country"));
			Assert.Equal("Beijing", Shown("label_region"));
			Assert.Equal("116.5E, 39.9N", Shown("label_location"));

			// Sao Paulo lies at about (79, 71) on the 213x112 map.
			PictureBox map = App.Get<PictureBox>(main.fWorld, "pictureBox2");
			typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 80, 72, 0) });
			App.Wait(1500);

			Assert.Equal("Sao Paulo", App.Get<ComboBox>(main.fWorld, "comboBox_city").Text);
			Assert.Equal("Brazil", Shown("label_country"));
			Assert.Equal("SP", Shown("label_region"));
			Assert.Equal("46.6W, 23.6S", Shown("label_location"));
			App.AssertTimeAt(Shown("label_time"), new TimeSpan(-3, 0, 0));
		}

		[Fact]
		public void TheChosenCityIsKeptAndItsInfoButtonShowsItsDetails()
		{
			main = App.Start();
			App.Menu(main, "Goto", "World");
			App.Get<ComboBox>(main.fWorld, "comboBox_city").SelectedItem = "New Delhi";
			main.Dispose();

			main = App.Start();
			App.Menu(main, "Goto", "World");
			Assert.Equal("New Delhi", App.Get<ComboBox>(main.fWorld, "comboBox_city").Text);
			// Choosing on the world screen leaves the clock's home city at Beijing.
			Assert.Equal("Beijing", App.Get<ComboBox>(main.fClock, "comboBox_city").Text);

			App.Click(main.fWorld, "infor_button");
			CityDetail detail = App.Opened<CityDetail>();
			Assert.Equal("New Delhi", App.Get<Label>(detail, "label_cityname").Text);
			Assert.Equal("GMT 5:30 India Standard Time ", App.Get<Label>(detail, "label_GMT").Text);
			// The sky label shows the weather record's sky value for the city.
			Assert.Equal("MIST", App.Get<Label>(detail, "label_sky").Text);
		}
	}
}
