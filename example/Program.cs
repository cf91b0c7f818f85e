/*
 * Builds a 420 by 160 form holding two markers, one at its default size and one resized to 400 by
 * 60 with custom colors. It sets both to the integer in the first argument, or 0, and writes each
 * click's reported NewValue into a shared label. Application.Run then blocks until the form
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torrimex.Navsuite.Applications.Entertainment.EntertainmentControls;

// Hosts two TrackProgressionMarkers and shows the percentage that each click reports.
static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		// int.Parse throws on a non-numeric argument.
		int value = args.Length > 0 ? int.Parse(args[0]) : 0;
		Form form = new Form();
		form.Text = "TrackProgressionMarker";
		form.ClientSize = new Size(420, 160);

		Label reported = new Label();
		reported.Location = new Point(10, 130);
		reported.AutoSize = true;
		reported.Text = "Click a bar";

		TrackProgressionMarker designerSize = new TrackProgressionMarker();
		designerSize.Location = new Point(10, 10);

		TrackProgressionMarker hostSized = new TrackProgressionMarker(Color.DarkBlue, Color.LightSkyBlue);
		hostSized.Location = new Point(10, 60);
		hostSized.Size = new Size(400, 60);

		foreach (TrackProgressionMarker marker in new TrackProgressionMarker[] { designerSize, hostSized })
		{
			marker.Value = value;
			marker.TrackProgressMarkerValueChanged += delegate(object sender, TrackProgressMarkerValueChangedEventArgs e)
			{
				reported.Text = "NewValue: " + e.NewValue;
			};
			form.Controls.Add(marker);
		}
		form.Controls.Add(reported);
		Application.Run(form);
	}
}
