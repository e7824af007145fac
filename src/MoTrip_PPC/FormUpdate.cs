/*
 * Runs the online update screen inside a FormMoTrip parent, where the user enters a service code
 * and starts a background update that the form then polls. The update button disables itself,
 * enables Cancel, hands the code and the parent's update log storage to BackendThread, and starts
 * a 300 ms timer. Each tick shows WorkerThread's message and steps the progress bar. When the
 * worker reports completion, the timer stops, the buttons are restored, and the parent reloads and
 * redraws its data. Every handler casts Parent to FormMoTrip, so the form only works once it is
 * hosted by one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Dalvotix.Mobile.PPC;
using Storage;

namespace MoTrip_PPC
{
	/// <summary>
	/// Update service UI
	/// </summary>
	public class FormUpdate : System.Windows.Forms.Form
	{
		private const string LANG_EN = "English(Default)";
		private const string LANG_CS = "Chinese Simplified";
		
		/// <summary>
		/// Amount added to the bar on each tick. With the default Maximum of 100, a value of 90
		/// becomes 100, but 100 would become 110, so it wraps to 0. The bar therefore cycles as an
		/// activity indicator, not as real progress.
		/// </summary>
		private const int PROGRESS_STEP_VALUE = 10;

		private System.Windows.Forms.PictureBox pictureBoxNav;
		private System.Windows.Forms.Label labelHomeCity;
		
		private System.Windows.Forms.Label labelLast;
		
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbResult;
		private System.Windows.Forms.TextBox tbServiceCode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnLiveUpdate;
		private System.Windows.Forms.Panel panelUpdate;
		public System.Windows.Forms.MainMenu mainMenuAll;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miClock;
		private System.Windows.Forms.MenuItem miWorld;
		private System.Windows.Forms.MenuItem miCurrency;
		private System.Windows.Forms.MenuItem miUpdate;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem miCredit;
		private System.Windows.Forms.MenuItem miAbout;
		private System.Windows.Forms.ComboBox cbLang;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panelToday;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Timer timerUpdateChecker;
		private System.Windows.Forms.ProgressBar progressBarActive;

		public FormUpdate()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormUpdate));
			this.pictureBoxNav = new System.Windows.Forms.PictureBox();
			this.labelHomeCity = new System.Windows.Forms.Label();
			this.panelToday = new System.Windows.Forms.Panel();
			this.panelUpdate = new System.Windows.Forms.Panel();
			this.progressBarActive = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cbLang = new System.Windows.Forms.ComboBox();
			this.tbServiceCode = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnLiveUpdate = new System.Windows.Forms.Button();
			this.tbResult = new System.Windows.Forms.TextBox();
			this.labelLast = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.mainMenuAll = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miClock = new System.Windows.Forms.MenuItem();
			this.miWorld = new System.Windows.Forms.MenuItem();
			this.miCurrency = new System.Windows.Forms.MenuItem();
			this.miUpdate = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miCredit = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			this.timerUpdateChecker = new System.Windows.Forms.Timer();

			// 
			// pictureBoxNav
			// 
			this.pictureBoxNav.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxNav.Image")));
			this.pictureBoxNav.Size = new System.Drawing.Size(27, 266);
			this.pictureBoxNav.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;

			// 
			// labelHomeCity
			// 
			this.labelHomeCity.Location = new System.Drawing.Point(112, -32);
			this.labelHomeCity.Size = new System.Drawing.Size(80, 24);
			this.labelHomeCity.Text = "Paris, FR";

			// 
			// panelToday
			// 
			this.panelToday.BackColor = System.Drawing.Color.White;
			this.panelToday.Controls.Add(this.panelUpdate);
			this.panelToday.Controls.Add(this.pictureBoxNav);
			this.panelToday.Controls.Add(this.labelHomeCity);
			this.panelToday.Size = new System.Drawing.Size(240, 267);

			// 
			// panelUpdate
			// 
			this.panelUpdate.Controls.Add(this.progressBarActive);
			this.panelUpdate.Controls.Add(this.btnCancel);
			this.panelUpdate.Controls.Add(this.label3);
			this.panelUpdate.Controls.Add(this.cbLang);
			this.panelUpdate.Controls.Add(this.tbServiceCode);
			this.panelUpdate.Controls.Add(this.label2);
			this.panelUpdate.Controls.Add(this.btnLiveUpdate);
			this.panelUpdate.Controls.Add(this.tbResult);
			this.panelUpdate.Controls.Add(this.labelLast);
			this.panelUpdate.Controls.Add(this.label1);
			this.panelUpdate.Location = new System.Drawing.Point(30, 7);
			this.panelUpdate.Size = new System.Drawing.Size(202, 248);

			// 
			// progressBarActive
			// 
			this.progressBarActive.Location = new System.Drawing.Point(1, 224);
			this.progressBarActive.Size = new System.Drawing.Size(200, 20);
			// 
			// btnCancel
			// 
			this.btnCancel.Enabled = false;
			this.btnCancel.Location = new System.Drawing.Point(8, 47);
			this.btnCancel.Size = new System.Drawing.Size(85, 24);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(16, 0);
			this.label3.Size = new System.Drawing.Size(8, 16);
			this.label3.Text = "Language";
			this.label3.Visible = false;

			// 
			// cbLang
			// 
			this.cbLang.Location = new System.Drawing.Point(24, 0);
			this.cbLang.Size = new System.Drawing.Size(18, 20);
			this.cbLang.Visible = false;

			// 
			// tbServiceCode
			// 
			this.tbServiceCode.Location = new System.Drawing.Point(86, 16);
			this.tbServiceCode.MaxLength = 12;
			this.tbServiceCode.Size = new System.Drawing.Size(108, 21);
			this.tbServiceCode.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 115);
			this.label2.Size = new System.Drawing.Size(146, 20);
			this.label2.Text = "Last update date";

			// 
			// btnLiveUpdate
			// 
			this.btnLiveUpdate.Location = new System.Drawing.Point(104, 47);
			this.btnLiveUpdate.Size = new System.Drawing.Size(85, 24);
			this.btnLiveUpdate.Text = "Update Now!";
			this.btnLiveUpdate.Click += new System.EventHandler(this.btnLiveUpdate_Click);

			// 
			// tbResult
			// 
			this.tbResult.Location = new System.Drawing.Point(1, 161);
			this.tbResult.Multiline = true;
			this.tbResult.ReadOnly = true;
			this.tbResult.Size = new System.Drawing.Size(200, 64);
			this.tbResult.Text = "You must connect to internet before using update service. For service code, pleas" +
				"e visit http://www.tripsoft.example/motrip/";

			// 
			// labelLast
			// 
			this.labelLast.Location = new System.Drawing.Point(6, 139);
			this.labelLast.Size = new System.Drawing.Size(186, 17);

			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(4, 16);
			this.label1.Size = new System.Drawing.Size(84, 16);
			this.label1.Text = "Service code";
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
			// timerUpdateChecker
			// 
			this.timerUpdateChecker.Interval = 300;
			this.timerUpdateChecker.Tick += new System.EventHandler(this.timerUpdateChecker_Tick);
			// 
			// FormUpdate
			// 
			this.ClientSize = new System.Drawing.Size(298, 273);
			this.Controls.Add(this.panelToday);
			this.Menu = this.mainMenuAll;
			this.MinimizeBox = false;
			this.Text = "Online Update";
			this.Load += new System.EventHandler(this.FormUpdate_Load);
		}
		#endregion

		/// <summary>
		/// Parent is read here, not in the constructor, because it is only set once the form has
		/// been placed in FormMoTrip. The nav strip's presses are routed to the parent's handler.
		/// </summary>
		private void FormUpdate_Load(object sender, System.EventArgs e)
		{
			//Register this mouse event to call button click
			pictureBoxNav.MouseDown += new MouseEventHandler(((FormMoTrip)Parent).PictureBoxNav_MouseDown);

			//Refresh dynamic UI
			RefreshDynamicUIFromData();
		}

		/// <summary>
		/// Public so the parent can re-run it after reloading data. It shows the last update date
		/// from the parent's current log.
		/// </summary>
		public void RefreshDynamicUIFromData()
		{
			//Local instance
			UpdateLogStorage ulf = ((FormMoTrip)Parent).ulfs;

			//Data
			UpdateLog data = ulf.getCurrentLog();

			//Refresh UI
			labelLast.Text = data.lastUpdateDate;
		}

		/// <summary>
		/// Puts the buttons into the running state, so Cancel is the only button enabled.
		/// </summary>
		private void InitUpdateUI()
		{
			btnLiveUpdate.Enabled = false;
			btnCancel.Enabled = true;
			
			progressBarActive.Value = 0;
		}

		private void FinishUpdateUI()
		{
			btnLiveUpdate.Enabled = true;
			btnCancel.Enabled = false;

			progressBarActive.Value = 0;
		}


		private void StartUpdateThread()
		{
			// The language is fixed to "EN". The service code is passed as typed, and the text box
			// caps it at 12 characters.
			BackendThread.BeginThreadUpdateData("EN", tbServiceCode.Text, ((FormMoTrip)Parent).ulfs);
		}

		private void btnLiveUpdate_Click(object sender, System.EventArgs e)
		{
			// Clicks are ignored while a worker is running, so only one update runs at a time.
			if( !WorkerThread.ThreadStatusIsRunning )
			{
				//Update UI status
				InitUpdateUI();

				//Launch worker thread
				StartUpdateThread();

				//Validate parsing complete
				timerUpdateChecker.Enabled = true;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Only requests the abort. It leaves the buttons and the timer unchanged.
			if( WorkerThread.ThreadStatusIsRunning )
			{
				//UI Status
				WorkerThread.AbortCurrentThread();
			}			
		}

		private void timerUpdateChecker_Tick(object sender, System.EventArgs e)
		{
			//Important message
			tbResult.Text = WorkerThread.ThreadMessage;
			
			//Progress bar feedback
			progressBarActive.Value = ((progressBarActive.Value + PROGRESS_STEP_VALUE) > progressBarActive.Maximum) ?
				0 :
				progressBarActive.Value + PROGRESS_STEP_VALUE;

			// The timer is stopped first so this block runs once. LoadData must come before
			// RefreshUIFromData so the parent redraws the newly written data.
			if( WorkerThread.ThreadStatusIsComplete )
			{
				timerUpdateChecker.Enabled = false;

				//External UI status
				FinishUpdateUI();

				//Reload data connection for refresh
				((FormMoTrip)Parent).LoadData();
				
				((FormMoTrip)Parent).RefreshUIFromData();
			}
		}

		private void miCredit_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnPopupDialog( FormMoTrip.DIALOG_ENUM.Credit ) ;
		}

		/// <summary>
		/// The menu handlers only ask the parent to switch forms or show a dialog.
		/// </summary>
		private void miClock_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnChangeForm( FormMoTrip.FORM_ENUM.Clock );
		}

		private void miWorld_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnChangeForm( FormMoTrip.FORM_ENUM.World );
		}

		private void miCurrency_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnChangeForm( FormMoTrip.FORM_ENUM.Currency );
		}

		private void miUpdate_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnChangeForm( FormMoTrip.FORM_ENUM.Update );
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnPopupDialog( FormMoTrip.DIALOG_ENUM.About ) ;
		}
	}
}
