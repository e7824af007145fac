/*
 * Hosts every app screen inside one window. A one-shot startup timer loads all storage objects and
 * builds the clock screen while a splash panel shows progress, then switches to the clock. Later
 * screens are created lazily: calling Show on a screen that does not exist yet throws, and that
 * exception triggers its creation and a retry. Switching hides every hosted screen and the splash,
 * shows the chosen one and takes over its main menu. Child screens reach the shared storage and
 * the switching methods through their Parent, which HostForm sets to this window.
 */
namespace MoTrip_PPC
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FormMoTrip : System.Windows.Forms.Form
	{
		#region UI Component
		private System.Windows.Forms.MainMenu mainMenu1;
		#endregion

		#region Child Forms
		public FormCurrency fCurrency;
		public FormClock fClock;
		public FormUpdate fUpdate;
		public FormWorld fWorld;
		#endregion

		#region UI Componentss
		private System.Windows.Forms.Timer timerStartup;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Panel panelSplash;
		private System.Windows.Forms.PictureBox pictureBox1;
		#endregion

		#region Data
		/// <summary>
		/// Filled by LoadData on the startup tick; hosted screens read these through their Parent,
		/// so they are null before that tick.
		/// </summary>
		public Storage.CityFileStorage cfs;
		public Storage.CurrencyFileStorage currencyfs;
		public Storage.ConfigStorage configcfs;
		public Storage.WeatherFileStorage weatherfs;
		public Storage.UpdateLogStorage ulfs;
		public Storage.TimeZoneStorage timezonefs;
		private System.Windows.Forms.Label labelVersion;
		#endregion

		#region This Form
		/// <summary>
		/// Has the same name as the inherited static Form.ActiveForm, so inside this class the name
		/// means this field; it is null until the first OnChangeForm.
		/// </summary>
		public System.Windows.Forms.Form ActiveForm = null;
		public bool isRegistered = false;
		#endregion

		public FormMoTrip()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			fClock = null;
			fUpdate = null;
			fWorld = null;
			fCurrency = null;
		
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMoTrip));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.panelSplash = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.timerStartup = new System.Windows.Forms.Timer();
            this.labelVersion = new System.Windows.Forms.Label();
            this.panelSplash.Controls.Add(this.labelVersion);
            this.panelSplash.Controls.Add(this.pictureBox1);
            this.panelSplash.Controls.Add(this.progressBar);
            this.panelSplash.Size = new System.Drawing.Size(248, 267);
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 56);
            this.pictureBox1.Size = new System.Drawing.Size(240, 114);
            this.progressBar.Location = new System.Drawing.Point(2, 171);
            this.progressBar.Size = new System.Drawing.Size(240, 22);
            this.timerStartup.Enabled = true;
            this.timerStartup.Interval = 1;
            this.timerStartup.Tick += new System.EventHandler(this.timerStartup_Tick);
            this.labelVersion.Location = new System.Drawing.Point(176, 37);
            this.labelVersion.Size = new System.Drawing.Size(64, 16);
            this.labelVersion.Text = "ver 1.0.0";
            this.ClientSize = new System.Drawing.Size(250, 272);
            this.Controls.Add(this.panelSplash);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Text = "MoTrip";
            this.Click += new System.EventHandler(this.FormMoTrip_Click);
            this.Load += new System.EventHandler(this.FormMoTrip_Load);
        }
		#endregion

		#region Form Element
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main() 
		{
			Application.Run(new FormMoTrip());
		}

		private void FormMoTrip_Load(object sender, System.EventArgs e)
		{
            this.Text = Storage.StringResource.GetStringFromResource(this.GetType().Assembly, "form.main.caption");
		}		
		#endregion

		#region Main Menu Event Handler
		public enum FORM_ENUM
		{
			MoTrip=1, Clock, World, Currency, Update, Route, Register
		}
		public enum DIALOG_ENUM
		{
			Credit=101, About, Register
		}


		#endregion
		#region Change Form Event Handler
		public void OnChangeForm(FormMoTrip.FORM_ENUM fe)
		{
			// Everything is hidden before the branch runs, so afterwards at most one hosted
			// screen, or else the splash, is visible.
			HideAllForms();
			switch(fe)
			{
				case FORM_ENUM.MoTrip:
					panelSplash.Visible = true;
                    ActiveForm = this;
					break;

				case FORM_ENUM.Clock:
					TryShowForm(fe);
					ActiveForm = fClock;
					Menu = fClock.mainMenuAll;
					break;

				case FORM_ENUM.World:
					TryShowForm(fe);
					ActiveForm = fWorld;
					Menu = fWorld.mainMenuAll;
					break;

				case FORM_ENUM.Currency:
					TryShowForm(fe);
					ActiveForm = fCurrency;
					Menu = fCurrency.mainMenuAll;
					break;

				case FORM_ENUM.Update:
					TryShowForm(fe) ;
					ActiveForm = fUpdate;
					Menu = fUpdate.mainMenuAll;
					break;
				
					
				default :
					break;
					
			}
		}

		
		/// <summary>
		/// Index 0 and any out-of-range value give MoTrip; for example, index 3 gives Currency,
		/// whose enum value is 4.
		/// </summary>
		public FORM_ENUM GetFormEnumFromIconIndex(int formIndex)
		{
			switch(formIndex)
			{
				case 0:
					return FORM_ENUM.MoTrip;
				
				case 1:
					
					return FORM_ENUM.Clock;
				
				case 2:
					return FORM_ENUM.World;
				
				case 3:
					return FORM_ENUM.Currency;
				
				case 4:
					return FORM_ENUM.Update;
				
				default:
					return FORM_ENUM.MoTrip;

			}

		
		}

		/// <summary>
		/// ActiveForm must already be set by OnChangeForm, or restoring it after the modal dialog
		/// closes fails on null; Register does nothing.
		/// </summary>
		public void OnPopupDialog(FormMoTrip.DIALOG_ENUM de)
		{
            FormCredit fc;
            switch(de)
			{
				case DIALOG_ENUM.Credit:
                    fc = new FormCredit();

                    fc.ShowDialog();
                    fc.Dispose();

                    fc = null;

                    ActiveForm.BringToFront();
                    ActiveForm.Show();
				
					break;
			
				case DIALOG_ENUM.About:
                    FormAbout fa = new FormAbout();
                    fa.ShowDialog();
                    fa.Dispose();

                    ActiveForm.BringToFront();
                    ActiveForm.Show();

                    fa = null;
				
					break;

				default:
					break;
			}
		}
		#endregion

        /// <summary>
        /// Each screen is hosted before its init method runs, so its Parent is already this window
        /// during init.
        /// </summary>
        private void LoadForm(FormMoTrip.FORM_ENUM fe)
		{
			switch(fe)
			{
				case FORM_ENUM.Clock:
					fClock = new FormClock();
                    HostForm(fClock);
                    fClock.initComboBoxCity();
					fClock.Top = 0;
					fClock.Left = 0;
					
					break;

				case FORM_ENUM.World:
					fWorld	= new FormWorld();
                    HostForm(fWorld);
					fWorld.initData();
					fWorld.Top = 0;
					fWorld.Left = 0;
					
					
					break;

				case FORM_ENUM.Currency:
					fCurrency = new FormCurrency();
                    HostForm(fCurrency);
					fCurrency.initRateTable();
					fCurrency.Top = 0;
					fCurrency.Left = 0;
					
					
					break;

				case FORM_ENUM.Update:
					fUpdate = new FormUpdate();
                    HostForm(fUpdate);
					fUpdate.Top = 0;
					fUpdate.Left = 0;
					
					break;
				

				default:
					break;
			}
		}
		/// <summary>
		/// Hosts a screen in this window as on the device: not top-level, with no caption or
		/// border of its own.
		/// </summary>
		public void HostForm(Form toHost)
		{
			// A form must stop being top-level before it can be added to another control's
			// Controls collection.
			toHost.TopLevel = false;
			toHost.FormBorderStyle = FormBorderStyle.None;
			this.Controls.Add(toHost);
		}

		#region Hide-Show Form
		private void HideAllForms()
		{
			try
			{
				TryHideForm(fClock);
				TryHideForm(fWorld);
				TryHideForm(fCurrency);
				TryHideForm(fUpdate);
			}
			catch(Exception){}
			panelSplash.Visible = false;
		
		}

				
		private void TryHideForm(Form toHide)
		{
			try
			{
				if(toHide != null)
					toHide.Hide();
			}
			catch(Exception)
			{
				toHide = null;
			}
		
		}
		/// <summary>
		/// On the first switch to a screen its field is null, so Show throws
		/// NullReferenceException; the catch builds it with LoadForm and calls this method again,
		/// when the field is no longer null. For example, World goes Show, throw, LoadForm(World),
		/// then Show again.
		/// </summary>
		private void TryShowForm(FormMoTrip.FORM_ENUM fe)
		{
			try
			{
				switch(fe)
				{
					case FORM_ENUM.Clock:
						
						fClock.Show();
						fClock.BringToFront();
						
						break;
					
					case FORM_ENUM.World:
						fWorld.Show();
						fWorld.BringToFront();
						
						break;
					
					case FORM_ENUM.Currency:
						fCurrency.Show();
						fCurrency.BringToFront();
						
						break;
					
					case FORM_ENUM.Update:
						fUpdate.Show();
						fUpdate.BringToFront();
						
						break;
					
					default:
						break;
				}
			}
			catch(Exception)
			{
				LoadForm(fe);
				TryShowForm(fe);
			}
		
		}
		#endregion
	


		#region UI Event Handler

		private void FormMoTrip_Click(object sender, System.EventArgs e)
		{
				
		}
		/// <summary>
		/// Band i covers Y strictly between 2 + 36i and 29 + 36i, and i+1 is the icon index. For
		/// example, Y = 40 falls in band 1 (38 to 65), which gives index 2 and selects World. Y =
		/// 150 falls in band 4, which gives index 5 and selects MoTrip. Taps between bands, such as
		/// Y = 32, change nothing.
		/// </summary>
		public void PictureBoxNav_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int top = 2;
			int textToTextDist = 36;
			int height = 27;

			for(int i = 0; i < 5; i++)
			{
				if(e.Y > top + textToTextDist * i && e.Y < top + textToTextDist*i + height)
				{
					OnChangeForm(GetFormEnumFromIconIndex(i+1));
					return;
				}
				
			}
		}
		#endregion
		#region Data Helper
		/// <summary>
		/// No exception is caught here, so a failing Load skips the remaining loads and propagates
		/// to the startup tick.
		/// </summary>
		public void LoadData()
		{
			

			cfs = new Storage.CityFileStorage();
			cfs.Load();

			configcfs = new Storage.ConfigStorage();
			configcfs.Load();

			weatherfs = new Storage.WeatherFileStorage();
			weatherfs.Load();

			timezonefs = new Storage.TimeZoneStorage();
			timezonefs.Load();

			currencyfs = new Storage.CurrencyFileStorage();
			currencyfs.Load();

			ulfs = new Storage.UpdateLogStorage();
			ulfs.Load();



		}


		/// <summary>
		/// Only screens already created are refreshed; an exception is swallowed and skips the
		/// refreshes after it.
		/// </summary>
		public void RefreshUIFromData()
		{
			try
			{
				if(fUpdate != null)
					fUpdate.RefreshDynamicUIFromData();
				if(fCurrency != null)
					fCurrency.RefreshDynamicUIFromData();
				if(fWorld != null)
					fWorld.RefreshDynamicUIFromData();
				if(fClock != null)
					fClock.RefreshDynamicUIFromData();
			}
			catch(Exception)
			{

			}
		}
		#endregion

		#region timerStartup_Tick
		private void timerStartup_Tick(object sender, System.EventArgs e)
		{
			// Disabled first so the loading runs only once; the 1 ms tick lets the message loop
			// show the splash before loading starts.
			timerStartup.Enabled = false;

			// The bar goes from 0 to 50 after the data loads and to 100 after the clock screen is
			// built, which is the ProgressBar's default Maximum.
			progressBar.Value = 0;
			int seg = 50;
			LoadData();

			progressBar.Value += seg;

			LoadForm(FORM_ENUM.Clock);

			progressBar.Value += seg;


			this.OnChangeForm(FORM_ENUM.Clock);
				
		}
		#endregion

		//helper
		public void SetRegister(bool isReg)
		{
			isRegistered = isReg;
		}
	}

}
