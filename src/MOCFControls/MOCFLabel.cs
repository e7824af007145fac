/*
 * A label that paints its text through an offscreen bitmap. Each paint fills the bitmap with the
 * parent's background colour, draws the text in black 16-point Arial and copies the bitmap to the
 * screen. OnPaintBackground and OnPaint render the same image, so a repaint draws it twice.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MOCFControls
{
	/// <summary>
	/// MOCFLabel 的摘要说明。
	/// </summary>
	public class MOCFLabel : System.Windows.Forms.Control
	{
		/// <summary>
		/// Created on the first paint at that paint's client size and reused afterwards, so later
		/// size changes do not resize it.
		/// </summary>
		private Bitmap m_bmpOffscreen;
		private string m_text;
		public override string Text
		{
			get
			{
				return m_text;
			}
			set
			{
				m_text = value;
				Invalidate();
			}
		}

		public MOCFLabel()
		{		

			//设置大小
			base.Size = new Size(180, 21);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (m_bmpOffscreen == null)
			{
				m_bmpOffscreen = new Bitmap(ClientSize.Width, ClientSize.Height);
			}

			Graphics gOffscreen = Graphics.FromImage(m_bmpOffscreen);
			
			gOffscreen.Clear(BackColor);
			// Parent must be set while painting. Its colour covers the whole bitmap over the
			// BackColor clear.
			Brush bgbrush=new SolidBrush(this.Parent.BackColor);
			gOffscreen.FillRectangle(bgbrush, ClientRectangle);
			// Text starts as null, so nothing is drawn until it is assigned.
			if (Text != null)
			{
				Font f = new Font("Arial",16,FontStyle.Regular);				
				SolidBrush fontColor = new SolidBrush(Color.Black);
				// The offscreen bitmap is the label's own area, so the text starts at its corner.
				gOffscreen.DrawString(Text, f, fontColor,0,0);
				f.Dispose();
				fontColor.Dispose();
			}
			bgbrush.Dispose();
			gOffscreen.Dispose();

			e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);
			base.OnPaint(e);

		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (m_bmpOffscreen == null)
			{
				m_bmpOffscreen = new Bitmap(ClientSize.Width, ClientSize.Height);
			}

			Graphics gOffscreen = Graphics.FromImage(m_bmpOffscreen);
			gOffscreen.Clear(BackColor);
			Brush bgbrush=new SolidBrush(this.Parent.BackColor);
			gOffscreen.FillRectangle(bgbrush, ClientRectangle);

			if (Text != null)
			{
				Font f = new Font("Arial",16,FontStyle.Regular);				
				SolidBrush fontColor = new SolidBrush(Color.Black);
				// The offscreen bitmap is the label's own area, so the text starts at its corner.
				gOffscreen.DrawString(Text, f, fontColor,0,0);
				f.Dispose();
				fontColor.Dispose();
			}
			bgbrush.Dispose();
			gOffscreen.Dispose();

			e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Invalidate();
		}

		internal static Color BackgroundImageColor(Image image)
		{
			// Copies the image into a new bitmap and returns the colour of its top-left pixel.
			return new Bitmap(image).GetPixel(0,0);
		}
		
	}
}
