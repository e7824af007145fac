/*
 * Shows a home-city clock and four secondary city clocks, keeps their time, weekday and date
 * labels current, and writes the chosen cities back into the parent's configuration. The form must
 * be hosted in a FormMoTrip: initComboBoxCity copies that parent's city storage and current config
 * into fields. Each city combo box handler pushes the chosen city's time zone and any
 * daylight-saving window into its clock control, and then calls saveConfig. A 500 ms timer reads
 * every clock back into its labels. A hidden alarm panel hands a time, type and message to a
 * single AlarmClock, and the Goto and Tools menus forward to the parent's form switcher or open
 * other forms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MoTrip_PPC.MoControls;

namespace MoTrip_PPC
{
	public class FormClock : System.Windows.Forms.Form
	{
      

		/// <summary>
		/// Holds all the clock labels and city boxes; the form adds it before panel_alarm, so it is
		/// drawn above the alarm panel until that panel is brought to the front.
		/// </summary>
		private System.Windows.Forms.Panel panelToday;
		private System.Windows.Forms.Label labelHomeCity;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBoxNav;
        private System.Windows.Forms.ComboBox comboBox_city;
        /// <summary>
        /// Home-city clock, built in the constructor rather than by the designer and driven by
        /// comboBox_city; the home handlers, timer1_Tick, button_on_Click and button_I_Click all
        /// read its time or zone.
        /// </summary>
        private MOCFControls.MOCFClock bigclock;
        /// <summary>
        /// Each of the four small clocks pairs with the combo box, time, week and date labels that
        /// carry the same digit.
        /// </summary>
        private MOCFControls.MOCFClock smallclock1;
        private MOCFControls.MOCFClock smallclock2;
        private MOCFControls.MOCFClock smallclock3;
        private MOCFControls.MOCFClock smallclock4;
        /// <summary>
        /// Null until initComboBoxCity copies it from the parent, and getCityByName dereferences
        /// it, so no city lookup can run before that call.
        /// </summary>
        private Storage.CityFileStorage cfs;
        /// <summary>
        /// The config object that saveConfig edits in place and hands back to the parent's
        /// configcfs before saving.
        /// </summary>
        private Storage.Config currentConfig;
        /// <summary>
        /// Created lazily on the first ON press and then reused, so there is at most one alarm per
        /// form.
        /// </summary>
        private AlarmClock the_alarm_clock;
        private MOCFControls.MOCFImageButton imageButton;
        private System.Windows.Forms.Label label_country;
        private System.Windows.Forms.Label label_time;
        /// <summary>
        /// Enabled in InitializeComponent with a 500 ms interval, so it starts ticking as soon as
        /// the form exists.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_time1;
        private System.Windows.Forms.ComboBox comboBox_city1;
        private System.Windows.Forms.ComboBox comboBox_city2;
        private System.Windows.Forms.Label label_time2;
        private System.Windows.Forms.ComboBox comboBox_city3;
        private System.Windows.Forms.Label label_time3;
        private System.Windows.Forms.ComboBox comboBox_city4;
        private System.Windows.Forms.Label label_time4;
        private System.Windows.Forms.Button button_I;
        private System.Windows.Forms.Button button_A;
        private System.Windows.Forms.Panel panel_alarm;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.ComboBox comboBox_alarmtype;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_alarmtime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_message;
        private System.Windows.Forms.Button button_on;
        private System.Windows.Forms.Button button_off;
        public System.Windows.Forms.MainMenu mainMenuAll;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem miCredit;
        private System.Windows.Forms.MenuItem miClock;
        private System.Windows.Forms.MenuItem miWorld;
        private System.Windows.Forms.MenuItem miCurrency;
        private System.Windows.Forms.MenuItem miUpdate;
        private System.Windows.Forms.MenuItem miAbout;
        private System.Windows.Forms.MenuItem miConversion;
        private System.Windows.Forms.Label label_week;
        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.Label label_week1;
        private System.Windows.Forms.Label label_date1;
        private System.Windows.Forms.Label label_week2;
        private System.Windows.Forms.Label label_date2;
        private System.Windows.Forms.Label label_week3;
        private System.Windows.Forms.Label label_date3;
        private System.Windows.Forms.Label label_week4;
        private System.Windows.Forms.Label label_date4;
        /// <summary>
        /// Kept hidden; imageButton is placed at the same point and size (189,79, 25x25) and takes
        /// its place on screen.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox_sky;
        private System.Windows.Forms.Button button_cancel;  
  

		/// <summary>
		/// Adds the image button and the five clock controls by hand after InitializeComponent,
		/// because they are custom controls the designer code does not create.
		/// </summary>
		public FormClock()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            imageButton = new MOCFControls.MOCFImageButton();
            // The resource name is the root namespace plus the file name and must match an
            // embedded resource exactly.
            imageButton.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC.icon_info.bmp"));
            imageButton.Location = new Point(189, 79);
            imageButton.Size = new Size(25, 25);
            imageButton.IsTransparent = false;
            // Shares button_I_Click with the hidden "I" button, so this image button is the
            // visible way to open the city detail.
            imageButton.Click += new EventHandler(button_I_Click);
            this.Controls.Add(imageButton);
            // Controls added later sit behind earlier ones, panelToday included, so each
            // hand-built control is brought to the front or it would be hidden by the panel.
            imageButton.BringToFront();            
            bigclock = new MOCFControls.MOCFClock();
            //big clock
            bigclock.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC.bg_clock.bmp"));
            bigclock.Location = new Point(32, 8);
            bigclock.Size = new Size(96, 96);
            bigclock.ScaleToFit(bigclock.Size);
            bigclock.setPrecision(true);
            this.Controls.Add(bigclock);
            bigclock.BringToFront();

            smallclock1 = new MOCFControls.MOCFClock();
            smallclock1.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC.smallclock.bmp"));
            smallclock1.Location = new Point(32, 144);
            smallclock1.Size = new Size(42, 42);
            smallclock1.ScaleToFit(smallclock1.Size);
            smallclock1.setPrecision(false);
            this.Controls.Add(smallclock1);
            smallclock1.BringToFront();

            smallclock2 = new MOCFControls.MOCFClock();
            smallclock2.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC.smallclock.bmp"));
            smallclock2.Location = new Point(136, 144);
            smallclock2.Size = new Size(42, 42);
            smallclock2.ScaleToFit(smallclock2.Size);
            smallclock2.setPrecision(false);
            this.Controls.Add(smallclock2);
            smallclock2.BringToFront();

            smallclock3 = new MOCFControls.MOCFClock();
            smallclock3.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC.smallclock.bmp"));
            smallclock3.Location = new Point(32, 216);
            smallclock3.Size = new Size(42, 42);
            smallclock3.ScaleToFit(smallclock3.Size);
            smallclock3.setPrecision(false);
            this.Controls.Add(smallclock3);
            smallclock3.BringToFront();

            smallclock4 = new MOCFControls.MOCFClock();
            smallclock4.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC.smallclock.bmp"));
            smallclock4.Location = new Point(136, 216);
            smallclock4.Size = new Size(42, 42);
            smallclock4.ScaleToFit(smallclock4.Size);
            smallclock4.setPrecision(false);
            this.Controls.Add(smallclock4);
            smallclock4.BringToFront();

            // The small clock faces stay hidden; only their times are used, read by timer1_Tick
            // into the label rows.
            smallclock1.Visible = false;
            smallclock2.Visible = false;
            smallclock3.Visible = false;
            smallclock4.Visible = false;

            // Starts on "once", so the alarm type always has a selection when button_on_Click
            // compares the index with 1.
            this.comboBox_alarmtype.SelectedIndex = 0;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormClock));
            this.panelToday = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_sky = new System.Windows.Forms.PictureBox();
            this.label_date4 = new System.Windows.Forms.Label();
            this.label_week4 = new System.Windows.Forms.Label();
            this.label_date3 = new System.Windows.Forms.Label();
            this.label_week3 = new System.Windows.Forms.Label();
            this.label_date2 = new System.Windows.Forms.Label();
            this.label_week2 = new System.Windows.Forms.Label();
            this.label_date1 = new System.Windows.Forms.Label();
            this.label_week1 = new System.Windows.Forms.Label();
            this.label_date = new System.Windows.Forms.Label();
            this.label_week = new System.Windows.Forms.Label();
            this.button_A = new System.Windows.Forms.Button();
            this.button_I = new System.Windows.Forms.Button();
            this.label_time4 = new System.Windows.Forms.Label();
            this.comboBox_city4 = new System.Windows.Forms.ComboBox();
            this.label_time3 = new System.Windows.Forms.Label();
            this.comboBox_city3 = new System.Windows.Forms.ComboBox();
            this.label_time2 = new System.Windows.Forms.Label();
            this.comboBox_city2 = new System.Windows.Forms.ComboBox();
            this.comboBox_city1 = new System.Windows.Forms.ComboBox();
            this.comboBox_city = new System.Windows.Forms.ComboBox();
            this.label_country = new System.Windows.Forms.Label();
            this.label_time1 = new System.Windows.Forms.Label();
            this.label_time = new System.Windows.Forms.Label();
            this.pictureBoxNav = new System.Windows.Forms.PictureBox();
            this.labelHomeCity = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.panel_alarm = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_off = new System.Windows.Forms.Button();
            this.button_on = new System.Windows.Forms.Button();
            this.textBox_message = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_alarmtime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_alarmtype = new System.Windows.Forms.ComboBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.mainMenuAll = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.miClock = new System.Windows.Forms.MenuItem();
            this.miWorld = new System.Windows.Forms.MenuItem();
            this.miCurrency = new System.Windows.Forms.MenuItem();
            this.miUpdate = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.miCredit = new System.Windows.Forms.MenuItem();
            this.miAbout = new System.Windows.Forms.MenuItem();
            this.miConversion = new System.Windows.Forms.MenuItem();
            // 
            // panelToday
            // 
            this.panelToday.BackColor = System.Drawing.Color.White;
            this.panelToday.Controls.Add(this.pictureBox3);
            this.panelToday.Controls.Add(this.pictureBox_sky);
            this.panelToday.Controls.Add(this.label_date4);
            this.panelToday.Controls.Add(this.label_week4);
            this.panelToday.Controls.Add(this.label_date3);
            this.panelToday.Controls.Add(this.label_week3);
            this.panelToday.Controls.Add(this.label_date2);
            this.panelToday.Controls.Add(this.label_week2);
            this.panelToday.Controls.Add(this.label_date1);
            this.panelToday.Controls.Add(this.label_week1);
            this.panelToday.Controls.Add(this.label_date);
            this.panelToday.Controls.Add(this.label_week);
            this.panelToday.Controls.Add(this.button_A);
            this.panelToday.Controls.Add(this.button_I);
            this.panelToday.Controls.Add(this.label_time4);
            this.panelToday.Controls.Add(this.comboBox_city4);
            this.panelToday.Controls.Add(this.label_time3);
            this.panelToday.Controls.Add(this.comboBox_city3);
            this.panelToday.Controls.Add(this.label_time2);
            this.panelToday.Controls.Add(this.comboBox_city2);
            this.panelToday.Controls.Add(this.comboBox_city1);
            this.panelToday.Controls.Add(this.comboBox_city);
            this.panelToday.Controls.Add(this.label_country);
            this.panelToday.Controls.Add(this.label_time1);
            this.panelToday.Controls.Add(this.label_time);
            this.panelToday.Controls.Add(this.pictureBoxNav);
            this.panelToday.Controls.Add(this.labelHomeCity);
            this.panelToday.Controls.Add(this.pictureBox1);
            this.panelToday.Size = new System.Drawing.Size(248, 267);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(189, 79);
            this.pictureBox3.Size = new System.Drawing.Size(25, 25);
            this.pictureBox3.Visible = false;
            // 
            // pictureBox_sky
            // 
            this.pictureBox_sky.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_sky.Image")));
            this.pictureBox_sky.Location = new System.Drawing.Point(215, 79);
            this.pictureBox_sky.Size = new System.Drawing.Size(25, 25);
            // 
            // label_date4
            // 
            this.label_date4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_date4.Location = new System.Drawing.Point(40, 244);
            this.label_date4.Size = new System.Drawing.Size(52, 14);
            this.label_date4.Text = "date";
            // 
            // label_week4
            // 
            this.label_week4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_week4.Location = new System.Drawing.Point(101, 244);
            this.label_week4.Size = new System.Drawing.Size(40, 14);
            this.label_week4.Text = "week";
            // 
            // label_date3
            // 
            this.label_date3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_date3.Location = new System.Drawing.Point(40, 205);
            this.label_date3.Size = new System.Drawing.Size(52, 14);
            this.label_date3.Text = "date";
            // 
            // label_week3
            // 
            this.label_week3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_week3.Location = new System.Drawing.Point(101, 205);
            this.label_week3.Size = new System.Drawing.Size(40, 14);
            this.label_week3.Text = "week";
            // 
            // label_date2
            // 
            this.label_date2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_date2.Location = new System.Drawing.Point(40, 166);
            this.label_date2.Size = new System.Drawing.Size(52, 14);
            this.label_date2.Text = "date";
            // 
            // label_week2
            // 
            this.label_week2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_week2.Location = new System.Drawing.Point(101, 166);
            this.label_week2.Size = new System.Drawing.Size(40, 14);
            this.label_week2.Text = "week";
            // 
            // label_date1
            // 
            this.label_date1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_date1.Location = new System.Drawing.Point(40, 127);
            this.label_date1.Size = new System.Drawing.Size(52, 14);
            this.label_date1.Text = "date";
            // 
            // label_week1
            // 
            this.label_week1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_week1.Location = new System.Drawing.Point(101, 127);
            this.label_week1.Size = new System.Drawing.Size(40, 14);
            this.label_week1.Text = "week";
            // 
            // label_date
            // 
            this.label_date.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_date.Location = new System.Drawing.Point(146, 66);
            this.label_date.Size = new System.Drawing.Size(85, 14);
            this.label_date.Text = "date";
            // 
            // label_week
            // 
            this.label_week.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_week.Location = new System.Drawing.Point(146, 52);
            this.label_week.Size = new System.Drawing.Size(87, 14);
            this.label_week.Text = "week";
            // 
            // button_A
            // 
            this.button_A.Location = new System.Drawing.Point(128, 91);
            this.button_A.Size = new System.Drawing.Size(12, 14);
            this.button_A.Text = "A";
            this.button_A.Visible = false;
            this.button_A.Click += new System.EventHandler(this.button_A_Click);
            // 
            // button_I
            // 
            this.button_I.Location = new System.Drawing.Point(150, 91);
            this.button_I.Size = new System.Drawing.Size(12, 14);
            this.button_I.Text = "I";
            this.button_I.Visible = false;
            this.button_I.Click += new System.EventHandler(this.button_I_Click);
            // 
            // label_time4
            // 
            this.label_time4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_time4.Location = new System.Drawing.Point(40, 228);
            this.label_time4.Size = new System.Drawing.Size(59, 15);
            this.label_time4.Text = "10:34 PM";
            // 
            // comboBox_city4
            // 
            this.comboBox_city4.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_city4.Location = new System.Drawing.Point(144, 228);
            this.comboBox_city4.Size = new System.Drawing.Size(92, 20);
            this.comboBox_city4.SelectedValueChanged += new System.EventHandler(this.comboBox_city4_SelectedValueChanged);
            // 
            // label_time3
            // 
            this.label_time3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_time3.Location = new System.Drawing.Point(40, 189);
            this.label_time3.Size = new System.Drawing.Size(59, 15);
            this.label_time3.Text = "3:10 PM";
            // 
            // comboBox_city3
            // 
            this.comboBox_city3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_city3.Location = new System.Drawing.Point(144, 189);
            this.comboBox_city3.Size = new System.Drawing.Size(92, 20);
            this.comboBox_city3.SelectedValueChanged += new System.EventHandler(this.comboBox_city3_SelectedValueChanged);
            // 
            // label_time2
            // 
            this.label_time2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_time2.Location = new System.Drawing.Point(40, 150);
            this.label_time2.Size = new System.Drawing.Size(59, 15);
            this.label_time2.Text = "2:20 PM";
            // 
            // comboBox_city2
            // 
            this.comboBox_city2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_city2.Location = new System.Drawing.Point(144, 150);
            this.comboBox_city2.Size = new System.Drawing.Size(92, 20);
            this.comboBox_city2.SelectedValueChanged += new System.EventHandler(this.comboBox_city2_SelectedValueChanged);
            // 
            // comboBox_city1
            // 
            this.comboBox_city1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_city1.Location = new System.Drawing.Point(144, 111);
            this.comboBox_city1.Size = new System.Drawing.Size(92, 20);
            this.comboBox_city1.SelectedValueChanged += new System.EventHandler(this.comboBox_city1_SelectedValueChanged);
            // 
            // comboBox_city
            // 
            this.comboBox_city.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.comboBox_city.Location = new System.Drawing.Point(129, 4);
            this.comboBox_city.Size = new System.Drawing.Size(110, 23);
            this.comboBox_city.SelectedValueChanged += new System.EventHandler(this.comboBox_city_SelectedValueChanged);
            // 
            // label_country
            // 
            this.label_country.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_country.Location = new System.Drawing.Point(146, 26);
            this.label_country.Size = new System.Drawing.Size(89, 14);
            this.label_country.Text = "USA";
            // 
            // label_time1
            // 
            this.label_time1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_time1.Location = new System.Drawing.Point(40, 111);
            this.label_time1.Size = new System.Drawing.Size(59, 15);
            this.label_time1.Text = "3:23 PM";
            // 
            // label_time
            // 
            this.label_time.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_time.Location = new System.Drawing.Point(146, 39);
            this.label_time.Size = new System.Drawing.Size(89, 14);
            this.label_time.Text = "12:23:06 PM";
            // 
            // pictureBoxNav
            // 
            this.pictureBoxNav.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxNav.Image")));
            this.pictureBoxNav.Size = new System.Drawing.Size(27, 266);
            this.pictureBoxNav.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // labelHomeCity
            // 
            this.labelHomeCity.Location = new System.Drawing.Point(112, -32);
            this.labelHomeCity.Size = new System.Drawing.Size(80, 24);
            this.labelHomeCity.Text = "Paris, FR";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(30, 0);
            this.pictureBox1.Size = new System.Drawing.Size(213, 266);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel_alarm
            // 
            this.panel_alarm.Controls.Add(this.button_cancel);
            this.panel_alarm.Controls.Add(this.button_off);
            this.panel_alarm.Controls.Add(this.button_on);
            this.panel_alarm.Controls.Add(this.textBox_message);
            this.panel_alarm.Controls.Add(this.label3);
            this.panel_alarm.Controls.Add(this.textBox_alarmtime);
            this.panel_alarm.Controls.Add(this.label2);
            this.panel_alarm.Controls.Add(this.label1);
            this.panel_alarm.Controls.Add(this.comboBox_alarmtype);
            this.panel_alarm.Controls.Add(this.pictureBox7);
            this.panel_alarm.Location = new System.Drawing.Point(32, 0);
            this.panel_alarm.Size = new System.Drawing.Size(213, 266);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(144, 192);
            this.button_cancel.Size = new System.Drawing.Size(56, 24);
            this.button_cancel.Text = "Cancel";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_off
            // 
            this.button_off.Location = new System.Drawing.Point(80, 192);
            this.button_off.Size = new System.Drawing.Size(48, 24);
            this.button_off.Text = "Off";
            this.button_off.Click += new System.EventHandler(this.button_off_Click);
            // 
            // button_on
            // 
            this.button_on.Location = new System.Drawing.Point(16, 192);
            this.button_on.Size = new System.Drawing.Size(48, 24);
            this.button_on.Text = "ON";
            this.button_on.Click += new System.EventHandler(this.button_on_Click);
            // 
            // textBox_message
            // 
            this.textBox_message.Location = new System.Drawing.Point(80, 96);
            this.textBox_message.Multiline = true;
            this.textBox_message.Size = new System.Drawing.Size(120, 48);
            this.textBox_message.Text = "Hello!";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 96);
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.Text = "Message:";
            // 
            // textBox_alarmtime
            // 
            this.textBox_alarmtime.Location = new System.Drawing.Point(80, 56);
            this.textBox_alarmtime.Size = new System.Drawing.Size(112, 21);
            this.textBox_alarmtime.Text = "8:00";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 64);
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.Text = "Time:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 24);
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.Text = "AlarmType:";
            // 
            // comboBox_alarmtype
            // 
            this.comboBox_alarmtype.Items.Add("once");
            this.comboBox_alarmtype.Items.Add("everyday");
            this.comboBox_alarmtype.Location = new System.Drawing.Point(80, 24);
            this.comboBox_alarmtype.Size = new System.Drawing.Size(112, 20);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Size = new System.Drawing.Size(211, 264);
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
            this.menuItem2.MenuItems.Add(this.miConversion);
            this.menuItem2.MenuItems.Add(this.miCredit);
            this.menuItem2.MenuItems.Add(this.miAbout);
            this.menuItem2.Text = "Tools";
            // 
            // miConversion
            // 
            this.miConversion.Text = "Conversion";
            this.miConversion.Click += new System.EventHandler(this.menuItem_conversion_Click);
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
            // FormClock
            // 
            this.ClientSize = new System.Drawing.Size(258, 272);
            this.Controls.Add(this.panelToday);
            this.Controls.Add(this.panel_alarm);
            this.Menu = this.mainMenuAll;
            this.MinimizeBox = false;
            this.Text = "Clock";
            this.Load += new System.EventHandler(this.FormClock_Load);

        }
        #endregion
		/// <summary>
		/// Routes mouse-downs on the left navigation strip to the parent's handler. `as` yields
		/// null when the parent is not a FormMoTrip, and the call then throws a
		/// NullReferenceException.
		/// </summary>
		private void FormClock_Load(object sender, System.EventArgs e)
		{
			pictureBoxNav.MouseDown +=new MouseEventHandler((this.Parent as FormMoTrip).PictureBoxNav_MouseDown);
		}


        /// <summary>
        /// Fills all five city boxes with the same names in storage order, then selects the saved
        /// cities or the first five. Each selection fires its SelectedValueChanged handler, which
        /// updates the clock and calls saveConfig.
        /// </summary>
        public void initComboBoxCity() 
        {
            cfs = (this.Parent as FormMoTrip).cfs;
            currentConfig = (this.Parent as FormMoTrip).configcfs.getCurrentConfig();
            Storage.City temp;
            int sum = cfs.getCityCount();
            for (int i = 0; i < sum; i++)
            {
                temp = cfs.getCity(i);
                comboBox_city.Items.Add(temp.name);
                comboBox_city1.Items.Add(temp.name);
                comboBox_city2.Items.Add(temp.name);
                comboBox_city3.Items.Add(temp.name);
                comboBox_city4.Items.Add(temp.name);
            }
            // An empty homeCity is taken as "nothing saved yet". The fallback takes indexes 0 to 4
            // and needs at least five cities, or setting SelectedIndex throws
            // ArgumentOutOfRangeException.
            if (currentConfig.homeCity == "")
            {
                // Selecting the home city first triggers saveConfig while the other boxes are
                // still empty. saveConfig skips null selections, so the stored sub-city values
                // stay until their own boxes are set.
                comboBox_city.SelectedIndex = 0;

                comboBox_city1.SelectedIndex = 1;
                comboBox_city2.SelectedIndex = 2;
                comboBox_city3.SelectedIndex = 3;
                comboBox_city4.SelectedIndex = 4;
            }
            else
            {
                comboBox_city.SelectedItem = currentConfig.homeCity;
                comboBox_city1.SelectedItem = currentConfig.subCity1;
                comboBox_city2.SelectedItem = currentConfig.subCity2;
                comboBox_city3.SelectedItem = currentConfig.subCity3;
                comboBox_city4.SelectedItem = currentConfig.subCity4;
            }
           
              


        }
        

        #region UI Eventhanlder
        /// <summary>
        /// Runs for every home-city change, including the one made by initComboBoxCity. It updates
        /// the country label, the big clock's zone and DST window, the time/week/date labels and
        /// the weather icon, then saves.
        /// </summary>
        private void comboBox_city_SelectedValueChanged(object sender, EventArgs e)
        {
            Storage.City temp = getCityByName(comboBox_city.SelectedItem.ToString());
            if (temp != null)
            {
                label_country.Text = temp.country;
                bigclock.setTimeZone(temp.getTimeZone());
                // A DSTStart of "n/a" means no window is set on the clock here; any other value
                // must parse through String2DateTime.
                if (temp.DSTStart.Equals("n/a") == false)
                {
                    DateTime start = temp.String2DateTime(temp.DSTStart);
                    DateTime end = temp.String2DateTime(temp.DSTEnd);
                    // The latitude string is parsed with double.Parse, so a non-numeric value
                    // throws FormatException and stops the handler before the clock or labels are
                    // touched.
                    double d = double.Parse(temp.latitude);
                    // A negative latitude is read as the southern hemisphere, where the
                    // daylight-saving period starts late in one year and ends early in the next:
                    // before this year's end the period is the one that began last year, after it
                    // the end is pushed a year on to fall after the start.
                    if (d < 0)
                    {
                        // Example, assuming both dates parse into the current year: start 5 Oct
                        // and end 5 Apr. On 1 Feb, now is before the end, so start moves to 5 Oct
                        // of last year. On 1 Jun, the end moves to 5 Apr of next year. Either way
                        // start comes before end.
                        if (DateTime.Now < end)
                            start = start.AddYears(-1);
                        else
                            end = end.AddYears(1);
                    }
                    bigclock.isdaylightsaving = true;//因为istanbul DST判断不合理，所以这里强行设定
                    bigclock.setDSTStart(start);
                    bigclock.setDSTEnd(end);
                }
                // Reading the clock right after the zone change refreshes the labels at once
                // rather than on the next tick. The date is shown long here, and timer1_Tick
                // replaces it with the short form.
                DateTime thenow = bigclock.getTime();
                label_time.Text = thenow.ToLongTimeString();
                label_week.Text = thenow.DayOfWeek.ToString();//枚举转换string
                label_date.Text = thenow.ToLongDateString();

                // The last city's icon is released; a city with no weather record shows none. The
                // picture name a record gives must match an embedded resource.
                if (pictureBox_sky.Image != null)
                    pictureBox_sky.Image.Dispose();
                pictureBox_sky.Image = null;
                // Weather is matched on the city's ICAO code. The picture name from getpicBysky is
                // prefixed with the namespace to form the resource name.
                Storage.Weather tempWeatherdata = (this.Parent as FormMoTrip).weatherfs.getWeatherByCityIcao(temp.icao);
                if (tempWeatherdata != null)
                {
                    String path = tempWeatherdata.getpicBysky(tempWeatherdata.sky);
                    pictureBox_sky.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC." + path));
                }
            }
            // Saves even when the selected name matched no city, so the selection is still
            // recorded.
            saveConfig();

        }



        /// <summary>
        /// Linear scan with exact, case-sensitive string equality. With duplicate names the first
        /// city in storage order wins, and it returns null when nothing matches.
        /// </summary>
        private Storage.City getCityByName(String cityname) 
        {
            Storage.City temp;
            int sum = cfs.getCityCount();
            for (int i = 0; i < sum; i++)
            {
                temp = cfs.getCity(i);
                if (temp.name.Equals(cityname))
                {
                    return temp;
                }
            }
            return null;
        }

        /// <summary>
        /// Every 500 ms reads each clock's current time back into its labels, so the seconds shown
        /// are never more than half a second behind the clock.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DateTime temptime = bigclock.getTime();
            String week = temptime.DayOfWeek.ToString();
            label_time.Text = String.Format("{0}/{1}/{2}:{3}", temptime.Day, temptime.Month, temptime.Year, week.Substring(0, 3)) + "\n";
            label_time.Text = temptime.ToLongTimeString();
            label_week.Text = temptime.DayOfWeek.ToString();//枚举转换string
            // Uses the short date, while the home handler writes the long date. The date label
            // therefore changes format on the first tick after a selection.
            label_date.Text = temptime.ToShortDateString();

            temptime = smallclock1.getTime();
            week = temptime.DayOfWeek.ToString();
            label_time1.Text = temptime.ToShortTimeString();
            // DayOfWeek names are English enum names of six letters or more, so the first three
            // letters always exist; for example "Wednesday" becomes "Wed".
            label_week1.Text = week.Substring(0, 3);
            // Day then month, unpadded and without a year: 5 March shows as "5/3".
            label_date1.Text = String.Format("{0}/{1}", temptime.Day, temptime.Month);


            temptime = smallclock2.getTime();
            week = temptime.DayOfWeek.ToString();
            label_time2.Text = temptime.ToShortTimeString();
            label_week2.Text = week.Substring(0, 3);
            label_date2.Text = String.Format("{0}/{1}", temptime.Day, temptime.Month);
           

            
            temptime = smallclock3.getTime();
            week = temptime.DayOfWeek.ToString();
            label_time3.Text = temptime.ToShortTimeString();
            label_week3.Text = week.Substring(0, 3);
            label_date3.Text = String.Format("{0}/{1}", temptime.Day, temptime.Month);
           
         

            
            temptime = smallclock4.getTime();
            week = temptime.DayOfWeek.ToString();
            label_time4.Text = temptime.ToShortTimeString();
            label_week4.Text = week.Substring(0, 3);
            label_date4.Text = String.Format("{0}/{1}", temptime.Day, temptime.Month);
        }

        /// <summary>
        /// Same steps as the home handler, applied to smallclock1 and its label row, with no
        /// country label or weather icon.
        /// </summary>
        private void comboBox_city1_SelectedValueChanged(object sender, EventArgs e)
        {
            Storage.City temp = getCityByName(comboBox_city1.SelectedItem.ToString());
            if (temp != null)
            {
                smallclock1.setTimeZone(temp.getTimeZone());
                if (temp.DSTStart.Equals("n/a") == false)
                {
                    DateTime start = temp.String2DateTime(temp.DSTStart);
                    DateTime end = temp.String2DateTime(temp.DSTEnd);
                    double d = double.Parse(temp.latitude);
                    if (d < 0)
                    {
                        if (DateTime.Now < end)
                            start = start.AddYears(-1);
                        else
                            end = end.AddYears(1);
                    }
                    smallclock1.isdaylightsaving = true;//因为istanbul DST判断不合理，所以这里强行设定
                    smallclock1.setDSTStart(start);
                    smallclock1.setDSTEnd(end);
                }
                DateTime temptime = smallclock1.getTime();
                String week = temptime.DayOfWeek.ToString();
                label_time1.Text = temptime.ToShortTimeString();
                label_week1.Text = week.Substring(0, 3);
                label_date1.Text = String.Format("{0}/{1}", temptime.Day, temptime.Month);
            }
            saveConfig();
        }


        /// <summary>
        /// Same pattern for the second small clock and its labels.
        /// </summary>
        private void comboBox_city2_SelectedValueChanged(object sender, EventArgs e)
        {
            Storage.City temp = getCityByName(comboBox_city2.SelectedItem.ToString());
            if (temp != null)
            {
                smallclock2.setTimeZone(temp.getTimeZone());
                if (temp.DSTStart.Equals("n/a") == false)
                {
                    DateTime start = temp.String2DateTime(temp.DSTStart);
                    DateTime end = temp.String2DateTime(temp.DSTEnd);
                    double d = double.Parse(temp.latitude);
                    if (d < 0)
                    {
                        if (DateTime.Now < end)
                            start = start.AddYears(-1);
                        else
                            end = end.AddYears(1);
                    }
                    smallclock2.isdaylightsaving = true;//因为istanbul DST判断不合理，所以这里强行设定
                    smallclock2.setDSTStart(start);
                    smallclock2.setDSTEnd(end);
                }
                DateTime temptime = smallclock2.getTime();
                String week = temptime.DayOfWeek.ToString();
                label_time2.Text = temptime.ToShortTimeString();
                label_week2.Text = week.Substring(0, 3);
                label_date2.Text = String.Format("{0}/{1}", temptime.Day, temptime.Month);
            }
            saveConfig();
        }

        /// <summary>
        /// Same pattern for the third small clock and its labels.
        /// </summary>
        private void comboBox_city3_SelectedValueChanged(object sender, EventArgs e)
        {
            Storage.City temp = getCityByName(comboBox_city3.SelectedItem.ToString());
            if (temp != null)
            {
                smallclock3.setTimeZone(temp.getTimeZone());
                if (temp.DSTStart.Equals("n/a") == false)
                {
                    DateTime start = temp.String2DateTime(temp.DSTStart);
                    DateTime end = temp.String2DateTime(temp.DSTEnd);
                    double d = double.Parse(temp.latitude);
                    if (d < 0)
                    {
                        if (DateTime.Now < end)
                            start = start.AddYears(-1);
                        else
                            end = end.AddYears(1);
                    }
                    smallclock3.isdaylightsaving = true;//因为istanbul DST判断不合理，所以这里强行设定
                    smallclock3.setDSTStart(start);
                    smallclock3.setDSTEnd(end);
                }
                DateTime temptime = smallclock3.getTime();
                String week = temptime.DayOfWeek.ToString();
                label_time3.Text = temptime.ToShortTimeString();
                label_week3.Text = week.Substring(0, 3);
                label_date3.Text = String.Format("{0}/{1}", temptime.Day, temptime.Month);
            }
            saveConfig();
        }


        /// <summary>
        /// Same pattern for the fourth small clock and its labels.
        /// </summary>
        private void comboBox_city4_SelectedValueChanged(object sender, EventArgs e)
        {
            Storage.City temp = getCityByName(comboBox_city4.SelectedItem.ToString());
            if (temp != null)
            {
                smallclock4.setTimeZone(temp.getTimeZone());
                if (temp.DSTStart.Equals("n/a") == false)
                {
                    DateTime start = temp.String2DateTime(temp.DSTStart);
                    DateTime end = temp.String2DateTime(temp.DSTEnd);
                    double d = double.Parse(temp.latitude);
                    if (d < 0)
                    {
                        if (DateTime.Now < end)
                            start = start.AddYears(-1);
                        else
                            end = end.AddYears(1);
                    }
                    smallclock4.isdaylightsaving = true;//因为istanbul DST判断不合理，所以这里强行设定
                    smallclock4.setDSTStart(start);
                    smallclock4.setDSTEnd(end);
                }
                DateTime temptime = smallclock4.getTime();
                String week = temptime.DayOfWeek.ToString();
                label_time4.Text = temptime.ToShortTimeString();
                label_week4.Text = week.Substring(0, 3);
                label_date4.Text = String.Format("{0}/{1}", temptime.Day, temptime.Month);
            }
            saveConfig();
        }


        /// <summary>
        /// Opens a CityDetail window for the selected home city. The window gets the time zone name
        /// found from the city's offset and the city's weather record when one exists, and it is
        /// shown non-modally.
        /// </summary>
        private void button_I_Click(object sender, EventArgs e)
        {
            CityDetail temp = new CityDetail();
            String cityname = comboBox_city.SelectedItem.ToString();
            Storage.City temp1 = getCityByName(cityname);
            if (temp1 != null)
            {
                // The parent's time zone storage turns the city's numeric offset into the text
                // handed to setCityDetail.
                String value = (this.Parent as FormMoTrip).timezonefs.getTimeZoneByOffset(temp1.timezone);
                temp.setCityDetail(temp1, value);
            }
            Storage.Weather tempWeatherdata = (this.Parent as FormMoTrip).weatherfs.getWeatherByCityIcao(temp1.icao);
            if (tempWeatherdata != null)
            {
                temp.setWeather(tempWeatherdata);
            }
                    
            temp.Show();
        }

        /// <summary>
        /// panel_alarm sits behind panelToday in z-order, so it must be brought to the front as
        /// well as made visible.
        /// </summary>
        private void button_A_Click(object sender, EventArgs e)
        {
            this.panel_alarm.BringToFront();
            this.panel_alarm.Visible = true;
        }

        /// <summary>
        /// Turns the "H:M" text into an alarm at that time today in the home city's zone. For
        /// example, "8:00" gives h=8 and m=0. Text without a colon, non-numeric parts, or an hour
        /// over 23 or minute over 59 throw before any alarm is set.
        /// </summary>
        private void button_on_Click(object sender, EventArgs e)
        {
            String str = this.textBox_alarmtime.Text;
            String[] time = str.Split(':');
            int h = int.Parse(time[0]);
            int m = int.Parse(time[1]);
            // The date comes from the home city's current time, not the device's, so near midnight
            // the alarm day can differ from the local day.
            DateTime tempnow = getTimeByZone(bigclock.getTimeZone());
            DateTime alarmnow = new DateTime(tempnow.Year,tempnow.Month,tempnow.Day, h,m,0,0); //根据当前时区时间和设置的时间，生成一个新的datatime
            
            // There is one alarm: setting it again replaces its time, type and message.
            if (the_alarm_clock == null)
                the_alarm_clock = new AlarmClock();
            // Item 1 of comboBox_alarmtype is "everyday".
            the_alarm_clock.setAlarm(bigclock.getTimeZone(), alarmnow, this.textBox_message.Text, comboBox_alarmtype.SelectedIndex == 1);
            // Sending the panel back and hiding it restores panelToday on top; the same pair
            // closes the panel in every button handler.
            this.panel_alarm.SendToBack();
            this.panel_alarm.Visible = false;
        }

        /// <summary>
        /// Stops the alarm only if one was ever created, and hides the panel either way.
        /// </summary>
        private void button_off_Click(object sender, EventArgs e)
        {
            if (the_alarm_clock != null)
                the_alarm_clock.stopAlarm();
            this.panel_alarm.SendToBack();
            this.panel_alarm.Visible = false;
        }

        /// <summary>
        /// Closes the panel and leaves any alarm as it is.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.panel_alarm.SendToBack();
            this.panel_alarm.Visible = false;
        }

        /// <summary>
        /// Converts device local time to wall-clock time in a zone given as fractional hours: local
        /// now plus the zone offset minus the local UTC offset. Example: local UTC+1 at 12:00 with
        /// zone 5.5 gives h=5, min=30, and 12:00 + 5:30 - 1:00 = 16:30.
        /// </summary>
        private DateTime getTimeByZone(float zone)
        {
            int h = (int)zone;
            // The int casts truncate toward zero, so a negative zone keeps both parts negative.
            // For example, -3.5 gives h=-3 and min=-30, a combined offset of -3:30.
            int min = (int)((zone - h) * 60);
            int sec = (int)(((zone - h) * 60 - min) * 60);
            DateTime timenow = System.DateTime.Now;
            System.TimeZone localZone = System.TimeZone.CurrentTimeZone;
            TimeSpan timespan = localZone.GetUtcOffset(timenow);
            DateTime time = timenow.Add(new TimeSpan(0, h, min,sec,0)-timespan);
            return time;
        }

        private void button_SS_Click(object sender, EventArgs e)
        {
            (this.Parent as FormMoTrip).OnChangeForm(FormMoTrip.FORM_ENUM.Update);
        }
        #endregion


        /// <summary>
        /// Copies each non-null selection into currentConfig, hands the config to the parent's
        /// configcfs and saves it. Every city handler calls this, so each change, including the
        /// five made during initComboBoxCity, writes storage.
        /// </summary>
        private void saveConfig() 
        {
            if (comboBox_city.SelectedItem != null)
            {
                currentConfig.homeCity = comboBox_city.SelectedItem.ToString();
            }
            if (comboBox_city1.SelectedItem != null)
            {
                currentConfig.subCity1 = comboBox_city1.SelectedItem.ToString();
            }
            if (comboBox_city2.SelectedItem != null)
            {
                currentConfig.subCity2 = comboBox_city2.SelectedItem.ToString();
            }
            if (comboBox_city3.SelectedItem != null)
            {
                currentConfig.subCity3 = comboBox_city3.SelectedItem.ToString();
            }
            if (comboBox_city4.SelectedItem != null)
            {
                currentConfig.subCity4 = comboBox_city4.SelectedItem.ToString();
            }
            (this.Parent as FormMoTrip).configcfs.currentfg = currentConfig;
            (this.Parent as FormMoTrip).configcfs.Save();
        }
        #region mainmenu
        /// <summary>
        /// Each Goto item asks the parent FormMoTrip to switch to another form by enum value, and
        /// this form takes no part in the switch.
        /// </summary>
        private void miClock_Click(object sender, System.EventArgs e)
        {
            (this.Parent as FormMoTrip).OnChangeForm(FormMoTrip.FORM_ENUM.Clock);
        }

        /// <summary>
        /// Creates a new Conversion form on every click and shows it non-modally, so repeated
        /// clicks open several windows.
        /// </summary>
        private void menuItem_conversion_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form t = new Conversion();	
            t.BringToFront();
            t.Show();
        }

        private void menuItem_budget_Click(object sender, System.EventArgs e)
        {
           
        }

        private void menuItem_route_Click(object sender, System.EventArgs e)
        {
       
        }

        /// <summary>
        /// Credit and About open as parent-managed dialogs through OnPopupDialog rather than as
        /// forms switched in.
        /// </summary>
        private void miCredit_Click(object sender, System.EventArgs e)
        {
            (this.Parent as FormMoTrip).OnPopupDialog(FormMoTrip.DIALOG_ENUM.Credit);
        }

        private void miWorld_Click(object sender, EventArgs e)
        {
            (this.Parent as FormMoTrip).OnChangeForm(FormMoTrip.FORM_ENUM.World);
        }

        private void miCurrency_Click(object sender, System.EventArgs e)
        {
            (this.Parent as FormMoTrip).OnChangeForm(FormMoTrip.FORM_ENUM.Currency);
        }

        private void miUpdate_Click(object sender, EventArgs e)
        {
            (this.Parent as FormMoTrip).OnChangeForm(FormMoTrip.FORM_ENUM.Update);
        }

        private void miAbout_Click(object sender, System.EventArgs e)
        {
            (this.Parent as FormMoTrip).OnPopupDialog(FormMoTrip.DIALOG_ENUM.About);
        }

        private void miRegister_Click(object sender, System.EventArgs e)
        {
            (this.Parent as FormMoTrip).OnChangeForm(FormMoTrip.FORM_ENUM.Register);
        }

        #endregion

        
        public void RefreshDynamicUIFromData()
        {
        }



    }
}
