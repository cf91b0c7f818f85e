/*
 * Checks the marker through its first child control, the fill: colors sampled from a rendered
 * bitmap, width and height against Value and host size, and clamping. It also checks the event
 * that mouse-downs raise, which go through the protected OnMouseDown by reflection so the
 * control's own handling runs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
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

		// Row 20 at the outer columns should be nearly pure red and blue; the tolerance allows for
		// interpolation at the edge pixels.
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

		// A set that runs while the setter pumps messages is the one that stays.
		marker.CreateControl();
		// BeginInvoke needs the handle that CreateControl made; the queued set to 80 then runs
		// inside the later set to 30.
		marker.BeginInvoke(new MethodInvoker(delegate { marker.Value = 80; }));
		marker.Value = 30;
		Assert.Equal(80, marker.Value);
		Assert.Equal(225, marker.Controls[0].Width);
	}

	[Fact]
	public void MouseDownOnTheControlOrTheFillReportsTheRoundedPercentageThenSetsValue()
	{
		TrackProgressionMarker marker = new TrackProgressionMarker();
		List<string> seen = new List<string>();
		marker.TrackProgressMarkerValueChanged += delegate(object sender, TrackProgressMarkerValueChangedEventArgs e)
		{
			seen.Add(e.NewValue + " while " + marker.Value);
		};
		// This set adds nothing to seen, so only mouse-downs raise the event, and "while 10" shows
		// the handler runs before Value changes.
		marker.Value = 10;
		MouseDown(marker, 139);
		Assert.Equal(new[] { "50 while 10" }, seen);
		Assert.Equal(50, marker.Value);

		MouseDown(marker.Controls[0], 139 / 2);
		Assert.Equal(new[] { "50 while 10", "25 while 50" }, seen);
		Assert.Equal(25, marker.Value);

		// At width 0 a mouse-down reports nothing and Value stays 25.
		marker.Width = 0;
		MouseDown(marker, 0);
		Assert.Equal(2, seen.Count);
		Assert.Equal(25, marker.Value);
	}

	[Fact]
	public void TheFillFollowsTheHostsSize()
	{
		TrackProgressionMarker marker = new TrackProgressionMarker();
		marker.Value = 50;
		marker.Size = new Size(400, 60);
		Assert.Equal(60, marker.Controls[0].Height);
		Assert.Equal(202, marker.Controls[0].Width);
	}

	// Raises the mouse-down as Windows Forms does, through the control's own OnMouseDown.
	static void MouseDown(Control control, int x)
	{
		// OnMouseDown is protected, so it is fetched from Control by reflection; Invoke still
		// dispatches to any override.
		MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
		onMouseDown.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 20, 0) });
	}
}
