using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MOCFControls
{
	/// <summary>
	/// Image button: draws its Image over its area and raises Click when clicked. With
	/// IsTransparent set, the image's background colour (its top-left pixel, as MOCFLabel takes it) is left out, so the
	/// parent shows through.
	/// </summary>
	public class MOCFImageButton : System.Windows.Forms.Control
	{
		private Image m_image;
		private bool m_isTransparent;

		public Image Image
		{
			get
			{
				return m_image;
			}
			set
			{
				m_image = value;
				Invalidate();
			}
		}

		public bool IsTransparent
		{
			get
			{
				return m_isTransparent;
			}
			set
			{
				m_isTransparent = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (m_image != null)
			{
				ImageAttributes attributes = new ImageAttributes();
				if (m_isTransparent)
				{
					Color background = MOCFLabel.BackgroundImageColor(m_image);
					attributes.SetColorKey(background, background);
				}
				e.Graphics.DrawImage(m_image, ClientRectangle, 0, 0, m_image.Width, m_image.Height, GraphicsUnit.Pixel, attributes);
			}
			base.OnPaint(e);
		}
	}
}
