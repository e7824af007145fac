using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using MoTrip_PPC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MoTrip.Tests
{
	/// <summary>
	/// Starts the program as Main does and drives it through its own forms.
	/// </summary>
	public static class App
	{
		public static string Folder
		{
			get { return Path.GetDirectoryName(typeof(FormMoTrip).Assembly.Location); }
		}

		/// <summary>
		/// Puts the shipped data files back and removes what the program wrote.
		/// </summary>
		public static void ResetData()
		{
			foreach (string file in Directory.GetFiles(Path.Combine(Folder, "shipped")))
			{
				File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)), true);
			}
			File.Delete(Path.Combine(Folder, "mt_config.dat"));
			File.Delete(Path.Combine(Folder, "mt_log.dat"));
		}

		/// <summary>
		/// Points the update service's requests at the stand-in on this port.
		/// </summary>
		public static void UseUpdateServer(int port)
		{
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");
		}

		public static FormMoTrip Start()
		{
			FormMoTrip main = new FormMoTrip();
			main.Show();
			Pump(() => main.ActiveForm != null && main.ActiveForm.Visible);
			return main;
		}

		/// <summary>
		/// Runs the message loop until the condition holds, or fails after ten seconds.
		/// </summary>
		public static void Pump(Func<bool> until)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!until())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		public static void Wait(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			Pump(() => DateTime.Now >= end);
		}

		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		public static void Click(object owner, string control)
		{
			Click(Get<Control>(owner, control));
		}

		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
		}

		public static void Menu(FormMoTrip main, string menu, string item)
		{
			foreach (MenuItem top in main.Menu.MenuItems)
			{
				foreach (MenuItem sub in top.MenuItems)
				{
					if (top.Text == menu && sub.Text == item)
					{
						sub.PerformClick();
						return;
					}
				}
			}
			Assert.Fail("no menu item " + menu + " > " + item);
		}

		/// <summary>
		/// Opens a modal dialog, clicks its OK once it shows, and returns it once it has closed.
		/// </summary>
		public static Form CloseDialogWithOk(Action open)
		{
			Form seen = null;
			int ticksAfterOk = 0;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Form[] forms = new Form[Application.OpenForms.Count];
				((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
				foreach (Form form in forms)
				{
					if (form.Modal && seen == null)
					{
						seen = form;
						Click(form, "buttonOK");
					}
					else if (form.Modal && ++ticksAfterOk == 30)
					{
						form.DialogResult = DialogResult.Abort;
					}
				}
			};
			timer.Start();
			open();
			timer.Dispose();
			Assert.NotNull(seen);
			Assert.True(ticksAfterOk < 30, "OK did not close the dialog");
			return seen;
		}

		/// <summary>
		/// The open form of this type that the program showed last.
		/// </summary>
		public static T Opened<T>() where T : Form
		{
			T last = null;
			foreach (Form form in Application.OpenForms)
			{
				if (form is T && form.Visible)
				{
					last = (T)form;
				}
			}
			Assert.NotNull(last);
			return last;
		}

		/// <summary>
		/// Checks that a shown time is the time now at this offset from UTC, to within two minutes.
		/// </summary>
		public static void AssertTimeAt(string shown, TimeSpan offset)
		{
			TimeSpan expected = DateTime.UtcNow.Add(offset).TimeOfDay;
			Assert.True(MinutesApart(shown, expected) < 2, shown + " is not " + expected);
		}

		/// <summary>
		/// How many minutes a shown time is from a time of day, the shorter way round midnight.
		/// </summary>
		public static double MinutesApart(string shown, TimeSpan time)
		{
			double minutes = Math.Abs((DateTime.Parse(shown).TimeOfDay - time).TotalMinutes);
			return Math.Min(minutes, 1440 - minutes);
		}
	}
}

namespace MoTrip.Tests
{
	/// <summary>
	/// Each test starts from the shipped data and closes what it opened.
	/// </summary>
	public abstract class AppTest : IDisposable
	{
		protected FormMoTrip main;

		protected AppTest()
		{
			App.ResetData();
		}

		public virtual void Dispose()
		{
			for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
			{
				Application.OpenForms[i].Dispose();
			}
			main = null;
		}
	}
}
