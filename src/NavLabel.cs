using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Torrimex.Navsuite.Common.UI
{
	/// <summary>
	/// A Label that can paint its background as a horizontal gradient from ColorStart to ColorEnd.
	/// </summary>
	public class NavLabel : System.Windows.Forms.Label
	{
		public bool GradientBackground { get; set; }
		public Color ColorStart { get; set; }
		public Color ColorEnd { get; set; }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// A gradient brush cannot be made for an empty rectangle, such as the fill at width 0.
			if (!GradientBackground || Width <= 0 || Height <= 0)
			{
				base.OnPaintBackground(e);
				return;
			}
			using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, ColorStart, ColorEnd, LinearGradientMode.Horizontal))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}
		}
	}
}
