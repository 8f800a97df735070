/*
 * Two small dialogs on FrmBase: the query box returns the typed name in ls_where, and the rename
 * box, derived from it, starts with the current name and returns NewFileName. Setting DialogResult
 * to OK ends a modal ShowDialog with that result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseClient;
using MyControls;

namespace FileManage
{
	/// <summary>
	/// 文件查询：输入文件名，确定后由 ls_where 带回。
	/// </summary>
	public class FrmFileQry : BaseClient.FrmBase
	{
		/// <summary>
		/// Starts as an empty string and changes only when OK is pressed.
		/// </summary>
		public string ls_where = "";
		protected MyTextBox txt_name = new MyTextBox();

		public FrmFileQry()
		{
			MyLabel lbl_name = new MyLabel();
			MyButton btn_ok = new MyButton();
			MyButton btn_close = new MyButton();
			lbl_name.AutoSize = true;
			lbl_name.Location = new Point(10, 44);
			lbl_name.Text = "文件名称：";
			txt_name.SetBounds(69, 40, 345, 21);
			btn_ok.SetBounds(267, 122, 75, 25);
			btn_ok.Text = "确 定";
			btn_ok.Click += new EventHandler(btn_ok_Click);
			btn_close.SetBounds(346, 122, 75, 25);
			btn_close.Text = "关 闭";
			btn_close.Click += new EventHandler(btn_close_Click);
			this.PanrentPanel.Controls.AddRange(new Control[] { lbl_name, txt_name, btn_ok, btn_close });
			this.AcceptButton = btn_ok;
			this.Text = "文件查询";
		}

		/// <summary>
		/// Virtual so that FrmRename can store its result in another field and add a check first.
		/// </summary>
		protected virtual void btn_ok_Click(object sender, EventArgs e)
		{
			ls_where = txt_name.Text;
			this.DialogResult = DialogResult.OK;
		}

		private void btn_close_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}

	/// <summary>
	/// 重命名：显示当前文件名，确定后由 NewFileName 带回新文件名。
	/// </summary>
	public class FrmRename : FrmFileQry
	{
		public string NewFileName;

		public FrmRename(string fileName)
		{
			txt_name.Text = fileName;
			this.Text = "重命名";
		}

		protected override void btn_ok_Click(object sender, EventArgs e)
		{
			// A blank or space-only name shows a message and leaves the dialog open; a valid name
			// is kept untrimmed.
			if (txt_name.Text.Trim() == "")
			{
				BaseOp.Msg("请输入文件名");
				return;
			}
			NewFileName = txt_name.Text;
			this.DialogResult = DialogResult.OK;
		}
	}
}
