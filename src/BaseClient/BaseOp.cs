/*
 * Shared UI helpers that keep no state: message boxes under one caption, toolbar rights read from
 * the appSettings entry named after a form, and export of a grid's visible text columns to a new
 * .xls workbook built with NPOI.
 */
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace BaseClient
{
	public static class BaseOp
	{
		public static DialogResult Msg(string text)
		{
			return MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>type 为 2 时询问是/否</summary>
		public static DialogResult Msg(string text, int type)
		{
			// Any other type shows the plain OK box, so only type 2 can return Yes or No.
			if (type == 2)
				return MessageBox.Show(text, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			return Msg(text);
		}

		/// <summary>
		/// 按钮权限：appSettings 中与窗体 Name 同名的键列出可用按钮的 Name（逗号分隔），
		/// 工具栏上不在其中的按钮不可用；没有该键的窗体保留所有按钮。
		/// </summary>
		public static void ButtonRole(Form form)
		{
			string rights = ConfigurationManager.AppSettings[form.Name];
			// A form without an entry keeps all its buttons; only MyToolStripButton items on
			// ToolStrips placed directly on the form are switched.
			if (rights == null)
				return;
			string[] names = rights.Split(',').Select(s => s.Trim()).ToArray();
			foreach (ToolStrip strip in form.Controls.OfType<ToolStrip>())
				foreach (MyControls.MyToolStripButton button in strip.Items.OfType<MyControls.MyToolStripButton>())
					button.Enabled = names.Contains(button.Name);
		}

		/// <summary>
		/// 将列表中可见的文本列按显示顺序导出到所选的 .xls 文件，工作表名为 title。
		/// </summary>
		public static void ExportToExcel(DataGridView grid, string title, bool showExcel)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.FileName = title + ".xls";
			dialog.Filter = "Excel 文件|*.xls";
			if (dialog.ShowDialog() != DialogResult.OK)
				return;
			// Cells are read by each column's Index but written in DisplayIndex order, so the
			// sheet's columns follow what the user sees.
			DataGridViewColumn[] columns = grid.Columns.Cast<DataGridViewColumn>()
				.Where(c => c.Visible && c is DataGridViewTextBoxColumn).OrderBy(c => c.DisplayIndex).ToArray();
			HSSFWorkbook book = new HSSFWorkbook();
			ISheet sheet = book.CreateSheet(title);
			IRow header = sheet.CreateRow(0);
			for (int j = 0; j < columns.Length; j++)
				header.CreateCell(j).SetCellValue(columns[j].HeaderText);
			foreach (DataGridViewRow row in grid.Rows)
			{
				// Row 0 holds the headers, so grid row i goes to sheet row i + 1.
				IRow line = sheet.CreateRow(row.Index + 1);
				for (int j = 0; j < columns.Length; j++)
					line.CreateCell(j).SetCellValue(System.Convert.ToString(row.Cells[columns[j].Index].FormattedValue));
			}
			using (FileStream file = new FileStream(dialog.FileName, FileMode.Create))
				book.Write(file);
			if (showExcel)
				Process.Start(dialog.FileName);
		}
	}
}
