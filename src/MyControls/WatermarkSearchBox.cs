/*
 * Composite search box: an unbordered TextBox and a Label of tip text share the area left of a
 * right-docked PictureBox, and the control paints its own one-pixel border. Text and key presses
 * of the inner box are forwarded, so Enter typed there reaches the control's own KeyDown handlers,
 * and ShowTip shows the tip only while the box is empty and unfocused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
	/// <summary>
	/// 搜索框：右侧为搜索按钮图片；输入框为空且未获得焦点时显示 EmptyTextTip。
	/// </summary>
	public class WatermarkSearchBox : Control
	{
		private readonly TextBox box = new TextBox();
		private readonly Label tip = new Label();
		private readonly PictureBox button = new PictureBox();
		private Color borderColor = Color.Gray;

		public WatermarkSearchBox()
		{
			this.Padding = new Padding(1);
			button.Dock = DockStyle.Right;
			button.Width = 22;
			button.SizeMode = PictureBoxSizeMode.CenterImage;
			box.BorderStyle = BorderStyle.None;
			tip.AutoSize = false;
			tip.TextAlign = ContentAlignment.MiddleLeft;
			// The tip lies over the box, so a click on it would otherwise not reach the text
			// field.
			tip.Click += delegate { box.Focus(); };
			box.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
			box.TextChanged += delegate { ShowTip(); };
			box.GotFocus += delegate { ShowTip(); };
			box.LostFocus += delegate { ShowTip(); };
			// The tip is added first, so it sits above the text box in z-order.
			this.Controls.Add(tip);
			this.Controls.Add(box);
			this.Controls.Add(button);
		}

		public override string Text
		{
			get { return box.Text; }
			set { box.Text = value; }
		}

		public string EmptyTextTip
		{
			get { return tip.Text; }
			set { tip.Text = value; }
		}

		public Color EmptyTextTipColor
		{
			get { return tip.ForeColor; }
			set { tip.ForeColor = value; }
		}

		public Image Image
		{
			get { return button.Image; }
			set { button.Image = value; }
		}

		public Color DropDownButtonBackColor
		{
			get { return button.BackColor; }
			set { button.BackColor = value; }
		}

		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}

		public void SelectAll()
		{
			box.SelectAll();
		}

		private void ShowTip()
		{
			tip.Visible = box.Text == "" && !box.Focused;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			// The inner box and tip take the control's back color, leaving the painted border as
			// the only visible edge.
			box.BackColor = tip.BackColor = BackColor;
			base.OnBackColorChanged(e);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// 输入框在搜索按钮左侧，垂直居中；提示文字盖在输入框上
			Rectangle area = new Rectangle(4, 1, Width - button.Width - 6, Height - 2);
			// Width 200 gives a box from x 4 to 176, left of the 22-pixel button; the tip takes
			// the same area at full height less the border.
			box.SetBounds(area.X, (Height - box.Height) / 2, area.Width, box.Height);
			tip.Bounds = area;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen pen = new Pen(borderColor))
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}
	}
}
