/*
 * Converts amounts among three currencies picked in combo boxes, using per-currency to-USD and
 * from-USD rates read from a currency store owned by the parent FormMoTrip. Typing in one amount
 * box recomputes the other two, and focus checks keep those programmatic writes from starting
 * further recomputation. SUM adds the current amounts into running totals and CLEAR resets
 * everything. initRateTable must run after the form is hosted, because it fills the combo boxes
 * and sets the store that every conversion reads. Buttons and menu items hand navigation over to
 * the parent form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MoTrip_PPC
{
	public class FormCurrency : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCurrency;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.TextBox textBox1_1;
		private System.Windows.Forms.TextBox textBox2_1;
		private System.Windows.Forms.TextBox textBox3_1;
		private System.Windows.Forms.TextBox textBox_sum1;
		private System.Windows.Forms.TextBox textBox_sum2;
		private System.Windows.Forms.TextBox textBox_sum3;
		private System.Windows.Forms.Button button_sum;
		private System.Windows.Forms.Button button_clear;
		private System.Windows.Forms.Button button_rates;
		private System.Windows.Forms.Button button_updaterate;
		private System.Windows.Forms.TextBox textBox_rate2;
		private System.Windows.Forms.TextBox textBox_rate3;
		/// <summary>
		/// Set only in initRateTable; getCurrencyByCode dereferences it, so no conversion or rate
		/// display can run before that call.
		/// </summary>
		private Storage.CurrencyFileStorage cfs;
		/// <summary>
		/// Holds the three currently chosen codes in column order; picking one shows its rate
		/// against the other two.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox_Selected;
		private System.Windows.Forms.PictureBox pictureBoxNav;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.MainMenu mainMenuAll;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miClock;
		private System.Windows.Forms.MenuItem miWorld;
		private System.Windows.Forms.MenuItem miCurrency;
		private System.Windows.Forms.MenuItem miUpdate;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem miCredit;
		private System.Windows.Forms.MenuItem miAbout;
		private System.Windows.Forms.Label lbl1;

		public FormCurrency()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new
				System.Resources.ResourceManager(typeof(FormCurrency));
			this.panelCurrency = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.comboBox_Selected = new System.Windows.Forms.ComboBox();
			this.textBox_rate3 = new System.Windows.Forms.TextBox();
			this.textBox_rate2 = new System.Windows.Forms.TextBox();
			this.button_updaterate = new System.Windows.Forms.Button();
			this.button_rates = new System.Windows.Forms.Button();
			this.button_clear = new System.Windows.Forms.Button();
			this.button_sum = new System.Windows.Forms.Button();
			this.textBox_sum3 = new System.Windows.Forms.TextBox();
			this.textBox_sum2 = new System.Windows.Forms.TextBox();
			this.textBox_sum1 = new System.Windows.Forms.TextBox();
			this.textBox3_1 = new System.Windows.Forms.TextBox();
			this.textBox2_1 = new System.Windows.Forms.TextBox();
			this.textBox1_1 = new System.Windows.Forms.TextBox();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.pictureBoxNav = new System.Windows.Forms.PictureBox();
			this.mainMenuAll = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miClock = new System.Windows.Forms.MenuItem();
			this.miWorld = new System.Windows.Forms.MenuItem();
			this.miCurrency = new System.Windows.Forms.MenuItem();
			this.miUpdate = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miCredit = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			// 
			// panelCurrency
			// 
			this.panelCurrency.Controls.Add(this.label1);
			this.panelCurrency.Controls.Add(this.lbl1);
			this.panelCurrency.Controls.Add(this.comboBox_Selected);
			this.panelCurrency.Controls.Add(this.textBox_rate3);
			this.panelCurrency.Controls.Add(this.textBox_rate2);
			this.panelCurrency.Controls.Add(this.button_updaterate);
			this.panelCurrency.Controls.Add(this.button_rates);
			this.panelCurrency.Controls.Add(this.button_clear);
			this.panelCurrency.Controls.Add(this.button_sum);
			this.panelCurrency.Controls.Add(this.textBox_sum3);
			this.panelCurrency.Controls.Add(this.textBox_sum2);
			this.panelCurrency.Controls.Add(this.textBox_sum1);
			this.panelCurrency.Controls.Add(this.textBox3_1);
			this.panelCurrency.Controls.Add(this.textBox2_1);
			this.panelCurrency.Controls.Add(this.textBox1_1);
			this.panelCurrency.Controls.Add(this.comboBox3);
			this.panelCurrency.Controls.Add(this.comboBox2);
			this.panelCurrency.Controls.Add(this.comboBox1);
			this.panelCurrency.Controls.Add(this.pictureBoxNav);
			this.panelCurrency.Size = new System.Drawing.Size(248, 272);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(96, 139);
			this.label1.Size = new System.Drawing.Size(12, 15);
			this.label1.Text = "=";
			// 
			// lbl1
			// 
			this.lbl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbl1.Location = new System.Drawing.Point(34, 139);
			this.lbl1.Size = new System.Drawing.Size(8, 17);
			this.lbl1.Text = "1";
			// 
			// comboBox_Selected
			// 
			this.comboBox_Selected.Location = new System.Drawing.Point(48, 136);
			this.comboBox_Selected.Size = new System.Drawing.Size(48, 20);
			this.comboBox_Selected.SelectedValueChanged += new System.EventHandler(this.comboBox_Selected_SelectedValueChanged);
			// 
			// textBox_rate3
			// 
			this.textBox_rate3.Location = new System.Drawing.Point(112, 168);
			this.textBox_rate3.ReadOnly = true;
			this.textBox_rate3.Size = new System.Drawing.Size(120, 21);
			this.textBox_rate3.Text = "1.72";
			// 
			// textBox_rate2
			// 
			this.textBox_rate2.Location = new System.Drawing.Point(112, 136);
			this.textBox_rate2.ReadOnly = true;
			this.textBox_rate2.Size = new System.Drawing.Size(120, 21);
			this.textBox_rate2.Text = "0.88";
			// 
			// button_updaterate
			// 
			this.button_updaterate.Location = new System.Drawing.Point(136, 232);
			this.button_updaterate.Size = new System.Drawing.Size(88, 24);
			this.button_updaterate.Text = "Update rates";
			this.button_updaterate.Click += new System.EventHandler(this.button_updaterate_Click);
			// 
			// button_rates
			// 
			this.button_rates.Location = new System.Drawing.Point(168, 96);
			this.button_rates.Size = new System.Drawing.Size(56, 24);
			this.button_rates.Text = "RATES";
			this.button_rates.Click += new System.EventHandler(this.button_rates_Click);
			// 
			// button_clear
			// 
			this.button_clear.Location = new System.Drawing.Point(104, 96);
			this.button_clear.Size = new System.Drawing.Size(56, 24);
			this.button_clear.Text = "CLEAR";
			this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
			// 
			// button_sum
			// 
			this.button_sum.Location = new System.Drawing.Point(40, 96);
			this.button_sum.Size = new System.Drawing.Size(56, 24);
			this.button_sum.Text = "SUM";
			this.button_sum.Click += new System.EventHandler(this.button_sum_Click);
			// 
			// textBox_sum3
			// 
			this.textBox_sum3.Location = new System.Drawing.Point(168, 72);
			this.textBox_sum3.ReadOnly = true;
			this.textBox_sum3.Size = new System.Drawing.Size(56, 21);
			this.textBox_sum3.Text = "0";
			// 
			// textBox_sum2
			// 
			this.textBox_sum2.Location = new System.Drawing.Point(104, 72);
			this.textBox_sum2.ReadOnly = true;
			this.textBox_sum2.Size = new System.Drawing.Size(56, 21);
			this.textBox_sum2.Text = "0";
			// 
			// textBox_sum1
			// 
			this.textBox_sum1.Location = new System.Drawing.Point(40, 72);
			this.textBox_sum1.ReadOnly = true;
			this.textBox_sum1.Size = new System.Drawing.Size(56, 21);
			this.textBox_sum1.Text = "0";
			// 
			// textBox3_1
			// 
			this.textBox3_1.Location = new System.Drawing.Point(168, 48);
			this.textBox3_1.Size = new System.Drawing.Size(56, 21);
			this.textBox3_1.Text = "0";
			this.textBox3_1.TextChanged += new System.EventHandler(this.textBox3_1_TextChanged);
			// 
			// textBox2_1
			// 
			this.textBox2_1.Location = new System.Drawing.Point(104, 48);
			this.textBox2_1.Size = new System.Drawing.Size(56, 21);
			this.textBox2_1.Text = "0";
			this.textBox2_1.TextChanged += new System.EventHandler(this.textBox2_1_TextChanged);
			// 
			// textBox1_1
			// 
			this.textBox1_1.Location = new System.Drawing.Point(40, 48);
			this.textBox1_1.Size = new System.Drawing.Size(56, 21);
			this.textBox1_1.Text = "0";
			this.textBox1_1.TextChanged += new System.EventHandler(this.textBox1_1_TextChanged);
			// 
			// comboBox3
			// 
			this.comboBox3.Location = new System.Drawing.Point(168, 16);
			this.comboBox3.Size = new System.Drawing.Size(56, 20);
			this.comboBox3.SelectedValueChanged += new System.EventHandler(this.comboBox3_SelectedValueChanged);
			// 
			// comboBox2
			// 
			this.comboBox2.Location = new System.Drawing.Point(104, 16);
			this.comboBox2.Size = new System.Drawing.Size(56, 20);
			this.comboBox2.SelectedValueChanged += new System.EventHandler(this.comboBox2_SelectedValueChanged);
			// 
			// comboBox1
			// 
			this.comboBox1.Location = new System.Drawing.Point(40, 16);
			this.comboBox1.Size = new System.Drawing.Size(56, 20);
			this.comboBox1.SelectedValueChanged += new System.EventHandler(this.comboBox1_SelectedValueChanged);
			// 
			// pictureBoxNav
			// 
			this.pictureBoxNav.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxNav.Image")));
			this.pictureBoxNav.Size = new System.Drawing.Size(27, 266);
			this.pictureBoxNav.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// mainMenuAll
			// 
			this.mainMenuAll.MenuItems.Add(this.menuItem1);
			this.mainMenuAll.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.MenuItems.Add(this.miClock);
			this.menuItem1.MenuItems.Add(this.miWorld);
			this.menuItem1.MenuItems.Add(this.miCurrency);
			this.menuItem1.MenuItems.Add(this.miUpdate);
			this.menuItem1.Text = "Goto";
			// 
			// miClock
			// 
			this.miClock.Text = "Clock";
			this.miClock.Click += new System.EventHandler(this.miClock_Click);
			// 
			// miWorld
			// 
			this.miWorld.Text = "World";
			this.miWorld.Click += new System.EventHandler(this.miWorld_Click);
			// 
			// miCurrency
			// 
			this.miCurrency.Text = "Currency";
			this.miCurrency.Click += new System.EventHandler(this.miCurrency_Click);
			// 
			// miUpdate
			// 
			this.miUpdate.Text = "DirectUpdate";
			this.miUpdate.Click += new System.EventHandler(this.miUpdate_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.MenuItems.Add(this.miCredit);
			this.menuItem2.MenuItems.Add(this.miAbout);
			this.menuItem2.Text = "Tools";
			// 
			// miCredit
			// 
			this.miCredit.Text = "Credit";
			this.miCredit.Click += new System.EventHandler(this.miCredit_Click);
			// 
			// miAbout
			// 
			this.miAbout.Text = "About";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// FormCurrency
			// 
			this.ClientSize = new System.Drawing.Size(250, 280);
			this.Controls.Add(this.panelCurrency);
			this.Menu = this.mainMenuAll;
			this.MinimizeBox = false;
			this.Text = "Currency";
			this.Load += new System.EventHandler(this.FormCurrency_Load);

		}
		#endregion

		private void FormCurrency_Load(object sender, System.EventArgs e)
		{
			// Load casts Parent to FormMoTrip, so the form must already be hosted in one; mouse
			// presses on the navigation strip go to the parent's handler.
			pictureBoxNav.MouseDown += new MouseEventHandler(((FormMoTrip)this.Parent).PictureBoxNav_MouseDown);
			textBox_sum1.Text ="0";
			textBox_sum2.Text ="0";
			textBox_sum3.Text ="0";
		}

		private void button_sum_Click(object sender, System.EventArgs e)
		{
			double temp = 0;
			double temp2 = 0;

			// Totals are read-only boxes written only by this code, so they parse; an empty amount
			// box counts as 0. Example: total 5 plus amount 2.5 gives 7.5.
			temp2 = System.Convert.ToDouble(textBox_sum1.Text);
			temp = textBox1_1.Text.Equals("") ? 0 : System.Convert.ToDouble(textBox1_1.Text);
			temp = temp+ temp2;
			textBox_sum1.Text = temp.ToString();
    
			temp2 = System.Convert.ToDouble(textBox_sum2.Text);
			temp = textBox2_1.Text.Equals("") ? 0 : System.Convert.ToDouble(textBox2_1.Text);
			temp = temp + temp2;
			textBox_sum2.Text = temp.ToString();
    
			temp2 = System.Convert.ToDouble(textBox_sum3.Text);
			temp = textBox3_1.Text.Equals("") ? 0 : System.Convert.ToDouble(textBox3_1.Text);
			temp = temp+temp2;
			textBox_sum3.Text = temp.ToString();
		}

		private void button_clear_Click(object sender, System.EventArgs e)
		{
			textBox_sum1.Text ="0";
			textBox_sum2.Text ="0";
			textBox_sum3.Text ="0";
			textBox1_1.Text ="0";
			textBox2_1.Text ="0";
			textBox3_1.Text ="0";
		}

		/// <summary>
		/// Each code goes into all three lists in store order, and the first three entries are
		/// preselected, so the store needs at least three currencies or setting SelectedIndex
		/// throws. Each assignment fires that list's SelectedValueChanged handler.
		/// </summary>
		public void initRateTable()
		{
			this.cfs = ((FormMoTrip)this.Parent).currencyfs;
			int size = cfs.getCurrencyCount();
			Storage.Currency temp;
			for (int i=0;i<size;i++)
			{
				temp = cfs.getCurrency(i);
				comboBox1.Items.Add(temp.code);
				comboBox2.Items.Add(temp.code);
				comboBox3.Items.Add(temp.code);
			}
			comboBox1.SelectedIndex = 0;
			comboBox2.SelectedIndex = 1;
			comboBox3.SelectedIndex = 2;
		}

		/// <summary>
		/// Rebuilds the chosen-code list from all three selections in column order; its handler
		/// shows rates only once all three exist, which covers the partial state while
		/// initRateTable is still selecting.
		/// </summary>
		private void comboBox1_SelectedValueChanged(object sender, System.EventArgs e)
		{
			comboBox_Selected.Items.Clear();
			if (comboBox1.SelectedItem != null)
			{
				comboBox_Selected.Items.Add(comboBox1.SelectedItem);
			}

			if (comboBox2.SelectedItem != null)
			{
				comboBox_Selected.Items.Add(comboBox2.SelectedItem);
			}

			if (comboBox3.SelectedItem != null)
			{
				comboBox_Selected.Items.Add(comboBox3.SelectedItem);
			}
			comboBox_Selected.SelectedIndex=0;
			// Recalculates from column 2, whose currency did not change: "0" is written while the
			// box is unfocused, which its handler ignores, so restoring the saved text after Focus
			// is a real change that the now-focused handler acts on.
			String temp = textBox2_1.Text;
			textBox2_1.Text = "0";
			textBox2_1.Focus();
			textBox2_1.Text = temp;
		}

		private void comboBox2_SelectedValueChanged(object sender, System.EventArgs e)
		{
			comboBox_Selected.Items.Clear();
			if (comboBox1.SelectedItem != null)
			{
				comboBox_Selected.Items.Add(comboBox1.SelectedItem);
			}

			if (comboBox2.SelectedItem != null)
			{
				comboBox_Selected.Items.Add(comboBox2.SelectedItem);
			}

			if (comboBox3.SelectedItem != null)
			{
				comboBox_Selected.Items.Add(comboBox3.SelectedItem);
			}
			comboBox_Selected.SelectedIndex=0;
			// Here column 1 keeps its amount and the other two columns are recalculated from it.
			String temp = textBox1_1.Text;
			textBox1_1.Text = "0";
			textBox1_1.Focus();
			textBox1_1.Text = temp;
		}

		private void comboBox3_SelectedValueChanged(object sender, System.EventArgs e)
		{
			comboBox_Selected.Items.Clear();
			if (comboBox1.SelectedItem != null)
			{
				comboBox_Selected.Items.Add(comboBox1.SelectedItem);
			}

			if (comboBox2.SelectedItem != null)
			{
				comboBox_Selected.Items.Add(comboBox2.SelectedItem);
			}

			if (comboBox3.SelectedItem != null)
			{
				comboBox_Selected.Items.Add(comboBox3.SelectedItem);
			}
			comboBox_Selected.SelectedIndex=0;
			// A change in column 3 keeps the amount in column 2 and recalculates columns 1 and 3
			// from it.
			String temp = textBox2_1.Text;
			textBox2_1.Text = "0";
			textBox2_1.Focus();
			textBox2_1.Text = temp;
		}

		private void textBox1_1_TextChanged(object sender, System.EventArgs e)
		{
			// Only edits made while this box has focus propagate; the writes below go to unfocused
			// boxes, whose handlers return at once, so updates cannot loop.
			if (!textBox1_1.Focused)
			{
				return;
			}
			double temp1 = 0;
			double temp2 = 0;
			double temp3 = 0;
			// Each list must have a selection, or ToString is called on null.
			String t1 = comboBox1.SelectedItem.ToString();
			String t2 = comboBox2.SelectedItem.ToString();
			String t3 = comboBox3.SelectedItem.ToString();

			
			if (textBox1_1.Text!=null && !textBox1_1.Text.Equals(""))
			{
				try
				{
					temp1 = System.Convert.ToDouble(textBox1_1.Text);
				}
				catch (System.Exception)
				{
					// A failed parse drops the last character, and the resulting TextChanged runs
					// this handler again on the shorter text. Example: "12a" becomes "12". Empty
					// text leaves the amount at 0, so the other columns show 0.
					textBox1_1.Text = textBox1_1.Text.Substring(0,textBox1_1.Text.Length-1);
					return;
				}
			}

			// Example: 100 units with a source toUsdRate of 0.5 and a target fromUsdRate of 2
			// gives 100 × 1.0 = 100.
			temp2 = temp1 * getExchangeRateByCode(t1, t2);
			temp3 = temp1 * getExchangeRateByCode(t1, t3);
			textBox2_1.Text = temp2.ToString();
			textBox3_1.Text = temp3.ToString();
		}

		/// <summary>
		/// The selected code is the source, and the next two codes, wrapping modulo 3, are the
		/// targets. Example: index 2 uses item 0 as t2 and item 1 as t3.
		/// </summary>
		private void comboBox_Selected_SelectedValueChanged(object sender, System.EventArgs e)
		{
			 double rate2=0;
			 double rate3=0;
			 int index = comboBox_Selected.SelectedIndex;
			if (comboBox_Selected.Items.Count == 3)
			{
				String t1 = comboBox_Selected.Items[index].ToString();
				String t2 = comboBox_Selected.Items[(index+1)%3].ToString();
				String t3 = comboBox_Selected.Items[(index+2)%3].ToString();
				rate2 = getExchangeRateByCode(t1, t2);
				rate3 = getExchangeRateByCode(t1, t3);
				// The rate is shown with the target code appended right after the number.
				textBox_rate2.Text = rate2.ToString()+t2;
				textBox_rate3.Text = rate3.ToString()+t3;
			}
		}

		private double getExchangeRateByCode(String source, String des)
		{
			// Both codes come from the same store that filled the lists, so a lookup finds them
			// unless the store changes between calls.
			Storage.Currency t1 = this.getCurrencyByCode(source);
			Storage.Currency t2 = this.getCurrencyByCode(des);
			return this.getExchangeRate(t1, t2);
		}

		/// <summary>
		/// Converts through USD by multiplying the source's to-USD rate by the target's from-USD
		/// rate. Example: 1.25 × 0.8 = 1.0. Rates are stored as strings and parsed with the current
		/// culture.
		/// </summary>
		private double getExchangeRate(Storage.Currency source, Storage.Currency des)
		{
			double sRate = double.Parse(source.toUsdRate);
			double endRate = double.Parse(des.fromUsdRate);
			return sRate*endRate;
		}

		/// <summary>
		/// Linear scan in which the first matching code wins; returns null when no entry matches.
		/// </summary>
		private Storage.Currency getCurrencyByCode(String scode)
		{
			int size = cfs.getCurrencyCount();
			Storage.Currency temp;
			for (int i=0;i<size;i++)
			{
				temp = cfs.getCurrency(i);
				if (temp.code.Equals(scode))
				{
					return temp;
				}
			}

			return null;
		}

		private void textBox2_1_TextChanged(object sender, System.EventArgs e)
		{
			if (!textBox2_1.Focused)
			{
				return;
			}
			double temp1 = 0;
			double temp2 = 0;
			double temp3 = 0;
			String t1 = comboBox1.SelectedItem.ToString();
			String t2 = comboBox2.SelectedItem.ToString();
			String t3 = comboBox3.SelectedItem.ToString();

			if (textBox2_1.Text!=null && !textBox2_1.Text.Equals(""))
			{
				try
				{
					temp2 = System.Convert.ToDouble(textBox2_1.Text);
				}
				catch (System.Exception)
				{
					textBox2_1.Text = textBox2_1.Text.Substring(0,textBox2_1.Text.Length-1);
					return;
				}
			}

			// Same scheme with column 2 as the source: its to-USD rate times each target's
			// from-USD rate.
			temp1 = temp2 * getExchangeRateByCode(t2, t1);
			temp3 = temp2 * getExchangeRateByCode(t2, t3);
			textBox1_1.Text = temp1.ToString();
			textBox3_1.Text = temp3.ToString();
		}

		private void textBox3_1_TextChanged(object sender, System.EventArgs e)
		{
			if (!textBox3_1.Focused)
			{
				return;
			}
			double temp1 = 0;
			double temp2 = 0;
			double temp3 = 0;
			String t1 = comboBox1.SelectedItem.ToString();
			String t2 = comboBox2.SelectedItem.ToString();
			String t3 = comboBox3.SelectedItem.ToString();

			if (textBox3_1.Text!= null && !textBox3_1.Text.Equals(""))
			{
				try
				{
					temp3 = System.Convert.ToDouble(textBox3_1.Text);
				}
				catch (System.Exception)
				{
					textBox3_1.Text = textBox3_1.Text.Substring(0,textBox3_1.Text.Length-1);
					textBox3_1.Focus();
					return;
				}
			}
			temp1 = temp3 * getExchangeRateByCode(t3, t1);
			temp2 = temp3 * getExchangeRateByCode(t3, t2);
			textBox1_1.Text = temp1.ToString();
			textBox2_1.Text = temp2.ToString();
		}

		/// <summary>
		/// Does the same as the DirectUpdate menu item: it asks the parent to switch to the update
		/// form.
		/// </summary>
		public void button_updaterate_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)this.Parent).OnChangeForm(FormMoTrip.FORM_ENUM.Update);
		}

		private void button_rates_Click(object sender, System.EventArgs e)
		{
			// The detail form is hosted by the parent, this form is hidden, and its data is loaded
			// before it is shown.
			FormRatesDetail formRatesDetail = new FormRatesDetail();
			((FormMoTrip)this.Parent).HostForm(formRatesDetail);
			this.Hide();
			formRatesDetail.BringToFront();
			formRatesDetail.initFormData();
			formRatesDetail.Show();
		}

		/// <summary>
		/// Menu handlers leave navigation and dialogs to the parent form.
		/// </summary>
		private void miClock_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)this.Parent).OnChangeForm(FormMoTrip.FORM_ENUM.Clock);
		}

		private void miWorld_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)this.Parent).OnChangeForm(FormMoTrip.FORM_ENUM.World); 
		}

		private void miCurrency_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)this.Parent).OnChangeForm(FormMoTrip.FORM_ENUM.Currency);
		}

		private void miUpdate_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)this.Parent).OnChangeForm(FormMoTrip.FORM_ENUM.Update);
		}

		private void miCredit_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)this.Parent).OnPopupDialog(FormMoTrip.DIALOG_ENUM.Credit);
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)this.Parent).OnPopupDialog(FormMoTrip.DIALOG_ENUM.About);
		}

		public void RefreshDynamicUIFromData(){}
	}
}
