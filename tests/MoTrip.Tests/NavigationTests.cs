/*
 * Checks the ways of moving between screens hosted in the main window: the Goto menu, the rows of
 * the nav strip picture, and the Credit and About dialogs from the Tools menu. It also tests the
 * Conversion dialog. One screen counts as in front only when four things hold together. It is the
 * active form, it is visible, its own mainMenuAll is the window's menu, and it is first among the
 * window's child controls.
 */
using System.Windows.Forms;
using MoTrip_PPC;
using Xunit;

namespace MoTrip.Tests
{
	public class NavigationTests : AppTest
	{
		private void AssertInFront(Form screen)
		{
			Assert.Same(screen, main.ActiveForm);
			Assert.True(screen.Visible);
			Assert.Same(App.Get<MainMenu>(screen, "mainMenuAll"), main.Menu);
			Assert.Equal(0, main.Controls.GetChildIndex(screen));
		}

		[Fact]
		public void EachGotoItemShowsItsScreenWithItsMenu()
		{
			main = App.Start();
			App.Menu(main, "Goto", "World");
			AssertInFront(main.fWorld);
			App.Menu(main, "Goto", "Currency");
			AssertInFront(main.fCurrency);
			App.Menu(main, "Goto", "DirectUpdate");
			AssertInFront(main.fUpdate);
			App.Menu(main, "Goto", "Clock");
			AssertInFront(main.fClock);
			Assert.False(main.fUpdate.Visible);
		}

		[Fact]
		public void EachNavStripRowShowsItsScreen()
		{
			main = App.Start();
			PictureBox nav = App.Get<PictureBox>(main.fClock, "pictureBoxNav");
			// Rows start 36 pixels apart, so y = row top + 10 hits a row. The handler is public
			// and is called directly with a made-up left press.
			int[] rowTops = { 2, 38, 74, 110 };
			main.PictureBoxNav_MouseDown(nav, new MouseEventArgs(MouseButtons.Left, 1, 10, rowTops[1] + 10, 0));
			AssertInFront(main.fWorld);
			main.PictureBoxNav_MouseDown(nav, new MouseEventArgs(MouseButtons.Left, 1, 10, rowTops[2] + 10, 0));
			AssertInFront(main.fCurrency);
			main.PictureBoxNav_MouseDown(nav, new MouseEventArgs(MouseButtons.Left, 1, 10, rowTops[3] + 10, 0));
			AssertInFront(main.fUpdate);
			main.PictureBoxNav_MouseDown(nav, new MouseEventArgs(MouseButtons.Left, 1, 10, rowTops[0] + 10, 0));
			AssertInFront(main.fClock);
			// The gap between two rows is not a row.
			main.PictureBoxNav_MouseDown(nav, new MouseEventArgs(MouseButtons.Left, 1, 10, rowTops[1] - 4, 0));
			AssertInFront(main.fClock);
		}

		[Fact]
		public void CreditAndAboutOpenFromEachScreenAndCloseWithOk()
		{
			main = App.Start();
			// CloseDialogWithOk returns the dialog that was opened, whose type is checked. The
			// screen behind must still be in front afterwards.
			Assert.IsType<FormCredit>(App.CloseDialogWithOk(() => App.Menu(main, "Tools", "Credit")));
			AssertInFront(main.fClock);
			App.Menu(main, "Goto", "World");
			Assert.IsType<FormAbout>(App.CloseDialogWithOk(() => App.Menu(main, "Tools", "About")));
			AssertInFront(main.fWorld);
			App.Menu(main, "Goto", "Currency");
			Assert.IsType<FormCredit>(App.CloseDialogWithOk(() => App.Menu(main, "Tools", "Credit")));
			AssertInFront(main.fCurrency);
			App.Menu(main, "Goto", "DirectUpdate");
			Assert.IsType<FormAbout>(App.CloseDialogWithOk(() => App.Menu(main, "Tools", "About")));
			AssertInFront(main.fUpdate);
		}

		[Fact]
		public void ConversionTurnsKilometresIntoMetresDropsLettersAndClosesWithOk()
		{
			main = App.Start();
			App.Menu(main, "Tools", "Conversion");
			Conversion conversion = App.Opened<Conversion>();
			App.Get<ComboBox>(conversion, "comboBox_source").SelectedItem = "KM";
			App.Get<ComboBox>(conversion, "comboBox_des").SelectedItem = "M";
			TextBox input = App.Get<TextBox>(conversion, "textBox_input");

			input.Text = "5";
			// 5 km gives 5000 m.
			Assert.Equal("5000", App.Get<TextBox>(conversion, "textBox_output").Text);
			input.Text = "1.5x";
			// Letters are dropped from the input, and the output follows the number left: 1.5 km
			// gives 1500 m.
			Assert.Equal("1.5", input.Text);
			Assert.Equal("1500", App.Get<TextBox>(conversion, "textBox_output").Text);
			// The two units without a letter symbol are each found as themselves.
			input.Text = "1";
			App.Get<ComboBox>(conversion, "comboBox_source").SelectedItem = "市里";
			// 1 市里 gives 500 m.
			Assert.Equal("500", App.Get<TextBox>(conversion, "textBox_output").Text);

			App.Click(conversion, "button_OK");
			Assert.True(conversion.IsDisposed);
		}
	}
}
