/*
 * Draws the hour, minute and optional second hands of an analog clock on a picture box. A
 * one-second timer works out the time in the configured zone, stores it in now and invalidates the
 * control. OnPaint then turns that time into angles and uses GetPoint to find each hand's end
 * point around center. ScaleToFit sets center and the hand lengths, and until it runs every hand
 * has zero length. setTimeZone clears isdaylightsaving, so that flag must be set after it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MOCFControls
{
	/// <summary>
	/// MOCFClock 的摘要说明。
	/// </summary>
	public class MOCFClock : System.Windows.Forms.PictureBox
	{
		private Point center;
		private Point ptr_minute;
		private Point ptr_second;
		private Point ptr_hour;

		private int R_m;
		private int R_h;
		private int R_s;

		private float arc_h;
		private float arc_m;
		private float arc_s;

		private DateTime now;
		private float currentTimeZone;
		private DateTime DSTStart;
		private DateTime DSTEnd;
		public bool isdaylightsaving;


		private bool HasSecondPtr;

		private System.Windows.Forms.Timer atimer;

		public MOCFClock()
		{
			// Moves the clock to the time of its zone once a second.
			atimer=new System.Windows.Forms.Timer();
			atimer.Interval=1000;
			atimer.Tick+=new EventHandler(this.OnTimer);
			atimer.Enabled=true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Pen penblack=new Pen(Color.Black,1);
			Pen penred=new Pen(Color.Red,1);
			Pen penblue=new Pen(Color.Blue,1);
			float dminute=((float)now.Minute)/60;
			// Angles are degrees counterclockwise from 3 o'clock. At 14:30 the hour value is 14.5,
			// 360*14.5/12 = 435, and 360-435+90 = 15 degrees, halfway between 3 and 2.
			arc_h=360-((360*(now.Hour+dminute))/12)+90;
			arc_m=360-360*now.Minute/60 +90;
			arc_s=360-360*now.Second/60 +90;
			this.ptr_hour=this.GetPoint(this.center,this.R_h,this.arc_h);
			this.ptr_minute=this.GetPoint(this.center,this.R_m,this.arc_m);
			this.ptr_second=this.GetPoint(this.center,this.R_s,this.arc_s);

			if(HasSecondPtr)
			{
				e.Graphics.DrawLine(penblue,this.center.X,this.center.Y,this.ptr_second.X,this.ptr_second.Y);
			}
			e.Graphics.DrawLine(penred,this.center.X,this.center.Y,this.ptr_minute.X,this.ptr_minute.Y);

			// The hour hand is drawn from the center and from its four one-pixel neighbours, which
			// makes it thicker than the other hands.
			e.Graphics.DrawLine(penblack,this.center.X,this.center.Y+1,this.ptr_hour.X,this.ptr_hour.Y);
			e.Graphics.DrawLine(penblack,this.center.X,this.center.Y-1,this.ptr_hour.X,this.ptr_hour.Y);
			e.Graphics.DrawLine(penblack,this.center.X,this.center.Y,this.ptr_hour.X,this.ptr_hour.Y);
			e.Graphics.DrawLine(penblack,this.center.X-1,this.center.Y,this.ptr_hour.X,this.ptr_hour.Y);
			e.Graphics.DrawLine(penblack,this.center.X+1,this.center.Y,this.ptr_hour.X,this.ptr_hour.Y);

			penblack.Dispose();
			penred.Dispose();
			penblue.Dispose();
		}

		public Point GetPoint(Point ptCenter,int nRadius,float fAngle)
		{
			// Degrees are converted to radians. y is negated because screen y grows downward, so
			// 450 degrees (12 o'clock) gives a point nRadius above the center.
			float dx = (float)Math.Cos(2*Math.PI*fAngle/360)*nRadius + ptCenter.X;
			float dy = -(float)Math.Sin(2*Math.PI*fAngle/360)*nRadius + ptCenter.Y;
			return new Point((int)dx, (int)dy);

		}

		public void ScaleToFit(Size sSize)
		{
			// Hand lengths scale with width against a 96-pixel base: a width of 192 gives ratio 2
			// and radii 50, 60 and 70.
			float ratio=sSize.Width/96f;
			this.R_h=(int)(25*ratio);
			this.R_m=(int)(30*ratio);
			this.R_s=(int)(35*ratio);
			this.center.X=sSize.Width/2;
			this.center.Y=sSize.Height/2;
			base.Size=sSize;
		}

		public void setTime(DateTime time)
		{
			// The next timer tick replaces this value with the zone time.
			now=time;
		}

		public void setTimeZone(float stimezone)
		{
			currentTimeZone=stimezone;
			this.isdaylightsaving=false;
		}
		public void setPrecision(bool Secondptr)
		{
			this.HasSecondPtr=Secondptr;
		}
		public void setDSTStart(DateTime dststart)
		{
			this.DSTStart=dststart;
		}
		public void setDSTEnd(DateTime dstend)
		{
			this.DSTEnd=dstend;
		}

		private DateTime getTimeOfCurrentZone()
		{
			
			// The fractional zone is split into offsets: 5.75 gives 5 h 45 min, and -3.5 gives -3
			// h -30 min because the casts truncate toward zero. Subtracting the local offset below
			// turns local time into UTC before the zone offset is applied.
			int hour=(int)this.currentTimeZone;
			int min=(int)((currentTimeZone-hour)*60);
			int second=(int)(((currentTimeZone-hour)*60-min)*60);

			DateTime today= System.DateTime.Now;
			TimeZone ctz=TimeZone.CurrentTimeZone;
			TimeSpan ts=ctz.GetUtcOffset(today);
			DateTime ctime=today.Add(new TimeSpan(0,hour,min,second,0)-ts);
			DateTime utctime=today.ToUniversalTime();
			// The extra hour applies only while UTC time is within DSTStart to DSTEnd inclusive.
			if(this.isdaylightsaving&&utctime.CompareTo(this.DSTStart)>=0&&utctime.CompareTo(this.DSTEnd)<=0)
			{
				ctime=ctime.AddHours(1);
			}

			return ctime;
		}

		public DateTime getTime()
		{
			return this.now;
		}
		public float getTimeZone()
		{
			return this.currentTimeZone;
		}
		
		private void OnTimer(object sender, EventArgs e)
		{
			now=this.getTimeOfCurrentZone();
			this.Invalidate();
		}
	}
}
