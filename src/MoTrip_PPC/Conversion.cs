/*
 * Converts a typed number between units of one category and recomputes the result whenever the
 * user types or changes a unit. The constructor builds the category and length tables, then fills
 * the category box. Selecting the first category fires SelectedValueChanged, which fills the
 * source and target unit boxes. Changes to the input text and to either unit box all call convert.
 * convert looks both symbols up in the length table and scales the value through the unit whose
 * factor is 1. Only the length category has units; the others leave both unit boxes empty, so
 * nothing is converted.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MoTrip_PPC;
using Storage;

namespace MoTrip_PPC
{

	/// <summary>
	/// Summary description for Conversion.
	/// </summary>
	public class Conversion : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox comboBox_type;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox_source;
		private System.Windows.Forms.ComboBox comboBox_des;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox_input;
		private System.Windows.Forms.TextBox textBox_output;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// sType lists the category names in the order they are shown; sLength holds the length
		/// Measure entries that are searched by symbol.
		/// </summary>
		ArrayList sType, sArea, sLength, sWeight, sCapacity;

		public Conversion()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// initData has to run first because initType_Box reads sType, and its selection
			// triggers the unit-box fill.
			initData();
			initType_Box();
		}


		protected override void Dispose(bool disposing )
		{
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox_type = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox_source = new System.Windows.Forms.ComboBox();
			this.comboBox_des = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox_input = new System.Windows.Forms.TextBox();
			this.textBox_output = new System.Windows.Forms.TextBox();
			this.button_OK = new System.Windows.Forms.Button();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.Text = "Conversion:";
			// 
			// comboBox_type
			// 
			this.comboBox_type.Location = new System.Drawing.Point(96, 24);
			this.comboBox_type.Size = new System.Drawing.Size(90, 20);
			this.comboBox_type.SelectedValueChanged += new System.EventHandler(this.comboBox_type_SelectedValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(32, 72);
			this.label2.Size = new System.Drawing.Size(56, 20);
			this.label2.Text = "source:";
			// 
			// comboBox_source
			// 
			this.comboBox_source.Location = new System.Drawing.Point(24, 96);
			this.comboBox_source.Size = new System.Drawing.Size(80, 20);
			this.comboBox_source.SelectedValueChanged += new System.EventHandler(this.comboBox_source_SelectedValueChanged);
			// 
			// comboBox_des
			// 
			this.comboBox_des.Location = new System.Drawing.Point(144, 96);
			this.comboBox_des.Size = new System.Drawing.Size(80, 20);
			this.comboBox_des.SelectedValueChanged += new System.EventHandler(this.comboBox_des_SelectedValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(152, 72);
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.Text = "target:";
			// 
			// textBox_input
			// 
			this.textBox_input.Location = new System.Drawing.Point(16, 144);
			this.textBox_input.Size = new System.Drawing.Size(96, 21);
			this.textBox_input.Text = "";
			this.textBox_input.TextChanged += new System.EventHandler(this.textBox_input_TextChanged);
			// 
			// textBox_output
			// 
			this.textBox_output.Location = new System.Drawing.Point(144, 144);
			this.textBox_output.Size = new System.Drawing.Size(88, 21);
			this.textBox_output.Text = "";
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(88, 208);
			this.button_OK.Size = new System.Drawing.Size(50, 22);
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// Conversion
			// 
			this.ClientSize = new System.Drawing.Size(242, 272);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.textBox_output);
			this.Controls.Add(this.textBox_input);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox_des);
			this.Controls.Add(this.comboBox_source);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBox_type);
			this.Controls.Add(this.label1);
			this.Text = "Conversion";
		}
		#endregion

		private void initType_Box()
		{
			this.comboBox_type.Items.Clear();
			for(int i=0; i<sType.Count; i++)
				comboBox_type.Items.Add(sType[i]);
			this.comboBox_type.SelectedIndex = 0;
		}

		private void initSource_des(String type)
		{
			if(type.Equals("Linear Measure"))
			{
				// Each symbol goes into both unit boxes in table order. Selecting index 0 in each
				// box raises SelectedValueChanged, which runs convert.
				comboBox_source.Items.Clear();
				for(int i=0;i<sLength.Count; i++)
				{
					Measure temp = (Measure)sLength[i];
					comboBox_source.Items.Add(temp.symbol);
					comboBox_des.Items.Add(temp.symbol);
				}
				this.comboBox_source.SelectedIndex = 0;
				this.comboBox_des.SelectedIndex = 0;
			}
			else if(type.Equals("Square Measure"))
			{
				// With both boxes emptied, SelectedItem is null, so convert returns right after
				// parsing the input.
				comboBox_source.Items.Clear();
				comboBox_des.Items.Clear();
			}
			else if(type.Equals("Weight"))
			{
				comboBox_source.Items.Clear();
				comboBox_des.Items.Clear();

			}
			else if(type.Equals("Capacity Measure"))
			{
				comboBox_source.Items.Clear();
				comboBox_des.Items.Clear();
			}

		}

		/// <summary>
		/// Searches length units only and returns null when nothing matches.
		/// </summary>
		private Measure getMeasureBySymbol(string symbol)
		{
			for(int i=0;i<sLength.Count; i++)
			{
				Measure temp = (Measure)sLength[i];
				if(temp.symbol.Equals(symbol))
					return temp;
			}
			return null;
		}

		private void initData()
		{
			this.sType = new ArrayList();
			this.sType.Clear();
			sType.Add("Linear Measure");
			sType.Add("Square Measure");
			sType.Add("Weight");
			sType.Add("Capacity Measure");

			this.sLength = new ArrayList();
			this.sLength.Clear();
			Measure length = new Measure("Linear Measure", "微米", "UM", "0.000001");
			sLength.Add(length);
			length = new Measure("Linear Measure", "忽米", "CMM", "0.00001");
			sLength.Add(length);
			length = new Measure("Linear Measure", "丝米", "DMM", "0.0001");
			sLength.Add(length);
			length = new Measure("Linear Measure", "毫米", "MM", "0.001");
			sLength.Add(length);
			length = new Measure("Linear Measure", "厘米", "CM", "0.01");
			sLength.Add(length);
			length = new Measure("Linear Measure", "分米", "DM", "0.1");
			sLength.Add(length);
			length = new Measure("Linear Measure", "米", "M", "1");
			sLength.Add(length);
			length = new Measure("Linear Measure", "千米", "KM", "1000");
			sLength.Add(length);
			length = new Measure("Linear Measure", "市尺", "市尺", "0.33333333333");
			sLength.Add(length);
			length = new Measure("Linear Measure", "市里", "市里", "500");
			sLength.Add(length);


		}

		private void comboBox_type_SelectedValueChanged(object sender, System.EventArgs e)
		{
			String selectedType = this.comboBox_type.SelectedItem.ToString();
			initSource_des(selectedType);
		}

		private void textBox_input_TextChanged(object sender, System.EventArgs e)
		{
			convert();
		}

		/// <summary>
		/// Runs on every keystroke and every unit change. Any failure, including an empty box, lands
		/// in the catch; with no unit selected nothing is converted.
		/// </summary>
		private void convert()
		{
			String input = this.textBox_input.Text;
			double inputD = 0;
			try
			{
				// Parsing comes before the unit check, so bad input is trimmed even when no units
				// are selected.
				inputD = Double.Parse(input);
				if(this.comboBox_source.SelectedItem==null || this.comboBox_des.SelectedItem==null)
					return;
				String symbol = this.comboBox_source.SelectedItem.ToString();
				Measure sourceMeasure;
				sourceMeasure = getMeasureBySymbol(symbol);
				symbol = this.comboBox_des.SelectedItem.ToString();
				Measure desMeasure;
				desMeasure = getMeasureBySymbol(symbol);
				double outputD = 0;
					if(sourceMeasure!=null && desMeasure!=null)
					{
						// Multiplying by the source factor gives the value in the factor-1 unit,
						// and dividing by the target factor gives the result. For example, 250
						// from CM (0.01) to M (1) is 250*0.01*1 = 2.5, and 5 from KM to M is 5000.
						outputD = inputD*Double.Parse(sourceMeasure.toMainUnit)
							*(1/Double.Parse(desMeasure.toMainUnit));
						this.textBox_output.Text = outputD+"";
					
					}
			}
			catch(Exception)
			{
				// Any failure drops the last character. Setting Text raises TextChanged, which
				// calls convert again, so "1ab" is trimmed to "1a", fails again and becomes "1".
				// An empty box stops the chain and leaves the previous output unchanged.
				if(input.Length > 0)
					this.textBox_input.Text = input.Substring(0, input.Length-1);
			}	
		}

		private void comboBox_source_SelectedValueChanged(object sender, System.EventArgs e)
		{
			convert();
		}

		private void comboBox_des_SelectedValueChanged(object sender, System.EventArgs e)
		{
			convert();
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}


	}


}
