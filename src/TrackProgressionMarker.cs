using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Torrimex.Navsuite.Common.UI;
using Torrimex.Navsuite.Common.Device.Compact30;



namespace Torrimex.Navsuite.Applications.Entertainment.EntertainmentControls
{
	public class TrackProgressionMarker : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private NavLabel _progressLabel = new NavLabel();
		private int _value = 0;
		private int _thumbWidth = -1;
		private int _thumbHeight = -1;
		private int _thumbStart = -1;
		/// <summary>
		/// This is the backing delegate for the public event declared below.
		/// </summary>
		private event TrackProgressMarkerValueChangedEventHandler TrackProgressMarkerValueChangedEvent;

		public TrackProgressionMarker(System.Drawing.Color colorStart, System.Drawing.Color colorEnd)
		{
			InitializeComponent();
			_progressLabel.Location = new Point(0,0);
			// InitializeComponent must run first so that Height is already the designer size of
			// 40.
			_progressLabel.Height = this.Height;
			_progressLabel.Width = 0;
			_progressLabel.MouseDown += new MouseEventHandler(this._progressLabel_MouseDown);
			_progressLabel.GradientBackground = true;
			_progressLabel.ColorStart = colorStart;
			_progressLabel.ColorEnd = colorEnd;
			this.Controls.Add(_progressLabel);
		}

		public TrackProgressionMarker()
		{
			InitializeComponent();
			_progressLabel.Location = new Point(0,0);
			_progressLabel.Height = this.Height;
			_progressLabel.Width = 0;
			_progressLabel.MouseDown += new MouseEventHandler(this._progressLabel_MouseDown);
			_progressLabel.GradientBackground = true;
			_progressLabel.ColorStart = Color.Silver;
			_progressLabel.ColorEnd = Color.White;
			this.Controls.Add(_progressLabel);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.SuspendLayout();
			this.MouseDown += new MouseEventHandler(TrackProgressionMarker_MouseDown);
			this.BackColor = System.Drawing.Color.Black;
			this.Name = "TrackProgressionMarker";
			this.Size = new System.Drawing.Size(280, 40);
			this.ResumeLayout(false);
		}
		#endregion
		public int Value
		{
			get{return _value;}
			set 
			{
				//do not allow values greater than 100
				if (value>100)
				{
					value = 100;
				}
				//do not allow values less than 0
				if (value<0)
				{
					value = 0;
				}

				// The filled width is the percentage of the control width plus thumbWidth. For
				// example, at width 280 thumbWidth is 1, so a value of 50 gives 140 + 1 = 141
				// pixels.
				int progressLabelWidth = (int)((value/100f)*(this.Width))+ thumbWidth;

				_value = value;
				_progressLabel.Width = progressLabelWidth;
                // This pumps pending messages so the bar repaints at once. Other handlers can run
                // here; _value is already stored, so a Value they set is the one that stays.
                Application.DoEvents();
			}
		}

		private int thumbWidth{
			get
			{
				// The width is computed on first use and then cached until the control is resized.
				if (_thumbWidth == -1)
					_thumbWidth = (int)((this.Width) * 0.005f);

				return _thumbWidth;
			}
			set
			{
				_thumbWidth = value;
			}
		}

		private int thumbHeight{
			get
			{
				if (_thumbHeight == -1)
					_thumbHeight = (int)((this.Height)* 0.8f);

				return _thumbHeight;
			}
			set
			{
				_thumbHeight = value;
			}
		}

		private int thumbStart{
			get
			{
				if (_thumbStart == -1)
					_thumbStart = (int)((this.Height)* 0.1f);

				return _thumbStart;
			}
			set
			{
				_thumbStart = value;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// Keeps the filled bar at full height and at Value percent of the new width.
			_progressLabel.Height = this.Height;
			_thumbWidth = -1;
			_progressLabel.Width = (int)((_value/100f)*(this.Width))+ thumbWidth;
		}
		
		public event TrackProgressMarkerValueChangedEventHandler TrackProgressMarkerValueChanged
		{
			add{TrackProgressMarkerValueChangedEvent += value;}
			remove{TrackProgressMarkerValueChangedEvent -= value;}
		}

		private void TrackProgressionMarker_MouseDown(object sender, MouseEventArgs e)
		{
			double percKnob_Position = 0;
			int i_percKnob_Position = 0;

			// Skips a zero width to avoid dividing by zero.
			if (this.Width > 0)
			{
				percKnob_Position = (e.X*100.0)/ this.Width;
				i_percKnob_Position = (int)Math.Round(percKnob_Position,0);

				// Listeners are notified before Value is updated, so during the event Value still
				// holds the old percentage.
				if (TrackProgressMarkerValueChangedEvent != null)
				{
					//will pass through the positon of the mouseclick
					TrackProgressMarkerValueChangedEvent(this, new TrackProgressMarkerValueChangedEventArgs(i_percKnob_Position));
				}
				//setting the percentage level to the new value passed through.
				this.Value = i_percKnob_Position;
			}
		}
		/// <summary>
		/// A click on the filled part arrives here in label coordinates. Because the label sits at
		/// (0,0), these match the control's own coordinates.
		/// </summary>
		private void _progressLabel_MouseDown(object sender, MouseEventArgs e)
		{
			double percKnob_Position = 0;
			int i_percKnob_Position = 0;

			if (this.Width > 0)
			{
				percKnob_Position = (e.X*100.0)/ this.Width;
				i_percKnob_Position = (int)Math.Round(percKnob_Position,0);

				if (TrackProgressMarkerValueChangedEvent != null)
				{
					//will pass through the positon of the mouseclick
					TrackProgressMarkerValueChangedEvent(this, new TrackProgressMarkerValueChangedEventArgs(i_percKnob_Position));
				}
				//setting the percentage level to the new value passed through.
				this.Value = i_percKnob_Position;
			}
		}
	}

	public delegate void TrackProgressMarkerValueChangedEventHandler(object sender, TrackProgressMarkerValueChangedEventArgs e);

	public class TrackProgressMarkerValueChangedEventArgs
	{
		//defining the Value passed into the event
		private int _newValue;

		//constructor that allows us to pass in a new track marker value
		public TrackProgressMarkerValueChangedEventArgs(int specifiyNewValue)
		{
			this.NewValue = specifiyNewValue;
		}
		public int NewValue
		{
			get{return _newValue;}
			set{_newValue = value;}
		}
	}
}
