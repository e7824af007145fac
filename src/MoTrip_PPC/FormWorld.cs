/*
 * A world-clock screen hosted inside a parent FormMoTrip. It casts Parent to that form to reach
 * shared city, weather, time-zone and configuration storage, and to ask it for navigation. The
 * constructor builds the analog clock and a one-second timer; initData must then run once the
 * parent is set, to fill the city list and select the saved home city. Choosing a city, from the
 * list or by tapping the map, sets the clock's zone and daylight-saving window, refreshes the
 * labels, saves the choice, shows coordinates and weather and repaints the map marker. Each timer
 * tick refreshes the time labels and the marker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using MOCFControls;

namespace MoTrip_PPC
{
	public class FormWorld : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelToday;
		private System.Windows.Forms.Label labelHomeCity;
		private System.Windows.Forms.PictureBox pictureBoxNav;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ComboBox comboBox_city;
		private System.Windows.Forms.Label label_country;
		private System.Windows.Forms.Label label_region;
		private System.Windows.Forms.Label label_time;
		private MOCFControls.MOCFClock bigclock;

		/// <summary>
		/// Assigned in initData from the parent; city lookups before that fail.
		/// </summary>
		private Storage.CityFileStorage cfs;
		private System.Windows.Forms.Label label_week;
		private System.Windows.Forms.Label label_date;
		private System.Windows.Forms.Label label_location;
		private System.Windows.Forms.Timer aTimer;
		private System.Windows.Forms.PictureBox pictureBox_info;
		private System.Windows.Forms.PictureBox pictureBox_sky;

		public System.Windows.Forms.MainMenu mainMenuAll;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miClock;
		private System.Windows.Forms.MenuItem miWorld;
		private System.Windows.Forms.MenuItem miCurrency;
		private System.Windows.Forms.MenuItem miUpdate;
		
		
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem miCredit;
		private System.Windows.Forms.MenuItem miAbout;
		private MOCFControls.MOCFImageButton infor_button;


		public FormWorld()
		{
			InitializeComponent();

			// The clock is created in code, so it must be added and brought to the front by hand.
			bigclock = new MOCFClock();
			// The resource name is the default namespace plus the file name; a missing resource
			// yields a null stream and the Bitmap constructor throws.
			bigclock.Image= new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC." + "bg_clock.bmp"));
			bigclock.Location = new Point(32, 8);
			bigclock.Size = new Size(96, 96);
			bigclock.ScaleToFit(bigclock.Size);
			bigclock.setPrecision(true);
			// Initial zone only; selecting a city replaces it.
			bigclock.setTimeZone(8);

			this.Controls.Add(bigclock);
			// panelToday covers the client area, so without this the clock would sit beneath it.
			bigclock.BringToFront();

			aTimer = new System.Windows.Forms.Timer();
			aTimer.Interval = 1000;
			aTimer.Tick += new EventHandler(aTimer_Tick);
			aTimer.Enabled = true;

			// Every Invalidate of the map leads to a repaint, and this handler draws the city
			// marker over the stretched map image.
			pictureBox2.Paint += new PaintEventHandler(MarkOnMap);
			pictureBox2.MouseDown += new MouseEventHandler(pictureBox2_MouseDown);
			

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormWorld));
			this.panelToday = new System.Windows.Forms.Panel();
			this.pictureBox_sky = new System.Windows.Forms.PictureBox();
			this.pictureBox_info = new System.Windows.Forms.PictureBox();
			this.label_location = new System.Windows.Forms.Label();
			this.label_date = new System.Windows.Forms.Label();
			this.label_week = new System.Windows.Forms.Label();
			this.comboBox_city = new System.Windows.Forms.ComboBox();
			this.label_country = new System.Windows.Forms.Label();
			this.label_region = new System.Windows.Forms.Label();
			this.label_time = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxNav = new System.Windows.Forms.PictureBox();
			this.labelHomeCity = new System.Windows.Forms.Label();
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
			// panelToday
			// 
			this.panelToday.BackColor = System.Drawing.Color.White;
			this.panelToday.Controls.Add(this.pictureBox_sky);
			this.panelToday.Controls.Add(this.pictureBox_info);
			this.panelToday.Controls.Add(this.label_location);
			this.panelToday.Controls.Add(this.label_date);
			this.panelToday.Controls.Add(this.label_week);
			this.panelToday.Controls.Add(this.comboBox_city);
			this.panelToday.Controls.Add(this.label_country);
			this.panelToday.Controls.Add(this.label_region);
			this.panelToday.Controls.Add(this.label_time);
			this.panelToday.Controls.Add(this.pictureBox2);
			this.panelToday.Controls.Add(this.pictureBoxNav);
			this.panelToday.Controls.Add(this.labelHomeCity);
			this.panelToday.Size = new System.Drawing.Size(248, 267);
			// 
			// pictureBox_sky
			// 
			this.pictureBox_sky.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_sky.Image")));
			this.pictureBox_sky.Location = new System.Drawing.Point(56, 127);
			this.pictureBox_sky.Size = new System.Drawing.Size(25, 25);
			// 
			// pictureBox_info
			// 
			this.pictureBox_info.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_info.Image")));
			this.pictureBox_info.Location = new System.Drawing.Point(28, 127);
			this.pictureBox_info.Size = new System.Drawing.Size(25, 25);
			// 
			// label_location
			// 
			this.label_location.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label_location.Location = new System.Drawing.Point(112, 134);
			this.label_location.Size = new System.Drawing.Size(120, 17);
			this.label_location.Text = "20E,40N";
			this.label_location.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_date
			// 
			this.label_date.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label_date.Location = new System.Drawing.Point(144, 93);
			this.label_date.Size = new System.Drawing.Size(90, 14);
			this.label_date.Text = "date";
			// 
			// label_week
			// 
			this.label_week.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label_week.Location = new System.Drawing.Point(144, 79);
			this.label_week.Size = new System.Drawing.Size(90, 14);
			this.label_week.Text = "day";
			// 
			// comboBox_city
			// 
			this.comboBox_city.Location = new System.Drawing.Point(144, 4);
			this.comboBox_city.Size = new System.Drawing.Size(93, 20);
			this.comboBox_city.SelectedValueChanged += new System.EventHandler(this.comboBox_city_SelectedValueChanged);
			// 
			// label_country
			// 
			this.label_country.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label_country.Location = new System.Drawing.Point(144, 36);
			this.label_country.Size = new System.Drawing.Size(96, 14);
			this.label_country.Text = "USA";
			// 
			// label_region
			// 
			this.label_region.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label_region.Location = new System.Drawing.Point(144, 24);
			this.label_region.Size = new System.Drawing.Size(96, 14);
			this.label_region.Text = "CA";
			// 
			// label_time
			// 
			this.label_time.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label_time.Location = new System.Drawing.Point(144, 61);
			this.label_time.Size = new System.Drawing.Size(90, 15);
			this.label_time.Text = "12:23 PM";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(27, 155);
			this.pictureBox2.Size = new System.Drawing.Size(213, 112);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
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
			// FormWorld
			// 
			this.ClientSize = new System.Drawing.Size(266, 272);
			this.Controls.Add(this.panelToday);
			this.Menu = this.mainMenuAll;
			this.MinimizeBox = false;
			this.Text = "World";
			this.Load += new System.EventHandler(this.FormWorld_Load);

		}
		#region Load File

		private void FormWorld_Load(object sender, System.EventArgs e)
		{
			// Clicks on the navigation strip go to the parent's handler; the cast throws if this
			// form is not hosted in a FormMoTrip.
			this.pictureBoxNav.MouseDown += new MouseEventHandler(((FormMoTrip)this.Parent).PictureBoxNav_MouseDown);
		}

		public void initData()
		{
			// Needs the parent's storage already loaded, since the combo is filled from it right
			// away.
			cfs = ((FormMoTrip)this.Parent).cfs;
			
			
			int citySize = cfs.getCityCount();
			for (int i = 0; i < citySize; ++i)
			{
				comboBox_city.Items.Add( cfs.getCity(i).name);
			}
			string homeCity = ((FormMoTrip)this.Parent).configcfs.currentfg.homeCityofFormWorld;
			// An empty saved name means no home city has been saved yet, so the first city is
			// used.
			if (homeCity == "")
			{
				comboBox_city.SelectedIndex = 0;
			}
			else
			{
				// Either assignment can raise SelectedValueChanged, which fills the labels and
				// clock for that city.
				comboBox_city.SelectedItem = homeCity;
			}
			//display a icon button
			infor_button = new MOCFImageButton();
			infor_button.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC." + "icon_info.bmp"));
			// Same position and size as pictureBox_info, so the button sits exactly over that
			// static image and takes the taps.
			infor_button.Location = new System.Drawing.Point(28, 127);
			infor_button.Size = new System.Drawing.Size(25, 25);
			infor_button.IsTransparent = false;
			infor_button.Click += new 
				System.EventHandler(this.infor_button_Click);
			this.Controls.Add(this.infor_button);
			this.infor_button.BringToFront(); 

		}
		#endregion

		#region Comboxbox_city ValueChanged
		private void comboBox_city_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// The combo holds plain names, so the City object is found again by name.
			Storage.City city = getCityByname(comboBox_city.SelectedItem.ToString());
			if (city!=null)
			{
				label_country.Text = city.country;
				label_region.Text = city.region;
				// The zone is set before the DST window so that the clock's getTime reflects both.
				bigclock.setTimeZone(city.getTimeZone());
				if (!city.DSTStart.Equals("n/a"))
				{
					DateTime StartDateTime = city.String2DateTime(city.DSTStart);
					DateTime EndDateTime = city.String2DateTime(city.DSTEnd);
					double latitude = double.Parse(city.latitude);
					// In the southern hemisphere daylight saving starts late in one year and ends
					// early in the next. Before this year's end the period is the one that began
					// last year; after it the end moves a year forward to stay after the start,
					// e.g. October start and April end becomes April of the following year.
					if (latitude<0)
					{
						// Example: the start is in October and the end in April. In February, now
						// is before the end, so the start moves back to last October. In June the
						// end moves to next April.
						if (DateTime.Now < EndDateTime)
							StartDateTime = StartDateTime.AddYears(-1);
						else
							EndDateTime = EndDateTime.AddYears(1);
					}
					bigclock.isdaylightsaving = true;
					bigclock.setDSTStart(StartDateTime);
					bigclock.setDSTEnd(EndDateTime);
				}

				// display time
				DateTime dt = bigclock.getTime();
				label_time.Text = dt.ToLongTimeString();
				label_week.Text = dt.DayOfWeek.ToString();
				label_date.Text = dt.ToShortDateString();
				// Each selection is written to the configuration, including the one made during
				// initData.
				saveConfig();

				// Null currency, so only the coordinates are shown.
				showCityDetail(city, null);
				this.pictureBox2.Invalidate();
			}

		}

		#endregion
        /// <summary>
        /// find city by city name
        /// </summary>
        /// <param name="sname">city name</param>
        /// <returns>city instandce</returns>
		private Storage.City getCityByname(string sname)
		{
			// A linear scan that returns the first city whose name matches exactly, or null if
			// none does.
			int citySize = cfs.getCityCount();
			Storage.City city2;
			
			for (int i=0; i<citySize; ++i)
			{
				city2 = cfs.getCity(i);
				if (city2.name.Equals(sname) )
				{
					return city2;
				}
			}

			return null;
		}

		private void aTimer_Tick(object sender, System.EventArgs e)
		{
			// display time
			DateTime dt = bigclock.getTime();
			label_time.Text = dt.ToLongTimeString();
			label_week.Text = dt.DayOfWeek.ToString();
			label_date.Text = dt.ToShortDateString();
			// Repaints the map so the marker is redrawn each second along with the labels.
			this.pictureBox2.Invalidate();
		}

		private void saveConfig()
		{
			// Nothing is saved while the combo has no selection.
			if (comboBox_city.SelectedItem!=null)
			{
				((FormMoTrip)this.Parent).configcfs.currentfg.homeCityofFormWorld = comboBox_city.SelectedItem.ToString();
				((FormMoTrip)this.Parent).configcfs.Save();
			}
			
		}
		#region city detail

		private void showCityDetail(Storage.City city, Storage.Currency currency)
		{
			// Any failure here (unparsable coordinates, no weather entry, missing icon resource)
			// is swallowed: the labels keep their previous values, and the icon shows none.
			try
			{
				string location = "";
				double longitude = double.Parse(city.longitude);
				double latitude = double.Parse(city.latitude);
				// Rounds to one decimal, halves away from zero. For example 116.46 gives 1165 and
				// so 116.5, and -73.96 gives -740 and so -74.
				int itmp = (int)Math.Round(longitude * 10, MidpointRounding.AwayFromZero);
				longitude = ((double)itmp / 10);
				itmp = (int)Math.Round(latitude * 10, MidpointRounding.AwayFromZero);
				latitude = ((double)itmp / 10);
				// Zero counts as W for longitude and S for latitude: 0.04 rounds to 0 and shows as
				// "0S".
				if (longitude > 0)
				{
					if (latitude > 0)
					{
						location = longitude.ToString()+"E, "+latitude.ToString()+"N";
					}
					else
					{
						location = longitude.ToString()+"E, "+Math.Abs(latitude)+"S";
					}
				}
				else
				{
					if (latitude > 0)
					{
						location = Math.Abs(longitude)+"W, "+latitude.ToString()+"N";

					}
					else
					{
						location = Math.Abs(longitude)+"W, "+Math.Abs(latitude)+"S";
					}

				}
				if (currency!=null)
				{
					location = location + "Currency: ";
					location = location + "toUSD:" + currency.toUsdRate + "\n";
					location = location + "fromUSD:" + currency.fromUsdRate + "\n";
				}
				label_location.Text = location;


				// The last city's icon is released before the new one is looked up.
				if (pictureBox_sky.Image != null)
					pictureBox_sky.Image.Dispose();
				pictureBox_sky.Image = null;
				Storage.Weather weather = ((FormMoTrip)Parent).weatherfs.getWeatherByCityIcao(city.icao);
				// The sky value picks the icon's resource file name.
				string s = weather.getpicBysky(weather.sky);
				pictureBox_sky.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC." + s));
			}
			catch (Exception){}
		}
		#endregion

		
		/// <summary>
		/// Convert longitude and latitude to map position
		/// </summary>
		/// <param name="lo">longitude        (-180E~180E)</param>
		/// <param name="la">latitude        (-90S~90N)</param>
		/// <returns></returns>
		private Point getPosOnMap(double lo, double la)
		{
			// The map is 213 by 112 pixels, equirectangular, and (int) truncates. For example,
			// 116.5, 39.9 gives x = 296.5*213/360 = 175 and y = 112 - 129.9*112/180 = 31, and
			// after the shifts (173, 28).
			int x=(int)((lo+180.0)*213/360);
			int y=(int)(112 - (la+90.0)*112/180);

			y=y-3;
			x=x-2;

			return new Point(x,y);
		}

		private double getLongitude(Point p)
		{
			// The inverse of the scaling without the pixel shifts. x 0 gives -180 and x 213 gives
			// 180; y 0 gives 90 and y 112 gives -90.
			return (360.0 * p.X / 213) - 180;
		}
		 
		private double getLatitude(Point p)
		{
			return ((112 - p.Y) * 180.0 / 112) - 90;
		}


		private void MarkOnMap(object sender, PaintEventArgs e)
		{
			try
			{
			// No selection, an unknown name or unparsable coordinates throw and are swallowed, so
			// no marker is drawn.
			Storage.City city = getCityByname(comboBox_city.SelectedItem.ToString());
			double lo = double.Parse(city.longitude);
			double la = double.Parse(city.latitude);
			Point p = getPosOnMap(lo, la);
			DrawCross(p, e.Graphics);
			}
			catch (Exception){}
		}
		//draw mark on sungrid map
		private void DrawCross(Point p, Graphics g)
		{
			Pen pen1 = new Pen(Color.Red);
			Pen pen2 = new Pen(Color.Green);
			Pen pen3 = new Pen(Color.Blue);
			// The same plus is drawn in red, green, blue, green and red. The last red pair covers
			// the others, so the mark shows as red, reaching 3 pixels from the point each way.
			g.DrawLine(pen1, p.X-3, p.Y, p.X+3, p.Y);
			g.DrawLine(pen1, p.X, p.Y-3, p.X, p.Y+3);
			g.DrawLine(pen2, p.X-3, p.Y, p.X+3, p.Y);
			g.DrawLine(pen2, p.X, p.Y-3, p.X, p.Y+3);
			g.DrawLine(pen3, p.X-3, p.Y, p.X+3, p.Y);
			g.DrawLine(pen3, p.X, p.Y-3, p.X, p.Y+3);
			g.DrawLine(pen2, p.X-3, p.Y, p.X+3, p.Y);
			g.DrawLine(pen2, p.X, p.Y-3, p.X, p.Y+3);
			g.DrawLine(pen1, p.X-3, p.Y, p.X+3, p.Y);
			g.DrawLine(pen1, p.X, p.Y-3, p.X, p.Y+3);
			pen1.Dispose();
			pen2.Dispose();
			pen3.Dispose();
		}

		private void pictureBox2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point p = new Point(e.X,e.Y);

			double lon, lat;
			lon = getLongitude(p);
			lat = getLatitude(p);
			// Setting SelectedItem raises the change handler, which does all the updating for the
			// nearest city.
			Storage.City city = cfs.getNearestCity(lon, lat);
			comboBox_city.SelectedItem = city.name;
		}

		private void infor_button_Click(object sender, System.EventArgs e)
		{
			
			CityDetail cd = new CityDetail();
			string cityName = comboBox_city.SelectedItem.ToString();
			Storage.City city = getCityByname(cityName);
			string zoneInfo;
			if (city!=null)
			{
				// The zone description is found from the city's numeric offset.
				zoneInfo = ((FormMoTrip)Parent).timezonefs.getTimeZoneByOffset(city.timezone);
				cd.setCityDetail(city,zoneInfo);
			}
			
			Storage.Weather weather = ((FormMoTrip)Parent).weatherfs.getWeatherByCityIcao(city.icao);
			if (weather != null)
			{
				// Weather is added only when an entry exists for the city's code.
				cd.setWeather(weather);
			}
			// Shown modelessly, so this form keeps running underneath.
			cd.Show();
		}
		#region menu go to other forms

		/// <summary>
		/// Navigation is left to the parent; this form only names the target screen.
		/// </summary>
		private void miClock_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnChangeForm(FormMoTrip.FORM_ENUM.Clock);
		}

		private void miWorld_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnChangeForm(FormMoTrip.FORM_ENUM.World);
		}

		private void miCurrency_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnChangeForm(FormMoTrip.FORM_ENUM.Currency);
		}

		private void miUpdate_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnChangeForm(FormMoTrip.FORM_ENUM.Update);
		}

		/// <summary>
		/// Dialogs are also opened by the parent, chosen by enum value.
		/// </summary>
		private void miCredit_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnPopupDialog(FormMoTrip.DIALOG_ENUM.Credit);
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			((FormMoTrip)Parent).OnPopupDialog(FormMoTrip.DIALOG_ENUM.About);
		}
		#endregion

        /// <summary>
        /// Update this screen content
        /// 
        /// When UI need update its content, this function will be called
        /// </summary>
        public void RefreshDynamicUIFromData()
        {
            // do nothing for now
        }
	}
}
