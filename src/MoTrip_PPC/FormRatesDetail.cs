/*
 * Lets the user pick a base currency and lists every other currency's rate against it, computed
 * from the currency storage held by the hosting main window. The form must be a child of
 * FormMoTrip before initFormData runs, since both the data and the screen switches go through its
 * Parent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Storage;
 
namespace MoTrip_PPC
{
	/// <summary>
	/// Summary description for FormRatesDetail.
	/// </summary>
	public class FormRatesDetail : System.Windows.Forms.Form
	{
		#region UI Component
		private System.Windows.Forms.MainMenu mmEmpty;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox_base;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button_OK;
		public bool registerResult = false;
		#endregion

		#region User Data
		private Storage.CurrencyFileStorage cfs;

		#endregion
		public FormRatesDetail()
		{
			//
			// Required for Windows Form Designer support
			//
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
			this.btnUpdate = new System.Windows.Forms.Button();
			this.mmEmpty = new System.Windows.Forms.MainMenu();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.comboBox_base = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(120, 198);
			this.btnUpdate.Size = new System.Drawing.Size(88, 24);
			this.btnUpdate.Text = "Update Now!";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn1);
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.HeaderText = "112";
			this.dataGridTextBoxColumn1.NullText = "(null)";
			// 
			// listBox1
			// 
			this.listBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.listBox1.Items.Add("CNY\tChinese Renminbi(Yuan)\t8.27");
			this.listBox1.Items.Add("CAD\tCandian Dollar\t\t1.20");
			this.listBox1.Items.Add("...\t......\t\t\t....");
			this.listBox1.Location = new System.Drawing.Point(8, 56);
			this.listBox1.Size = new System.Drawing.Size(216, 128);
			// 
			// comboBox_base
			// 
			this.comboBox_base.Items.Add("USD - United States Dollar");
			this.comboBox_base.Location = new System.Drawing.Point(56, 8);
			this.comboBox_base.Size = new System.Drawing.Size(160, 21);
			this.comboBox_base.SelectedValueChanged += new System.EventHandler(this.comboBox_base_SelectedValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(19, 11);
			this.label1.Size = new System.Drawing.Size(31, 16);
			this.label1.Text = "Base";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Size = new System.Drawing.Size(216, 20);
			this.label2.Text = "Symbol       Name              Rates";
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(48, 200);
			this.button_OK.Size = new System.Drawing.Size(40, 24);
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// FormRatesDetail
			// 
			this.ClientSize = new System.Drawing.Size(234, 232);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox_base);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.btnUpdate);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.Menu = this.mmEmpty;
			this.MinimizeBox = false;
			this.Text = "Currency Detail";

		}
		#endregion

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)this.Parent).OnChangeForm(FormMoTrip.FORM_ENUM.Update);
		}

		
		/// <summary>
		/// Each item is written as code, a dash, then name, and the selection handler takes the
		/// text before the first dash as the code, so codes must not contain a dash. Setting
		/// SelectedIndex to 0 fires that handler and fills the list, and it needs at least one
		/// currency.
		/// </summary>
		public void initFormData()
		{
			cfs = ((FormMoTrip)this.Parent).currencyfs;
			int count = cfs.getCurrencyCount();
			Storage.Currency currency;

			comboBox_base.Items.Clear();

			for(int i =0;i< count; i++)
			{
				currency = cfs.getCurrency(i);
				comboBox_base.Items.Add(currency.code+"-"+currency.currencyName);
			}
			comboBox_base.SelectedIndex = 0;
		}

		

		private void comboBox_base_SelectedValueChanged(object sender, System.EventArgs e)
		{
			listBox1.Items.Clear();
			Storage.Currency newCurrency, oldCurrency;
			String currencyText = comboBox_base.SelectedItem.ToString();
			
			string[] codeAndText = currencyText.Split('-');
			string currencyCode = codeAndText[0];
			oldCurrency = cfs.getCurrencyByCode(currencyCode);
			double newRate, baseRate;
			// Each listed rate is the base's toUsdRate times the other currency's fromUsdRate;
			// with 0.5 and 8.0 the list shows 4. The base currency itself is skipped by comparing
			// codes.
			baseRate = double.Parse(oldCurrency.toUsdRate);
			newRate = 0;
			int rc = cfs.getCurrencyCount();
			for(int i =0;i< rc; i++)
			{
				newCurrency = cfs.getCurrency(i);
				if(!newCurrency.code.Equals(oldCurrency.code))
				{
					newRate = baseRate * double.Parse(newCurrency.fromUsdRate);
					listBox1.Items.Add(newCurrency.code+"  "+ newCurrency.currencyName+" "+ newRate);
				}
			}
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			((FormMoTrip)this.Parent).OnChangeForm(FormMoTrip.FORM_ENUM.Currency);
		}
	}
}
