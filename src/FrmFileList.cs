/*
 * A Windows Forms screen that lists the files a file service keeps under "FileManage" and lets the
 * user filter, download, open, rename, delete and export them. The list loads on the mywork
 * worker: DoWork fills Mytable off the UI thread, and the completion handler binds it, sorts it by
 * FileName and fills the icon column. Downloading passes strFilename, strPath and bytefile from
 * the button handler to BackDown's DoWork and completion handlers, so all three are set before
 * BackDown starts. Opening runs on the UI thread: it copies the file to a local folder, waits for
 * the viewer and offers an upload if the copy's MD5 changed. Every local path goes through
 * GetLocalFilePath, so a file name cannot resolve outside its folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using BaseClient;
using MyControls;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace FileManage
{
	public class FrmFileList : BaseClient.FrmBaseList
	{


		//获得文件图标
		[StructLayout(LayoutKind.Sequential)]
		private struct SHFILEINFO
		{
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			public char szDisplayName;
			public char szTypeName;
		};

		[DllImport("Shell32.dll")]
		private static extern int SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

		[DllImport("User32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>
		/// SHGFI_USEFILEATTRIBUTES lets the shell pick the icon from the name's extension without
		/// the file existing. Returns null when SHGetFileInfo returns 0; otherwise the caller owns
		/// a cloned Icon.
		/// </summary>
		public static Icon GetFileIcon(string fileName, bool smallIcon)
		{
			const uint SHGFI_ICON = 0x000000100;		// get icon
			const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
			const uint SHGFI_SMALLICON = 0x000000001;	// get small icon

			uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES;
			if (smallIcon)
				flags += SHGFI_SMALLICON;

			// Initialises the structure
			SHFILEINFO shinfo = new SHFILEINFO();

			// Gets the file's icon using SHGetFileInfo
			int retval = SHGetFileInfo(fileName, 100, ref shinfo, 0, flags);

			// If we succeeded in getting the icon (return value > 0)
			// we place the icon, in the handle :hIcon of the shinfo structure.

			Icon icon = null;

			if (retval > 0)
			{
				//Icon.FromHandle 只包装 HICON，不会释放它：先复制一份自己持有的图标，再 DestroyIcon 释放外壳给的句柄
				icon = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
				DestroyIcon(shinfo.hIcon);
			}

			// Return the icon as an Icon object.
			return icon;
		}


		public FrmFileList()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Binding a DataTable then fills only the designer columns, matched by
			// DataPropertyName; pic has none and is filled by SetIco.
			this.MainList.AutoGenerateColumns = false;
		}

		/// <summary>
		/// Written by mywork_DoWork on a worker thread and read on the UI thread only after
		/// completion; it stays null until the first load succeeds, which the filter handlers
		/// check.
		/// </summary>
		System.Data.DataTable Mytable;
		BaseClient.FrmMessage frmmessage;
		BaseClient.FrmLoadingProgress frmloading;
		string strPath = "", strFilename = "";
		byte[] bytefile;
		BaseClient.CallFileManageService Business = new BaseClient.CallFileManageService();
		private void FrmFileList_Load(object sender, System.EventArgs e)
		{
			this.MainList.SetCol();
			BaseClient.BaseOp.ButtonRole(this);
			BeginWork("");
		}

		private void BeginWork(string Arg_where)
		{
			// A load requested while one is running is dropped, and no message form is shown for
			// it.
			if (!mywork.IsBusy)
			{
				frmmessage = new BaseClient.FrmMessage();
				frmmessage.Owner = this;
				frmmessage.Show();
				mywork.RunWorkerAsync(Arg_where);
				mywork.WorkerReportsProgress = true;
			}
		}

		private void mywork_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Mytable = Business.GetFiles("FileManage");
		}

		private void mywork_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// On failure the grid keeps its previous binding.
			if (e.Error != null)
				BaseOp.Msg("资料列表读取失败！" + e.Error.Message);
			else
			{
				this.MainList.DataSource = Mytable;
				Mytable.DefaultView.Sort = "FileName";
				SetIco();
			}
			// The message form closes whether or not the load failed.
			if (frmmessage != null)
				frmmessage.Close();
		}



		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Icons sit in unbound cells addressed by row index, so they must be set again whenever
		/// filtering or sorting changes the row order. This is why the query, search and Sorted
		/// handlers call it.
		/// </summary>
		private void SetIco()
		{
			for (int i = 0; i < MainList.Rows.Count; i++)
			{
				MainList["pic", i].Value = GetFileIcon(MainList["Filetype", i].Value.ToString(), true);
			}
		}

		private void MainList_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
		{
			using (SolidBrush b = new SolidBrush(Color.Black))
			{
				// Draws the 1-based row number in the row header, 10 px right of and 6 px below
				// the row's corner.
				e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 6);
			}
		}

		#region 工具栏
		private void btn_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btn_qry_Click(object sender, System.EventArgs e)
		{
			using (FrmFileQry frmqry = new FrmFileQry())
			{
				if (frmqry.ShowDialog() == DialogResult.OK && Mytable != null)
				{
					// Replaces any filter set by the search box, so the two searches do not
					// combine.
					Mytable.DefaultView.RowFilter = "FileName like '%" + LikeText(frmqry.ls_where) + "%'";
					Mytable.DefaultView.Sort = "FileName";
					SetIco();
				}
			}
		}

		private void btn_represh_Click(object sender, System.EventArgs e)
		{
			BeginWork("");
		}
		#endregion

		private void Btn_Down_Click(object sender, System.EventArgs e)
		{
			// Clicks are ignored while a download runs, so the shared fields are not overwritten
			// mid-transfer.
			if (MainList.Rows.Count > 0 && !BackDown.IsBusy)
			{
				// The name is kept in a field because BackDown_DoWork and the completion handler
				// read it later, on other threads; delete and rename keep theirs in a local.
				strFilename = MainList["FileName", MainList.CurrentRow.Index].Value.ToString();
				FolderBrowserDialog frmsave = new FolderBrowserDialog();
				if (frmsave.ShowDialog() == DialogResult.OK)
				{
					strPath = frmsave.SelectedPath;
					frmloading = new BaseClient.FrmLoadingProgress();
					frmloading.Show();
					BackDown.RunWorkerAsync();
				}
			}
		}

		private void BackDown_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			bytefile = Business.Compress("FileManage", strFilename);
		}

		/// <summary>
		/// Returns null unless fileName lands strictly inside basePath. With basePath C:\Down,
		/// "a.txt" gives C:\Down\a.txt, while "..\x.txt" gives C:\x.txt and fails the prefix test.
		/// A rooted name also fails, because Path.Combine returns it unchanged. The separator is
		/// appended first so that C:\Down2\x does not pass as lying under C:\Down. An empty name or
		/// "." resolves to the root itself and is caught by the length test.
		/// </summary>
		private static string GetLocalFilePath(string basePath, string fileName)
		{
			string root = Path.GetFullPath(basePath);
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
				root += Path.DirectorySeparatorChar;
			string full = Path.GetFullPath(Path.Combine(root, fileName));
			if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase) || full.Length == root.Length)
				return null;
			return full;
		}

		private void BackDown_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (frmloading != null)
				frmloading.Close();
			// cnt stays 0 when the path is rejected, so that case reports the same failure as an
			// empty decompress.
			int cnt = 0;
			if (e.Error != null)
				BaseOp.Msg("下载失败");
			else if (bytefile != null)
			{
				string localfile = GetLocalFilePath(strPath, strFilename);
				if (localfile != null)
					cnt = Business.Decompress(bytefile, localfile);
				if (cnt > 0)
				{
					if (BaseOp.Msg("文档下载成功，是否马上查看？", 2) == DialogResult.Yes)
					{
						// Starting a file path opens it with the program associated with its type.
						Process.Start(localfile);
					}
				}
				else
					BaseOp.Msg("下载失败");
			}
		}

		private void Btn_Del_Click(object sender, System.EventArgs e)
		{
			if (MainList.Rows.Count > 0)
			{
				string strfile = MainList["FileName", MainList.CurrentRow.Index].Value.ToString();
				if (BaseOp.Msg("确定要删除【" + strfile + "】吗？", 2) == DialogResult.Yes)
				{
					// The server delete comes first; if it throws, the grid row is not removed.
					Business.DelFile("FileManage", strfile);
					MainList.Rows.RemoveAt(MainList.CurrentRow.Index);
				}
			}
		}

		private void Btn_Rename_Click(object sender, System.EventArgs e)
		{
			if (MainList.Rows.Count > 0)
			{
				string strfile = MainList["FileName", MainList.CurrentRow.Index].Value.ToString();
				using (FrmRename frmrename = new FrmRename(strfile))
				{
					if (frmrename.ShowDialog() == DialogResult.OK)
					{
						Business.RenameFile("FileManage", strfile, frmrename.NewFileName);
						// The cell takes the new name only after the server call has returned.
						MainList["FileName", MainList.CurrentRow.Index].Value = frmrename.NewFileName;
					}
				}
			}
		}

		private void Btn_Open_Click(object sender, System.EventArgs e)
		{
			if (MainList.Rows.Count > 0)
			{
				// Every file is opened from this one fixed folder, so a file opened earlier under
				// the same name is overwritten.
				if (!Directory.Exists(@"C:\QUATAVIA"))
				{
					Directory.CreateDirectory(@"C:\QUATAVIA");
				}
				string strfile = MainList["FileName", MainList.CurrentRow.Index].Value.ToString();
				string localfile = GetLocalFilePath(@"C:\QUATAVIA", strfile);
				if (localfile == null)
					return;
				// This call runs on the UI thread, unlike the download path.
				byte[] bytefile = Business.Compress("FileManage", strfile);
				// The service gives null when the file has left it since the list was read.
				if (bytefile == null)
					return;
				Business.Decompress(bytefile, localfile);
				// The hash is taken before the viewer starts so that any save made in the viewer
				// shows up as a different hash.
				string oldhash = GetFileHash(localfile);
				Process p = Process.Start(localfile);
				// This blocks the UI thread until the program opened for the file exits. There is no
				// process to wait for when the file was handed to a program already running.
				if (p != null)
					p.WaitForExit();
				string newhash = GetFileHash(localfile);
				if (newhash != oldhash)
				{
					if (BaseOp.Msg(strfile + "已修改，是否上传？", 2) == DialogResult.Yes)
					{
						//上传
						byte[] newBytes = Business.Compress(localfile);
						// Uploading reverses the download: the local file is compressed and then
						// expanded into the service under the same name.
						Business.Decompress(newBytes, "FileManage", strfile);
					}
				}
			}
		}

		private void MainList_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking obeys the Open button's enabled state, so it is refused whenever
			// that button is disabled.
			if (Btn_Open.Enabled)
				Btn_Open_Click(sender, e);
		}

		private string GetFileHash(string MyFile)
		{
			// The digest is only compared for equality. FileMode.Open throws if the local copy has
			// been removed.
			using (HashAlgorithm Hash = new MD5CryptoServiceProvider())
			{
				using (Stream Fstream = new FileStream(MyFile, FileMode.Open))
				{
					return BitConverter.ToString(Hash.ComputeHash(Fstream));
				}
			}
		}

		private void Btn_Out_Click(object sender, System.EventArgs e)
		{
			BaseClient.BaseOp.ExportToExcel(this.MainList, this.Text, false);
		}

		private void btn_close_Click_1(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Makes text plain inside a RowFilter LIKE literal: single quotes are doubled, so O'Neil
		/// becomes O''Neil, and [, ], * and % are bracketed, as in a name like copy[1].
		/// </summary>
		private static string LikeText(string text)
		{
			return Regex.Replace(text.Replace("'", "''"), @"[\[\]*%]", "[$0]");
		}

		private void TxtSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Blank or whitespace-only text leaves the current filter in place. Any other text is
			// escaped as typed, untrimmed, and replaces the filter.
			if (e.KeyCode == Keys.Enter && TxtSearch.Text.Trim() != "" && Mytable != null)
			{
				Mytable.DefaultView.RowFilter = "filename like '%" + LikeText(TxtSearch.Text) + "%'";
				
				SetIco();
				// Selecting the text lets the next search be typed straight over it.
				TxtSearch.SelectAll();

			}
		}

		/// <summary>
		/// A header-click sort reorders the rows, so the icons must be placed again.
		/// </summary>
		private void MainList_Sorted(object sender, EventArgs e)
		{
			SetIco();
		}

		#region Windows 窗体设计器生成的代码
		private System.ComponentModel.IContainer components;
		public MyControls.MyDataGridView MainList;
		private System.ComponentModel.BackgroundWorker mywork;
		private System.ComponentModel.BackgroundWorker BackDown;
		private System.Windows.Forms.DataGridViewImageColumn pic;
		private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
		private System.Windows.Forms.DataGridViewTextBoxColumn FileSize;
		private System.Windows.Forms.DataGridViewTextBoxColumn Filetype;
		private System.Windows.Forms.DataGridViewTextBoxColumn Filemodifytime;
		private System.Windows.Forms.DataGridViewTextBoxColumn currency;
		private System.Windows.Forms.ToolStrip MainTool;
		private MyControls.MyToolStripButton btn_close;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private MyControls.MyToolStripButton Btn_Out;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private MyControls.MyToolStripButton Btn_Del;
		private MyControls.MyToolStripButton Btn_Rename;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private MyControls.MyToolStripButton Btn_Down;
		private MyControls.MyToolStripButton Btn_Open;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private MyControls.MyToolStripButton btn_qry;
		private MyControls.WatermarkSearchBox TxtSearch;
		private MyControls.MyToolStripButton btn_represh;

		/// <summary>
		/// Event handlers are wired here, including the load, the two workers and the grid's
		/// Sorted, DoubleClick and RowPostPaint. The close button calls btn_close_Click_1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileList));
			this.MainList = new MyControls.MyDataGridView();
			this.pic = new System.Windows.Forms.DataGridViewImageColumn();
			this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Filetype = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Filemodifytime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.currency = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mywork = new System.ComponentModel.BackgroundWorker();
			this.BackDown = new System.ComponentModel.BackgroundWorker();
			this.MainTool = new System.Windows.Forms.ToolStrip();
			this.btn_close = new MyControls.MyToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.Btn_Out = new MyControls.MyToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.Btn_Del = new MyControls.MyToolStripButton();
			this.Btn_Rename = new MyControls.MyToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.Btn_Down = new MyControls.MyToolStripButton();
			this.Btn_Open = new MyControls.MyToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_qry = new MyControls.MyToolStripButton();
			this.btn_represh = new MyControls.MyToolStripButton();
			this.TxtSearch = new MyControls.WatermarkSearchBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PicTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MainList)).BeginInit();
			this.MainTool.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbl_Title
			// 
			this.lbl_Title.Location = new System.Drawing.Point(3, 500);
			this.lbl_Title.Size = new System.Drawing.Size(53, 12);
			this.lbl_Title.Text = "文件管理";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.MainList);
			// 
			// MainList
			// 
			this.MainList.AllowUserToAddRows = false;
			this.MainList.AllowUserToOrderColumns = true;
			this.MainList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.MainList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.MainList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.MainList.BackgroundColor = System.Drawing.Color.White;
			this.MainList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.MainList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(235)))), ((int)(((byte)(243)))));
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.MainList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.MainList.ColumnHeadersHeight = 22;
			this.MainList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.MainList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.pic,
			this.FileName,
			this.FileSize,
			this.Filetype,
			this.Filemodifytime,
			this.currency});
			this.MainList.GridColor = System.Drawing.Color.Silver;
			this.MainList.HighlightSelectedColumnHeaders = false;
			this.MainList.Location = new System.Drawing.Point(1, 7);
			this.MainList.MultiSelect = false;
			this.MainList.Name = "MainList";
			this.MainList.PaintEnhancedSelection = false;
			this.MainList.ReadOnly = true;
			this.MainList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DodgerBlue;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.MainList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.MainList.RowHeadersWidth = 40;
			this.MainList.Roworder = true;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(141)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			this.MainList.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.MainList.RowTemplate.Height = 21;
			this.MainList.SelectColName = "";
			this.MainList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.MainList.Size = new System.Drawing.Size(878, 464);
			this.MainList.TabIndex = 12;
			this.MainList.Sorted += new System.EventHandler(this.MainList_Sorted);
			this.MainList.DoubleClick += new System.EventHandler(this.MainList_DoubleClick);
			this.MainList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.MainList_RowPostPaint);
			// 
			// pic
			// 
			this.pic.FillWeight = 25F;
			this.pic.HeaderText = "图标";
			this.pic.Name = "pic";
			this.pic.ReadOnly = true;
			this.pic.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.pic.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// FileName
			// 
			this.FileName.DataPropertyName = "FileName";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.FileName.DefaultCellStyle = dataGridViewCellStyle4;
			this.FileName.FillWeight = 122.9188F;
			this.FileName.HeaderText = "名称";
			this.FileName.Name = "FileName";
			this.FileName.ReadOnly = true;
			// 
			// FileSize
			// 
			this.FileSize.DataPropertyName = "FileSize";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.FileSize.DefaultCellStyle = dataGridViewCellStyle5;
			this.FileSize.FillWeight = 81.94585F;
			this.FileSize.HeaderText = "大小";
			this.FileSize.Name = "FileSize";
			this.FileSize.ReadOnly = true;
			// 
			// Filetype
			// 
			this.Filetype.DataPropertyName = "Filetype";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Filetype.DefaultCellStyle = dataGridViewCellStyle6;
			this.Filetype.FillWeight = 51.21616F;
			this.Filetype.HeaderText = "类型";
			this.Filetype.Name = "Filetype";
			this.Filetype.ReadOnly = true;
			// 
			// Filemodifytime
			// 
			this.Filemodifytime.DataPropertyName = "Filemodifytime";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Filemodifytime.DefaultCellStyle = dataGridViewCellStyle7;
			this.Filemodifytime.FillWeight = 102.4323F;
			this.Filemodifytime.HeaderText = "修改时间";
			this.Filemodifytime.Name = "Filemodifytime";
			this.Filemodifytime.ReadOnly = true;
			// 
			// currency
			// 
			this.currency.DataPropertyName = "currency";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.currency.DefaultCellStyle = dataGridViewCellStyle8;
			this.currency.FillWeight = 133.162F;
			this.currency.HeaderText = "";
			this.currency.Name = "currency";
			this.currency.ReadOnly = true;
			// 
			// mywork
			// 
			this.mywork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.mywork_DoWork);
			this.mywork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.mywork_RunWorkerCompleted);
			// 
			// BackDown
			// 
			this.BackDown.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackDown_DoWork);
			this.BackDown.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackDown_RunWorkerCompleted);
			// 
			// MainTool
			// 
			this.MainTool.AutoSize = false;
			this.MainTool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
			this.MainTool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.MainTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.MainTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btn_close,
			this.toolStripSeparator3,
			this.Btn_Out,
			this.toolStripSeparator,
			this.Btn_Del,
			this.Btn_Rename,
			this.toolStripSeparator2,
			this.Btn_Down,
			this.Btn_Open,
			this.toolStripSeparator1,
			this.btn_qry,
			this.btn_represh});
			this.MainTool.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.MainTool.Location = new System.Drawing.Point(0, 0);
			this.MainTool.Name = "MainTool";
			this.MainTool.ShowItemToolTips = false;
			this.MainTool.Size = new System.Drawing.Size(880, 27);
			this.MainTool.TabIndex = 28;
			this.MainTool.Text = "toolStrip1";
			// 
			// btn_close
			// 
			this.btn_close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
			this.btn_close.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_close.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.btn_close.Name = "btn_close";
			this.btn_close.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btn_close.Size = new System.Drawing.Size(68, 24);
			this.btn_close.Text = "关闭";
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click_1);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
			// 
			// Btn_Out
			// 
			this.Btn_Out.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.Btn_Out.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Out.Image")));
			this.Btn_Out.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Btn_Out.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.Btn_Out.Name = "Btn_Out";
			this.Btn_Out.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.Btn_Out.Size = new System.Drawing.Size(68, 24);
			this.Btn_Out.Text = "导出";
			this.Btn_Out.Click += new System.EventHandler(this.Btn_Out_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(6, 27);
			// 
			// Btn_Del
			// 
			this.Btn_Del.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.Btn_Del.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Del.Image")));
			this.Btn_Del.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Btn_Del.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.Btn_Del.Name = "Btn_Del";
			this.Btn_Del.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.Btn_Del.Size = new System.Drawing.Size(68, 24);
			this.Btn_Del.Text = "删除";
			this.Btn_Del.Click += new System.EventHandler(this.Btn_Del_Click);
			// 
			// Btn_Rename
			// 
			this.Btn_Rename.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.Btn_Rename.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Rename.Image")));
			this.Btn_Rename.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Btn_Rename.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.Btn_Rename.Name = "Btn_Rename";
			this.Btn_Rename.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.Btn_Rename.Size = new System.Drawing.Size(80, 24);
			this.Btn_Rename.Text = "重命名";
			this.Btn_Rename.Click += new System.EventHandler(this.Btn_Rename_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
			// 
			// Btn_Down
			// 
			this.Btn_Down.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.Btn_Down.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Down.Image")));
			this.Btn_Down.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Btn_Down.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.Btn_Down.Name = "Btn_Down";
			this.Btn_Down.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.Btn_Down.Size = new System.Drawing.Size(68, 24);
			this.Btn_Down.Text = "下载";
			this.Btn_Down.Click += new System.EventHandler(this.Btn_Down_Click);
			// 
			// Btn_Open
			// 
			this.Btn_Open.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.Btn_Open.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Open.Image")));
			this.Btn_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Btn_Open.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.Btn_Open.Name = "Btn_Open";
			this.Btn_Open.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.Btn_Open.Size = new System.Drawing.Size(68, 24);
			this.Btn_Open.Text = "打开";
			this.Btn_Open.Click += new System.EventHandler(this.Btn_Open_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
			// 
			// btn_qry
			// 
			this.btn_qry.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btn_qry.Image = ((System.Drawing.Image)(resources.GetObject("btn_qry.Image")));
			this.btn_qry.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_qry.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.btn_qry.Name = "btn_qry";
			this.btn_qry.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btn_qry.Size = new System.Drawing.Size(68, 24);
			this.btn_qry.Text = "查询";
			this.btn_qry.Click += new System.EventHandler(this.btn_qry_Click);
			// 
			// btn_represh
			// 
			this.btn_represh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btn_represh.Image = ((System.Drawing.Image)(resources.GetObject("btn_represh.Image")));
			this.btn_represh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_represh.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
			this.btn_represh.Name = "btn_represh";
			this.btn_represh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btn_represh.Size = new System.Drawing.Size(68, 24);
			this.btn_represh.Text = "刷新";
			this.btn_represh.Click += new System.EventHandler(this.btn_represh_Click);
			// 
			// TxtSearch
			// 
			this.TxtSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
			this.TxtSearch.BorderColor = System.Drawing.Color.LightGray;
			this.TxtSearch.DropDownButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
			this.TxtSearch.EmptyTextTip = "输入文件名搜索";
			this.TxtSearch.EmptyTextTipColor = System.Drawing.Color.Gray;
			this.TxtSearch.Image = ((System.Drawing.Image)(resources.GetObject("TxtSearch.Image")));
			this.TxtSearch.Location = new System.Drawing.Point(0, 0);
			this.TxtSearch.Name = "TxtSearch";
			this.TxtSearch.Size = new System.Drawing.Size(220, 24);
			this.TxtSearch.TabIndex = 29;
			this.TxtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSearch_KeyDown);
			// 
			// FrmFileList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(880, 523);
			this.Controls.Add(this.TxtSearch);
			this.Controls.Add(this.MainTool);
			this.Name = "FrmFileList";
			this.Text = "文件管理";
			this.Load += new System.EventHandler(this.FrmFileList_Load);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.lbl_Title, 0);
			this.Controls.SetChildIndex(this.PicTitle, 0);
			this.Controls.SetChildIndex(this.MainTool, 0);
			this.Controls.SetChildIndex(this.TxtSearch, 0);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PicTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MainList)).EndInit();
			this.MainTool.ResumeLayout(false);
			this.MainTool.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
