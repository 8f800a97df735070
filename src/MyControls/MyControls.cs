using System.Windows.Forms;

namespace MyControls
{
	public class MyDataGridView : DataGridView
	{
		/// <summary>是否在行标题中显示行号（行号由窗体的 RowPostPaint 绘制）</summary>
		public bool Roworder { get; set; }
		public string SelectColName { get; set; }
		public bool PaintEnhancedSelection { get; set; }
		public bool HighlightSelectedColumnHeaders { get; set; }

		/// <summary>
		/// 绑定数据前设置列：显示行号时显示行标题列，否则隐藏。
		/// </summary>
		public void SetCol()
		{
			this.RowHeadersVisible = this.Roworder;
		}

		/// <summary>
		/// Mono hands RowPostPaint a row style without the font that the row inherits from the
		/// grid; as on .NET, the style carries it.
		/// </summary>
		protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
		{
			if (e.InheritedRowStyle.Font == null)
			{
				DataGridViewCellStyle style = new DataGridViewCellStyle(e.InheritedRowStyle);
				style.Font = this.DefaultCellStyle.Font ?? this.Font;
				e = new DataGridViewRowPostPaintEventArgs(this, e.Graphics, e.ClipBounds, e.RowBounds, e.RowIndex, e.State, e.ErrorText, style, e.IsFirstDisplayedRow, e.IsLastVisibleRow);
			}
			base.OnRowPostPaint(e);
		}

		protected override DataGridViewRowCollection CreateRowsInstance()
		{
			return new BoundRowCollection(this);
		}

		/// <summary>
		/// Mono's grid removes a bound row only from the grid, not from its data source; as on
		/// .NET, the row is removed through the data source.
		/// </summary>
		private class BoundRowCollection : DataGridViewRowCollection
		{
			public BoundRowCollection(DataGridView grid) : base(grid)
			{
			}

			public override void RemoveAt(int index)
			{
				if (DataGridView.DataSource == null)
					base.RemoveAt(index);
				else
					((CurrencyManager)DataGridView.BindingContext[DataGridView.DataSource, DataGridView.DataMember]).RemoveAt(index);
			}
		}
	}

	public class MyToolStripButton : ToolStripButton
	{
	}

	public class MyButton : Button
	{
	}

	public class MyLabel : Label
	{
		public bool ShowBordColor { get; set; }
	}

	public class MyTextBox : TextBox
	{
		public bool Number { get; set; }
		private readonly TextBoxBorder border = new TextBoxBorder();
		public TextBoxBorder Border
		{
			get { return border; }
		}
	}

	/// <summary>MyTextBox 的边框样式</summary>
	public class TextBoxBorder
	{
		public string Class { get; set; }
	}
}
