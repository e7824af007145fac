/*
 * Checks that MOCFLabel paints relative to its own area. The label sits at (60, 40) on a form, but
 * its protected OnPaint is called by reflection into a bitmap only 180x21, so text lands in the
 * bitmap only if drawing ignores the label's Location.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MOCFControls;
using Xunit;

namespace MoTrip.Tests
{
	public class ControlTests
	{
		[Fact]
		public void ALabelDrawsItsTextInItsOwnAreaWhereverItIsPlaced()
		{
			using (Form form = new Form())
			using (Bitmap shot = new Bitmap(180, 21))
			using (Graphics g = Graphics.FromImage(shot))
			{
				MOCFLabel label = new MOCFLabel();
				label.Location = new Point(60, 40);
				label.Text = "MoTrip";
				form.Controls.Add(label);
				typeof(MOCFLabel).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(label, new object[] { new PaintEventArgs(g, label.ClientRectangle) });

				bool text = false;
				for (int x = 0; x < shot.Width; x++)
				{
					for (int y = 0; y < shot.Height; y++)
					{
						text |= shot.GetPixel(x, y).GetBrightness() < 0.3;
					}
				}
				Assert.True(text, "no text drawn");
			}
		}
	}
}
