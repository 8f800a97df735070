/*
 * Tests of the upload window, shown fresh for each test: a file is picked through the ... dialog
 * or typed into txt_path, 上 传 sends it into the service folder 20140327, and the boxes that follow
 * are answered from the queue. Send waits for btn_send to be enabled again, which marks the end of
 * a send.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileManage;
using MyControls;
using Xunit;

public class FrmUploadFileTests : Ui
{
	private readonly FrmUploadFile upload = new FrmUploadFile();
	/// <summary>
	/// Every send here aims at this path: folder 20140327 with the local file's name.
	/// </summary>
	private readonly string sent = Path.Combine(Server, "20140327", "ut_up.txt");

	public FrmUploadFileTests()
	{
		upload.Show();
	}

	/// <summary>Picks the file with the "..." button's file dialog</summary>
	private void Choose(string file)
	{
		Answer(Pick(file, "Open"));
		Click(upload, "...");
		Answered();
	}

	/// <summary>Presses 上传 and answers the boxes that follow</summary>
	private void Send(params System.Action<Form>[] answers)
	{
		Answer(answers);
		Click(upload, "上 传");
		Answered();
		WaitFor(() => Find<MyButton>(upload, "btn_send").Enabled);
	}

	[Fact]
	public void Sends_the_chosen_file_into_the_service_folder()
	{
		string file = Path.Combine(Temp, "ut_up.txt");
		// 2100 bytes, about 2.05 KB, are shown as 2KB.
		File.WriteAllText(file, new string('x', 2100));
		Choose(file);
		Assert.Equal(file, Find<MyTextBox>(upload, "txt_path").Text);
		Assert.Equal("文件大小：2KB", Find<Label>(upload, "Lbl_filesize").Text);

		Answer(box => Click(box, "OK"));
		Click(upload, "上 传");
		// The send runs in the background, with the spinner active and lbl_show visible until the
		// box is answered.
		Assert.True(Find<MyLoading>(upload, "myloading").Active);
		Assert.True(Find<MyLabel>(upload, "lbl_show").Visible);
		Answered();
		Assert.Equal("资料发送成功！", Seen.Last());
		Assert.Equal(File.ReadAllText(file), File.ReadAllText(sent));
		Assert.False(Find<MyLoading>(upload, "myloading").Visible);
		Assert.Equal("", Find<MyTextBox>(upload, "txt_path").Text);

		// A path typed into the box is sent under its own name
		File.Delete(sent);
		File.WriteAllText(file, "typed");
		Find<MyTextBox>(upload, "txt_path").Text = file;
		Send(box => Click(box, "OK"));
		Assert.Equal("资料发送成功！", Seen.Last());
		Assert.Equal("typed", File.ReadAllText(sent));

		// A file gone by the time it is sent fails, whatever the run before gave
		File.Delete(sent);
		Choose(file);
		// The file goes after it was chosen, so the failure comes at send time and no earlier
		// content reaches the server.
		File.Delete(file);
		Send(box => Click(box, "OK"));
		Assert.Equal("资料发送失败！可以能网络原因未传送成功", Seen.Last());
		Assert.False(File.Exists(sent));
	}

	[Fact]
	public void A_file_larger_than_20MB_is_refused()
	{
		string file = Path.Combine(Temp, "ut_up.txt");
		using (FileStream stream = File.Create(file))
			stream.SetLength(20 * 1024 * 1024 + 1);
		Find<MyTextBox>(upload, "txt_path").Text = file;
		Send(box => Click(box, "OK"));
		Assert.Equal("上传资料文件不能大于20MB", Seen.Last());
		Assert.False(File.Exists(sent));
	}

	[Fact]
	public void A_file_already_there_is_overwritten_only_after_yes()
	{
		Put("20140327", "ut_up.txt", "old");
		string file = Path.Combine(Temp, "ut_up.txt");
		File.WriteAllText(file, "new");
		Choose(file);
		// No to the overwrite question stops the send, so the old text stays.
		Send(box => Click(box, "No"));
		Assert.Equal("此资料文件已经存在，如继续保存将覆盖此文件，是否确定保存", Seen.Last());
		Assert.Equal("old", File.ReadAllText(sent));

		Send(box => Click(box, "Yes"), box => Click(box, "OK"));
		Assert.Equal("资料发送成功！", Seen.Last());
		Assert.Equal("new", File.ReadAllText(sent));

		// A typed path to a file that is not there fails after yes, and the server's file stays
		Find<MyTextBox>(upload, "txt_path").Text = Path.Combine(Temp, "gone", "ut_up.txt");
		// Yes to overwrite, then OK to the failure box; the missing local file must not change the
		// server's copy.
		Send(box => Click(box, "Yes"), box => Click(box, "OK"));
		Assert.Equal("资料发送失败！可以能网络原因未传送成功", Seen.Last());
		Assert.Equal("new", File.ReadAllText(sent));
	}

	[Fact]
	public void An_empty_path_is_refused_and_close_closes()
	{
		Send(box => Click(box, "OK"));
		Assert.Equal("请选择需要上传的资料", Seen.Last());
		Assert.False(File.Exists(sent));
		Click(upload, "关 闭");
		Assert.True(upload.IsDisposed);
	}
}
