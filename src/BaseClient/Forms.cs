/*
 * Base windows built in code: a resizable list window with room for a toolbar above groupBox1 and
 * a title row below it, a fixed dialog whose controls go in PanrentPanel, and a small wait box
 * that the download box extends with a marquee bar. Subclasses add their controls into the
 * protected fields after these constructors have set sizes and anchors.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BaseClient
{
	/// <summary>
	/// 列表窗体的基类：工具栏（27 像素）之下是放列表的 groupBox1，左下角是标题。
	/// </summary>
	public class FrmBaseList : Form
	{
		protected GroupBox groupBox1 = new GroupBox();
		protected Label lbl_Title = new Label();
		protected PictureBox PicTitle = new PictureBox();

		public FrmBaseList()
		{
			this.ClientSize = new Size(880, 523);
			this.StartPosition = FormStartPosition.CenterScreen;
			// groupBox1 runs from y 27 to 499, where PicTitle sits; anchoring all four sides lets
			// it grow with the window while the title stays at the bottom left.
			groupBox1.SetBounds(0, 27, 880, 472);
			groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lbl_Title.AutoSize = true;
			lbl_Title.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			PicTitle.SetBounds(60, 499, 16, 16);
			PicTitle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.Controls.Add(groupBox1);
			this.Controls.Add(lbl_Title);
			this.Controls.Add(PicTitle);
		}
	}

	/// <summary>
	/// 对话框的基类：控件放在 PanrentPanel 中。
	/// </summary>
	public class FrmBase : Form
	{
		protected Panel PanrentPanel = new Panel();

		public FrmBase()
		{
			this.ClientSize = new Size(437, 185);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			PanrentPanel.SetBounds(3, 3, 431, 156);
			PanrentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.Controls.Add(PanrentPanel);
		}
	}

	/// <summary>
	/// 等待提示框：一行文字。
	/// </summary>
	public class FrmMessage : Form
	{
		protected Label lbl_Message = new Label();

		public FrmMessage()
		{
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(260, 60);
			this.Text = "提示";
			lbl_Message.SetBounds(10, 10, 240, 20);
			lbl_Message.Text = "正在加载数据，请稍候...";
			this.Controls.Add(lbl_Message);
		}
	}

	/// <summary>
	/// 下载提示框：一行文字和滚动的进度条。
	/// </summary>
	public class FrmLoadingProgress : FrmMessage
	{
		public FrmLoadingProgress()
		{
			lbl_Message.Text = "正在下载文件，请稍候...";
			ProgressBar bar = new ProgressBar();
			// Marquee style needs no value updates; the bar scrolls by itself while the box is
			// shown.
			bar.Style = ProgressBarStyle.Marquee;
			bar.SetBounds(10, 32, 240, 18);
			this.Controls.Add(bar);
		}
	}
}
