using System.Drawing;
using System.Windows.Forms;
using Torrimex.Navsuite.Applications.Entertainment.EntertainmentControls;
using Xunit;

public class TrackProgressionMarkerTests
{
	[Fact]
	public void ShowsTheFillAsAGradientFromColorStartToColorEnd()
	{
		TrackProgressionMarker marker = new TrackProgressionMarker(Color.Red, Color.Blue);
		marker.Value = 50;
		Control fill = marker.Controls[0];
		Bitmap bitmap = new Bitmap(fill.Width, fill.Height);
		fill.DrawToBitmap(bitmap, new Rectangle(0, 0, fill.Width, fill.Height));

		Color left = bitmap.GetPixel(0, 20), right = bitmap.GetPixel(fill.Width - 1, 20);
		Assert.True(left.R > 240 && left.B < 15, "left: " + left);
		Assert.True(right.B > 240 && right.R < 15, "right: " + right);
	}

	[Fact]
	public void ValueSetsTheFillWidthAndIsClampedTo0Through100()
	{
		TrackProgressionMarker marker = new TrackProgressionMarker();
		marker.Value = 50;
		Assert.Equal(141, marker.Controls[0].Width);
		marker.Value = 150;
		Assert.Equal(100, marker.Value);
		marker.Value = -5;
		Assert.Equal(0, marker.Value);
	}

	[Fact]
	public void TheFillFollowsTheHostsHeight()
	{
		TrackProgressionMarker marker = new TrackProgressionMarker();
		marker.Height = 60;
		Assert.Equal(60, marker.Controls[0].Height);
	}
}
