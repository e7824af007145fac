/*
 * Exercises the currency screen with the rates it loads at start: 0.85 EUR and 7.05 CNY to the
 * dollar. Any amount typed in one box is converted through USD into the other two boxes, and the
 * sum button adds the current row to running totals. The tests also check the rate boxes and the
 * rates detail form, which hides the currency screen while open and returns to it or to the update
 * screen.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MoTrip_PPC;
using Xunit;

namespace MoTrip.Tests
{
	public class CurrencyTests : AppTest
	{
		private TextBox Box(string name)
		{
			return App.Get<TextBox>(main.fCurrency, name);
		}

		private void Type(string box, string text)
		{
			// The box is focused before its text changes, as it would be when typing.
			Box(box).Focus();
			Box(box).Text = text;
		}

		private double Amount(string box)
		{
			return double.Parse(Box(box).Text);
		}

		[Fact]
		public void AnAmountIsConvertedThroughUsdAndAddedToTheTotals()
		{
			main = App.Start();
			App.Menu(main, "Goto", "Currency");
			ComboBox first = App.Get<ComboBox>(main.fCurrency, "comboBox1");
			Assert.Equal(new object[] { "USD", "EUR", "CNY", "JPY", "GBP", "INR", "AUD" }, new ArrayList(first.Items).ToArray());
			Assert.Equal("EUR", App.Get<ComboBox>(main.fCurrency, "comboBox2").Text);
			Assert.Equal("CNY", App.Get<ComboBox>(main.fCurrency, "comboBox3").Text);

			Type("textBox2_1", "10");
			// 10 EUR at 1.176 USD each gives 11.76 USD, and 11.76 × 7.05 gives 82.908 CNY.
			Assert.Equal(11.76, Amount("textBox1_1"), 6);
			Assert.Equal(10 * 1.176 * 7.05, Amount("textBox3_1"), 6);
			// Letters are dropped, leaving the last number.
			Type("textBox2_1", "10x");
			Assert.Equal("10", Box("textBox2_1").Text);

			App.Click(main.fCurrency, "button_sum");
			App.Click(main.fCurrency, "button_sum");
			// Two presses add the same row twice: 2 × 11.76 = 23.52 USD and 2 × 10 = 20 EUR.
			Assert.Equal(23.52, Amount("textBox_sum1"), 6);
			Assert.Equal(20, Amount("textBox_sum2"), 6);

			// An emptied box counts as nothing.
			Type("textBox2_1", "");
			Assert.Equal("0", Box("textBox1_1").Text);
			App.Click(main.fCurrency, "button_sum");
			Assert.Equal(20, Amount("textBox_sum2"), 6);

			App.Click(main.fCurrency, "button_clear");
			foreach (string box in new[] { "textBox1_1", "textBox2_1", "textBox3_1", "textBox_sum1", "textBox_sum2", "textBox_sum3" })
			{
				Assert.Equal("0", Box(box).Text);
			}
		}

		[Fact]
		public void TheRateBoxesShowTheCrossRatesOfTheChosenCode()
		{
			main = App.Start();
			App.Menu(main, "Goto", "Currency");
			Assert.Equal("0.85EUR", Box("textBox_rate2").Text);
			Assert.Equal("7.05CNY", Box("textBox_rate3").Text);

			App.Get<ComboBox>(main.fCurrency, "comboBox_Selected").SelectedIndex = 1;
			// Index 1 is EUR, so the third box gives one euro in dollars: 1/0.85 ≈ 1.176.
			Assert.Equal("1.176USD", Box("textBox_rate3").Text);

			App.Click(main.fCurrency, "button_updaterate");
			Assert.Same(main.fUpdate, main.ActiveForm);
		}

		[Fact]
		public void RatesDetailListsTheRatesOfTheBaseAndLeadsBackOrToTheUpdateScreen()
		{
			main = App.Start();
			App.Menu(main, "Goto", "Currency");
			App.Click(main.fCurrency, "button_rates");
			FormRatesDetail rates = App.Opened<FormRatesDetail>();
			// The detail form is hosted inside the main window, like the screens.
			Assert.Same(main, rates.Parent);
			Assert.False(main.fCurrency.Visible);
			ListBox list = App.Get<ListBox>(rates, "listBox1");
			// Seven codes less the base leave six lines.
			Assert.Equal(6, list.Items.Count);
			Assert.Equal("EUR  Euro 0.85", list.Items[0]);

			App.Get<ComboBox>(rates, "comboBox_base").SelectedIndex = 1;
			Assert.Equal("USD  United States Dollar 1.176", list.Items[0]);

			App.Click(rates, "button_OK");
			Assert.False(rates.Visible);
			Assert.Same(main.fCurrency, main.ActiveForm);
			Assert.True(main.fCurrency.Visible);

			App.Click(main.fCurrency, "button_rates");
			App.Click(App.Opened<FormRatesDetail>(), "btnUpdate");
			Assert.Same(main.fUpdate, main.ActiveForm);
			// Child index 0 puts the update screen in front of the other hosted forms.
			Assert.Equal(0, main.Controls.GetChildIndex(main.fUpdate));
		}
	}
}
