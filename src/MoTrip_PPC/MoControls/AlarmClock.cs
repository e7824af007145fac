using System;
using System.Windows.Forms;

namespace MoTrip_PPC.MoControls
{
	/// <summary>
	/// AlarmClock 的摘要说明。
	/// </summary>
	public partial class AlarmClock
	{
		private float TimeZone;

		private DateTime TimeToAlarm;

		private DateTime now;

		private System.Windows.Forms.Timer aTimer;

		private string message;
		private bool message_showed;
		private bool everyday;

		public AlarmClock()
		{
			TimeZone=0f;
			aTimer=new System.Windows.Forms.Timer();
			aTimer.Enabled=false;
			aTimer.Tick+=new EventHandler(this.aTimer_Tick);
			// The tick fires once a second but does nothing until setAlarm enables the timer.
			aTimer.Interval=1000;
			message="";
			message_showed=false;
		}

		public void setAlarm(float timezone,DateTime time,string smessage,bool severyday)
		{
			TimeZone=timezone;
			TimeToAlarm=time;
			message=smessage;
			everyday=severyday;
			aTimer.Enabled=true;
			message_showed=false;
		}

		public void stopAlarm()
		{
			aTimer.Enabled=false;
		}

		/// <summary>
		/// Converts device local time to the stored zone. Example: zone 5.5 gives 5 h 30 min; with
		/// local offset +8 the result is local time minus 2 h 30 min.
		/// </summary>
		private DateTime getTimeOfCurrentZone()
		{
			
			int hour=(int)this.TimeZone;
			int min=(int)((TimeZone-hour)*60);
			int second=(int)(((TimeZone-hour)*60-min)*60);

			DateTime today= System.DateTime.Now;
			System.TimeZone ctz=System.TimeZone.CurrentTimeZone;
			TimeSpan ts=ctz.GetUtcOffset(today);
			DateTime ctime=today.Add(new TimeSpan(0,hour,min,second,0)-ts);
			return ctime;
		}

		/// <summary>
		/// Once the time in the alarm's zone has reached TimeToAlarm, the message is shown, once; an
		/// everyday alarm then waits for the same time on the next day.
		/// </summary>
		private void aTimer_Tick(object sender, EventArgs e)
		{
			now=getTimeOfCurrentZone();
			if(now.CompareTo(TimeToAlarm)>=0&&!message_showed)
			{
				message_showed=true;
				MessageBox.Show(message);
				if(everyday)
				{
					TimeToAlarm=TimeToAlarm.AddDays(1);
					message_showed=false;
				}
			}
		}
	}
}
