/*
 * Shows a fixed dialog with the program's name, a credits heading and one credit line, and closes
 * when OK is tapped. The constructor must run InitializeComponent first, because that method
 * creates, places and attaches every control, and wires the button's handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MoTrip_PPC
{
	/// <summary>
	/// Credits of the program, opened from Tools > Credit.
	/// </summary>
	public class FormCredit : System.Windows.Forms.Form 
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonOK;
		/// <summary>
		/// Attached as the form's menu but given no items.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;

		public FormCredit()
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(40, 13);
			this.label1.Size = new System.Drawing.Size(168, 20);
			this.label1.Text = "MobileTrip Lite (v1.0.0)";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Size = new System.Drawing.Size(184, 16);
			this.label2.Text = "Credits";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(8, 96);
			this.label3.Size = new System.Drawing.Size(208, 32);
			this.label3.Text = "Designed and written by Dalvotix Software Technology Ltd.";
			// 
			// buttonOK
			// 
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.buttonOK.Location = new System.Drawing.Point(80, 205);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormCredit
			// 
			this.ClientSize = new System.Drawing.Size(240, 235);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "Credit";
		}
		#endregion

		/// <summary>
		/// OK is the form's only action. Close ends the dialog and sets no result value of its own.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
