/*
 * Tests of the file list window through its real controls: each test writes ut_ files into the
 * service's FileManage folder, opens FrmFileList, and queues answers for the boxes and dialogs its
 * toolbar buttons open. Open waits for the wait box to appear and close, Names reads only ut_ rows
 * so other files in the folder don't matter, and Seen records the texts of the answered boxes in
 * the order they opened.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseClient;
using FileManage;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

public class FrmFileListTests : Ui
{
	private FrmFileList list;

	/// <summary>Opens the list window as Program does and waits for the wait box to close</summary>
	private void Open(string name = "FrmFileList")
	{
		list = new FrmFileList();
		// The form's Name is the appSettings key that BaseOp.ButtonRole looks up, so a test can
		// open the window under another set of rights.
		list.Name = name;
		list.Show();
		// Show must return with the wait box still open, since the list is still loading; WaitFor
		// then pumps messages until it closes.
		Assert.True(Application.OpenForms.OfType<FrmMessage>().Any());
		WaitFor(() => !Application.OpenForms.OfType<FrmMessage>().Any());
	}

	private string[] Names()
	{
		return list.MainList.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FileName"].Value.ToString()).Where(n => n.StartsWith("ut_")).ToArray();
	}

	private ToolStripItem Tool(string name)
	{
		return list.Controls.OfType<ToolStrip>().First().Items[name];
	}

	/// <summary>A double-click on the grid (it has no public way to raise one)</summary>
	private void DoubleClick()
	{
		// Reflection calls the protected Control.OnDoubleClick, which raises DoubleClick on the
		// grid.
		typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list.MainList, new object[] { System.EventArgs.Empty });
	}

	private void Select(string name)
	{
		// Makes that row the current one; First throws if no row has the name.
		list.MainList.CurrentCell = list.MainList.Rows.Cast<DataGridViewRow>().First(r => r.Cells["FileName"].Value.ToString() == name).Cells["FileName"];
	}

	[Fact]
	public void Lists_the_service_folder_sorted_by_name_and_refresh_reloads()
	{
		Put("FileManage", "ut_b.txt", "12345");
		Put("FileManage", "ut_a.doc", "1");
		Open();
		// ut_b.txt was written first, so this order shows the list is sorted by name.
		Assert.Equal(new[] { "ut_a.doc", "ut_b.txt" }, Names());
		Select("ut_b.txt");
		DataGridViewRow row = list.MainList.CurrentRow;
		Assert.Equal("5", row.Cells["FileSize"].FormattedValue);
		Assert.Equal(".txt", row.Cells["Filetype"].Value);
		Assert.Equal(File.GetLastWriteTime(Path.Combine(Server, "FileManage", "ut_b.txt")), row.Cells["Filemodifytime"].Value);

		Put("FileManage", "ut_0.txt", "");
		Tool("btn_represh").PerformClick();
		// Refresh shows the wait box again, so the rows are read only after it closes.
		WaitFor(() => !Application.OpenForms.OfType<FrmMessage>().Any());
		Assert.Equal(new[] { "ut_0.txt", "ut_a.doc", "ut_b.txt" }, Names());
	}

	[Fact]
	public void Enter_in_the_search_box_filters_by_part_of_the_name()
	{
		Put("FileManage", "ut_report.txt", "");
		Put("FileManage", "ut_plan.txt", "");
		Open();
		Search("");
		Assert.Equal(new[] { "ut_plan.txt", "ut_report.txt" }, Names());
		// PORT matches ut_report.txt, so the filter ignores case and matches part of the name.
		Search("PORT");
		Assert.Equal(new[] { "ut_report.txt" }, Names());

		Put("FileManage", "ut_copy[1].txt", "");
		Put("FileManage", "ut_copy1.txt", "");
		Tool("btn_represh").PerformClick();
		WaitFor(() => !Application.OpenForms.OfType<FrmMessage>().Any());
		// copy[1] must match only the name with brackets: the brackets are taken literally, not as
		// a character set that would also match ut_copy1.txt.
		Search("copy[1]");
		Assert.Equal(new[] { "ut_copy[1].txt" }, Names());
	}

	[Fact]
	public void A_list_the_service_cannot_give_is_reported_and_the_wait_box_closes()
	{
		// The service fails: its folder FileManage is a file
		string folder = Path.Combine(Server, "FileManage");
		// A file with the folder's name takes the folder's place, so the service's folder call
		// fails; finally puts the folder back.
		Directory.CreateDirectory(folder);
		Directory.Move(folder, folder + ".away");
		File.WriteAllText(folder, "");
		try
		{
			Answer(box => Click(box, "OK"));
			Open();
			Answered();
			Assert.StartsWith("资料列表读取失败！", Seen[0]);
			// Searching with nothing loaded must not throw and leaves the grid empty.
			Search("x");
			Assert.Equal(0, list.MainList.Rows.Count);
		}
		finally
		{
			File.Delete(folder);
			Directory.Move(folder + ".away", folder);
		}
	}

	[Fact]
	public void Download_writes_the_file_into_the_chosen_folder_and_asks_to_view_it()
	{
		Put("FileManage", "ut_down.txt", "downloaded");
		string locked = Put("FileManage", "ut_locked.txt", "locked");
		Open();
		Select("ut_down.txt");
		// The folder dialog gets Temp, then the question after the download gets No, so nothing is
		// opened.
		Answer(Folder(Temp), box => Click(box, "No"));
		Tool("Btn_Down").PerformClick();
		// The progress box is open before any answer, so the download runs on after PerformClick
		// returns.
		Assert.True(Application.OpenForms.OfType<FrmLoadingProgress>().Any());
		Answered();
		// Seen[0] is the folder dialog's title, so the download question is Seen[1].
		Assert.Equal("文档下载成功，是否马上查看？", Seen[1]);
		Assert.Equal("downloaded", File.ReadAllText(Path.Combine(Temp, "ut_down.txt")));
		Assert.False(Application.OpenForms.OfType<FrmLoadingProgress>().Any());

		// Asking to delete another row while a download runs leaves the download its own name
		// (both questions are answered once the download's has been asked)
		File.Delete(Path.Combine(Temp, "ut_down.txt"));
		Answer(Folder(Temp));
		Tool("Btn_Down").PerformClick();
		Select("ut_locked.txt");
		Answer(box => Click(box, "No"), box => Click(box, "No"));
		Tool("Btn_Del").PerformClick();
		Answered();
		Assert.Equal("downloaded", File.ReadAllText(Path.Combine(Temp, "ut_down.txt")));
		Assert.False(File.Exists(Path.Combine(Temp, "ut_locked.txt")));

		// A file the service fails to give is reported, not the file fetched before
		using (new FileStream(locked, FileMode.Open, FileAccess.Read, FileShare.None))
		{
			// box.Close() dismisses the error box whatever its buttons are.
			Answer(Folder(Temp), box => box.Close());
			Tool("Btn_Down").PerformClick();
			Answered();
		}
		Assert.Equal("下载失败", Seen.Last());
		// The earlier download's bytes must not be written under the new name.
		Assert.False(File.Exists(Path.Combine(Temp, "ut_locked.txt")));
	}

	[Fact]
	public void Delete_asks_then_removes_the_file_and_its_row()
	{
		string file = Put("FileManage", "ut_del.txt", "");
		Put("FileManage", "ut_keep.txt", "");
		Open();
		Select("ut_del.txt");
		Answer(box => Click(box, "No"));
		Tool("Btn_Del").PerformClick();
		Assert.True(File.Exists(file));
		// After No left the file, Yes removes it on the server and its row in the grid.
		Answer(box => Click(box, "Yes"));
		Tool("Btn_Del").PerformClick();
		Assert.Equal("确定要删除【ut_del.txt】吗？", Seen[1]);
		Assert.False(File.Exists(file));
		Assert.Equal(new[] { "ut_keep.txt" }, Names());
	}

	[Fact]
	public void Rename_renames_on_the_server_and_in_the_grid_and_refuses_an_empty_name()
	{
		Put("FileManage", "ut_old.txt", "text");
		Open();
		Select("ut_old.txt");
		string shown = null;
		bool stayedOpen = false;
		Answer(dialog =>
		{
			// The rename dialog's only TextBox shows the current name; the second answer, OK,
			// clears the empty-name box that the first click opens.
			TextBox box = Ui.All(dialog).OfType<TextBox>().First();
			shown = box.Text;
			box.Text = "";
			Click(dialog, "确 定");
			// Still visible after OK shows the empty name was refused; 关 闭 then closes it without
			// a result.
			stayedOpen = dialog.Visible;
			Click(dialog, "关 闭");
		}, box => Click(box, "OK"));
		Tool("Btn_Rename").PerformClick();
		Assert.Equal("ut_old.txt", shown);
		Assert.Equal("请输入文件名", Seen[1]);
		Assert.True(stayedOpen);
		Assert.Equal(new[] { "ut_old.txt" }, Names());

		Answer(dialog => { Ui.All(dialog).OfType<TextBox>().First().Text = "ut_new.txt"; Click(dialog, "确 定"); });
		Tool("Btn_Rename").PerformClick();
		Assert.Equal(new[] { "ut_new.txt" }, Names());
		Assert.Equal("text", File.ReadAllText(Path.Combine(Server, "FileManage", "ut_new.txt")));
		Assert.False(File.Exists(Path.Combine(Server, "FileManage", "ut_old.txt")));

		// The server refuses a name that is taken: the grid keeps the name the server has.
		Put("FileManage", "ut_taken.txt", "");
		Select("ut_new.txt");
		Answer(dialog => { Ui.All(dialog).OfType<TextBox>().First().Text = "ut_taken.txt"; Click(dialog, "确 定"); });
		// The service moves the file with File.Move, which throws when the target exists; the
		// exception comes out of PerformClick and the row keeps ut_new.txt.
		Assert.Throws<IOException>(() => Tool("Btn_Rename").PerformClick());
		Assert.Equal(new[] { "ut_new.txt" }, Names());
	}

	[Fact]
	public void Query_filters_by_the_name_given()
	{
		Put("FileManage", "ut_o'neil.txt", "");
		Put("FileManage", "ut_other.txt", "");
		Open();
		// The apostrophe and upper case must still give a match: O'NEIL finds ut_o'neil.txt only.
		Answer(dialog => { Ui.All(dialog).OfType<TextBox>().First().Text = "O'NEIL"; Click(dialog, "确 定"); });
		Tool("btn_qry").PerformClick();
		Assert.Equal(new[] { "ut_o'neil.txt" }, Names());
	}

	[Fact]
	public void Row_headers_show_the_row_numbers()
	{
		Put("FileManage", "ut_row.txt", "");
		Open();
		Rectangle row = list.MainList.GetRowDisplayRectangle(0, false);
		using (Bitmap picture = new Bitmap(list.MainList.Width, list.MainList.Height))
		{
			list.MainList.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
			bool black = false;
			// Any black pixel in the first row's header, from x + 10 and y + 6 on, is taken as the
			// drawn row number.
			for (int x = row.X + 10; x < row.X + list.MainList.RowHeadersWidth; x++)
				for (int y = row.Y + 6; y < row.Bottom; y++)
					black |= picture.GetPixel(x, y).ToArgb() == Color.Black.ToArgb();
			Assert.True(black);
		}
	}

	[Fact]
	public void Open_runs_the_file_and_sends_it_back_when_it_changed()
	{
		// The file is a script that edits itself; Open and a double-click run it.
		string script = "#!/bin/sh\necho edited >> \"$0\"\nexit 0\n";
		// Running the script appends a line to the copy in C:\QUATAVIA, which then differs from
		// the server's and is offered for upload.
		string server = Put("FileManage", "ut_edit.sh", script);
		Directory.CreateDirectory(@"C:\QUATAVIA");
		string local = Path.GetFullPath(Path.Combine(@"C:\QUATAVIA", "ut_edit.sh"));
		File.WriteAllText(local, "");
		// The local copy is made and marked executable first, so the downloaded content written
		// over it keeps the execute bit.
		Process.Start("chmod", "+x \"" + local + "\"").WaitForExit();
		// Mono's Process.Start turns the backslash into a slash: C:/QUATAVIA is linked to the folder.
		Directory.CreateDirectory("C:");
		if (!Directory.Exists("C:/QUATAVIA"))
			Process.Start("ln", "-s \"../C:\\QUATAVIA\" C:/QUATAVIA").WaitForExit();
		try
		{
			Open();
			Select("ut_edit.sh");
			Answer(box => Click(box, "Yes"));
			Tool("Btn_Open").PerformClick();
			Assert.Equal("ut_edit.sh已修改，是否上传？", Seen[0]);
			// Yes sent the edited copy back to the server.
			Assert.Equal(script + "edited\n", File.ReadAllText(server));

			Answer(box => Click(box, "No"));
			DoubleClick();
			// One more question means the double-click ran the script and asked again; No leaves
			// the server copy as it was.
			Assert.Equal(2, Seen.Count);
			Assert.Equal(script + "edited\n", File.ReadAllText(server));

			// A file that has left the service since the list was read is not opened
			File.Delete(server);
			Tool("Btn_Open").PerformClick();
			// No question is added, so the missing file was neither run nor offered.
			Assert.Equal(2, Seen.Count);
		}
		finally
		{
			File.Delete(local);
		}
	}

	[Fact]
	public void Export_writes_the_grid_to_the_chosen_xls_file()
	{
		Put("FileManage", "ut_x.txt", "123");
		Open();
		// Filtering to ut_x leaves one row, so the sheet holds the header and row 1 only.
		Search("ut_x");
		string file = Path.Combine(Temp, "out.xls");
		Answer(Pick(file, "Save"));
		Tool("Btn_Out").PerformClick();
		using (FileStream stream = File.OpenRead(file))
		{
			ISheet sheet = new HSSFWorkbook(stream).GetSheet("文件管理");
			// The fifth, empty header is a visible text column without header text; the size is
			// written as its formatted string "3".
			Assert.Equal(new[] { "名称", "大小", "类型", "修改时间", "" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
			Assert.Equal(new[] { "ut_x.txt", "3", ".txt" }, sheet.GetRow(1).Cells.Take(3).Select(c => c.StringCellValue));
			Assert.Equal(1, sheet.LastRowNum);
		}
	}

	private void Search(string text)
	{
		Control search = list.Controls["TxtSearch"];
		search.Text = text;
		// Enter, typed into the box's text field
		TextBox box = Ui.All(search).OfType<TextBox>().First();
		// Enter goes to the inner TextBox's OnKeyDown, whose KeyDown the search box forwards to
		// its own.
		typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
	}

	[Fact]
	public void Buttons_left_out_of_the_rights_are_disabled_and_double_click_follows_open()
	{
		Put("FileManage", "ut_no.sh", "");
		// The appSettings entry for FrmFileListReader lists btn_represh and btn_close but not
		// Btn_Open or Btn_Del.
		Open("FrmFileListReader");
		Assert.True(Tool("btn_represh").Enabled);
		Assert.False(Tool("Btn_Open").Enabled);
		Assert.False(Tool("Btn_Del").Enabled);
		Select("ut_no.sh");
		DoubleClick();
		// With Btn_Open disabled, a double-click opens nothing, so no copy reaches C:\QUATAVIA.
		Assert.False(File.Exists(Path.Combine(@"C:\QUATAVIA", "ut_no.sh")));

		Tool("btn_close").PerformClick();
		Assert.True(list.IsDisposed);
	}
}
