/*
 * Entry point: the argument upload opens the upload window alone, any other start opens the file
 * list.
 */
using System;
using System.Windows.Forms;

namespace FileManage
{
	static class Program
	{
		/// <summary>
		/// 启动文件管理；第一个参数为 upload 时打开文件资料上传。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			if (args.Length > 0 && args[0] == "upload")
				Application.Run(new FrmUploadFile());
			else
				Application.Run(new FrmFileList());
		}
	}
}
