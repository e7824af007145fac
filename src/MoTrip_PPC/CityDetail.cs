/*
 * Shows one city's name, country, region, time zone and rounded coordinates together with its
 * current weather in a fixed 242 by 272 layout. The designer fills the labels with sample text. A
 * caller replaces that text by calling setCityDetail and setWeather, in either order; each
 * rewrites only its own labels and then invalidates the form. The OK and Cancel buttons run the
 * same handler, which disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MoTrip_PPC;
using Storage;

namespace MoTrip_PPC
{
	/// <summary>
	/// Summary description for CityDetail.
	/// </summary>
	public class CityDetail : System.Windows.Forms.Form
	{

		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Label label_cityname;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.Label label_country;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_GMT;
		private System.Windows.Forms.Label label_location;
		private System.Windows.Forms.Label label_region;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label_temperature;
		private System.Windows.Forms.Label label_sky;
		private System.Windows.Forms.Label label_humidity;
		private System.Windows.Forms.Label label_utctime;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.PictureBox pictureBox_sky;


		public CityDetail()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CityDetail));
			this.label_cityname = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.label_country = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label_GMT = new System.Windows.Forms.Label();
			this.label_location = new System.Windows.Forms.Label();
			this.label_region = new System.Windows.Forms.Label();
			this.label_temperature = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label_sky = new System.Windows.Forms.Label();
			this.label_humidity = new System.Windows.Forms.Label();
			this.label_utctime = new System.Windows.Forms.Label();
			this.pictureBox_sky = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			// 
			// label_cityname
			// 
			this.label_cityname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label_cityname.Location = new System.Drawing.Point(10, 8);
			this.label_cityname.Size = new System.Drawing.Size(120, 16);
			this.label_cityname.Text = "GuangZhou";
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(31, 245);
			this.button_OK.Size = new System.Drawing.Size(56, 24);
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_cancel
			// 
			this.button_cancel.Location = new System.Drawing.Point(111, 245);
			this.button_cancel.Size = new System.Drawing.Size(64, 24);
			this.button_cancel.Text = "Cancel";
			this.button_cancel.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// label_country
			// 
			this.label_country.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label_country.Location = new System.Drawing.Point(10, 27);
			this.label_country.Size = new System.Drawing.Size(128, 16);
			this.label_country.Text = "China";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(14, 159);
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.Text = "Timezone";
			// 
			// label_GMT
			// 
			this.label_GMT.Location = new System.Drawing.Point(96, 161);
			this.label_GMT.Size = new System.Drawing.Size(138, 72);
			this.label_GMT.Text = "+8";
			// 
			// label_location
			// 
			this.label_location.Location = new System.Drawing.Point(128, 29);
			this.label_location.Size = new System.Drawing.Size(100, 15);
			this.label_location.Text = "23.1N 113.3E";
			this.label_location.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_region
			// 
			this.label_region.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label_region.Location = new System.Drawing.Point(160, 6);
			this.label_region.Size = new System.Drawing.Size(64, 16);
			this.label_region.Text = "Region";
			// 
			// label_temperature
			// 
			this.label_temperature.Location = new System.Drawing.Point(94, 85);
			this.label_temperature.Size = new System.Drawing.Size(119, 16);
			this.label_temperature.Text = "temperature";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(11, 106);
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.Text = "Humidity";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label9.Location = new System.Drawing.Point(9, 84);
			this.label9.Size = new System.Drawing.Size(86, 16);
			this.label9.Text = "Temperature";
			// 
			// label_sky
			// 
			this.label_sky.Location = new System.Drawing.Point(127, 60);
			this.label_sky.Size = new System.Drawing.Size(40, 15);
			this.label_sky.Text = "Sky";
			// 
			// label_humidity
			// 
			this.label_humidity.Location = new System.Drawing.Point(95, 107);
			this.label_humidity.Size = new System.Drawing.Size(80, 16);
			this.label_humidity.Text = "humidity";
			// 
			// label_utctime
			// 
			this.label_utctime.Location = new System.Drawing.Point(12, 129);
			this.label_utctime.Size = new System.Drawing.Size(200, 15);
			this.label_utctime.Text = "ucttime";
			// 
			// pictureBox_sky
			// 
			this.pictureBox_sky.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_sky.Image")));
			this.pictureBox_sky.Location = new System.Drawing.Point(95, 56);
			this.pictureBox_sky.Size = new System.Drawing.Size(25, 25);
			// 
			// button1
			// 
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(7, 49);
			this.button1.Size = new System.Drawing.Size(222, 2);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(10, 62);
			this.label8.Size = new System.Drawing.Size(59, 16);
			this.label8.Text = "Weather";
			// 
			// button2
			// 
			this.button2.Enabled = false;
			this.button2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.button2.Location = new System.Drawing.Point(8, 152);
			this.button2.Size = new System.Drawing.Size(222, 2);
			// 
			// CityDetail
			// 
			this.ClientSize = new System.Drawing.Size(242, 272);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.pictureBox_sky);
			this.Controls.Add(this.label_utctime);
			this.Controls.Add(this.label_humidity);
			this.Controls.Add(this.label_sky);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label_temperature);
			this.Controls.Add(this.label_region);
			this.Controls.Add(this.label_location);
			this.Controls.Add(this.label_GMT);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label_country);
			this.Controls.Add(this.button_cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label_cityname);
			this.Text = "CityDetail";
		}
		#endregion

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// Both buttons end here, so the form gives a caller no way to tell OK from Cancel.
			this.Dispose();	
		}

		public void setCityDetail(Storage.City city, String timezonename)
		{
			this.label_cityname.Text = city.name;
			this.label_country.Text = city.country;
			// The timezone and its name are joined with no separator, so a timezone of +8 gives
			// "GMT +8" followed directly by the name.
			this.label_GMT.Text = "GMT " + city.timezone+timezonename;
			// Double.Parse throws on text it cannot read as a number, and nothing in this method
			// catches it.
			double lng = Double.Parse(city.longitude);
			double lat = Double.Parse(city.latitude);
			// Rounds to one decimal, halves away from zero: 113.26 becomes 1132.6, then 1133,
			// then 113.3, and -113.26 becomes -113.3.
			int temp2 = (int)System.Math.Round(lng*10, System.MidpointRounding.AwayFromZero);
			lng=temp2;
			lng=lng/10;
			temp2 = (int)System.Math.Round(lat*10, System.MidpointRounding.AwayFromZero);
			lat=temp2;
			lat=lat/10;
			
			// Zero is not positive, so a longitude that rounds to 0 shows as W and a latitude that
			// rounds to 0 shows as S; -0.04 rounds to 0 and prints as 0W.
			if(lng>0)
			{
				if(lat>0)
				{
					this.label_location.Text = lng+"E, "+lat+"N";
				}
				else
				{
					this.label_location.Text = lng.ToString()+"E, "+(System.Math.Abs(lat))+"S";
				}
			}
			else
			{
				if(lat>0)
				{
					this.label_location.Text = (System.Math.Abs(lng))+"W, "+lat+"N";
				}
				else
				{
					this.label_location.Text = (System.Math.Abs(lng))+"W, "+(System.Math.Abs(lat))+"S";
				
				}
			}
			this.label_region.Text = city.region;
			this.Invalidate();
		}

		public void setWeather(Storage.Weather w)
		{
			if(w != null)
			{
				this.label_temperature.Text = w.temperature+" C";
				this.label_sky.Text = w.sky+"";


				String picPath = w.getpicBysky(w.sky);
				// The previous image is disposed before a new one is assigned, so repeated calls
				// do not keep old bitmaps alive.
				if (this.pictureBox_sky.Image != null)
					this.pictureBox_sky.Image.Dispose();
				this.pictureBox_sky.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MoTrip_PPC."+picPath));
				this.label_humidity.Text = w.humidity+"%";

				this.label_utctime.Text = w.utctime;
			}
			else
			{
				// A null weather blanks the four text labels but leaves the last sky picture in
				// place.
				this.label_temperature.Text = "";
				this.label_sky.Text = "";
				this.label_humidity.Text = "";
				this.label_utctime.Text = "";
			}
			this.Invalidate();
		}



	}
}
