/*
 * Starts the app once and checks the first screen. The main window must be titled MoTrip, the
 * clock screen must be active with its menu on the window, the splash panel must be hidden, and
 * the five clocks must hold the first five cities in order.
 */
using System.Windows.Forms;
using MoTrip_PPC;
using Xunit;

namespace MoTrip.Tests
{
	public class StartTests : AppTest
	{
		[Fact]
		public void StartShowsTheMainWindowAndTheClockScreenWithTheFirstFiveCities()
		{
			main = App.Start();

			Assert.Equal("MoTrip", main.Text);
			Assert.Same(main.fClock, main.ActiveForm);
			Assert.Same(main.fClock.mainMenuAll, main.Menu);
			Assert.False(App.Get<Panel>(main, "panelSplash").Visible);
			Assert.Equal(new[] { "Beijing", "New York", "New Delhi", "Sydney", "London" }, new[] {
				App.Get<ComboBox>(main.fClock, "comboBox_city").Text,
				App.Get<ComboBox>(main.fClock, "comboBox_city1").Text,
				App.Get<ComboBox>(main.fClock, "comboBox_city2").Text,
				App.Get<ComboBox>(main.fClock, "comboBox_city3").Text,
				App.Get<ComboBox>(main.fClock, "comboBox_city4").Text });
		}
	}
}
