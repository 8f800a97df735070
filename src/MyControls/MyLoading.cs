/*
 * Busy indicator drawn in code: a WinForms timer advances step by one spoke per tick and repaints,
 * and OnPaint draws the spokes between the inner and outer radius, with alpha falling off behind
 * the current spoke. RotationSpeed and Active read and write the timer directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
	/// <summary>
	/// 忙碌指示：NumberSpoke 根辐条围成一圈，Active 时每 RotationSpeed 毫秒转一格。
	/// </summary>
	public class MyLoading : Control
	{
		public enum StylePresets
		{
			Custom
		}

		private readonly Timer timer = new Timer();
		private int step;

		public MyLoading()
		{
			this.DoubleBuffered = true;
			this.Color = Color.Gray;
			this.NumberSpoke = 12;
			this.InnerCircleRadius = 5;
			this.OuterCircleRadius = 11;
			this.SpokeThickness = 2;
			this.RotationSpeed = 100;
			// step wraps modulo NumberSpoke, keeping it in 0 to NumberSpoke - 1.
			timer.Tick += delegate { step = (step + 1) % NumberSpoke; Invalidate(); };
		}

		public Color Color { get; set; }
		public int NumberSpoke { get; set; }
		public int InnerCircleRadius { get; set; }
		public int OuterCircleRadius { get; set; }
		public int SpokeThickness { get; set; }
		public StylePresets StylePreset { get; set; }

		public int RotationSpeed
		{
			get { return timer.Interval; }
			set { timer.Interval = value; }
		}

		public bool Active
		{
			get { return timer.Enabled; }
			set { timer.Enabled = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			PointF center = new PointF(Width / 2f, Height / 2f);
			for (int i = 0; i < NumberSpoke; i++)
			{
				// 当前一格最深，其后逐格变浅
				int shade = (i - step + NumberSpoke) % NumberSpoke;
				double angle = 2 * Math.PI * i / NumberSpoke;
				float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
				// Adding NumberSpoke keeps shade non-negative; alpha drops by 200/NumberSpoke per
				// step, so with 12 spokes shade 11 gives 255 - 2200/12 = 255 - 183 = 72.
				using (Pen pen = new Pen(Color.FromArgb(255 - shade * 200 / NumberSpoke, Color), SpokeThickness))
				{
					e.Graphics.DrawLine(pen, center.X + cos * InnerCircleRadius, center.Y + sin * InnerCircleRadius,
						center.X + cos * OuterCircleRadius, center.Y + sin * OuterCircleRadius);
				}
			}
			base.OnPaint(e);
		}

		protected override void Dispose(bool disposing)
		{
			// The timer belongs to the control and is released with it.
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
