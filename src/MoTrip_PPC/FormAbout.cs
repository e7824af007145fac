using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MoTrip_PPC
{
	/// <summary>
	/// Summary description for FormAbout.
	/// </summary>
	public class FormAbout : System.Windows.Forms.Form 
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelRegUser;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MainMenu mainMenu2;
		private System.Windows.Forms.Label label4;

		public FormAbout()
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
			this.label4 = new System.Windows.Forms.Label();
			this.labelRegUser = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mainMenu2 = new System.Windows.Forms.MainMenu();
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
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Size = new System.Drawing.Size(184, 16);
			this.label2.Text = "Copyright (C) 2004-2005";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(8, 96);
			this.label3.Size = new System.Drawing.Size(208, 16);
			this.label3.Text = "Dalvotix Software Technology Ltd.";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(9, 120);
			this.label4.Size = new System.Drawing.Size(184, 16);
			this.label4.Text = "All rights reserved.";
			// 
			// labelRegUser
			// 
			this.labelRegUser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.labelRegUser.Location = new System.Drawing.Point(16, 181);
			this.labelRegUser.Size = new System.Drawing.Size(200, 16);
			// 
			// buttonOK
			// 
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.buttonOK.Location = new System.Drawing.Point(80, 205);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormAbout
			// 
			this.ClientSize = new System.Drawing.Size(240, 235);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelRegUser);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Menu = this.mainMenu2;
			this.MinimizeBox = false;
			this.Text = "About";
		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The other dialogs dispose themselves, but this one calls Close, so a form shown
			// modally is hidden and left for its caller to dispose.
			Close();
		}
	}
}
