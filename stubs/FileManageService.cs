// Stand-in for the file management service, a server this repository doesn't hold. It runs in
// process and does the service's work for real on folders under the directory that the
// appSettings key FileManageRoot names (relative to the program's folder). It zips and
// unzips with the client's own gzip code.
using System;
using System.Configuration;
using System.Data;
using System.IO;

namespace BaseClient
{
	public class FileManageService
	{
		/// <summary>A folder name such as "\\20140327\\" is the subdirectory 20140327 of the root.</summary>
		private static string FolderPath(string folder)
		{
			string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["FileManageRoot"]);
			return Directory.CreateDirectory(Path.Combine(root, folder.Trim('\\', '/'))).FullName;
		}

		private static string FilePath(string folder, string fileName)
		{
			return Path.Combine(FolderPath(folder), fileName);
		}

		public DataTable GetFiles(string folder)
		{
			DataTable table = new DataTable();
			table.Columns.Add("FileName", typeof(string));
			table.Columns.Add("FileSize", typeof(long));
			table.Columns.Add("Filetype", typeof(string));
			table.Columns.Add("Filemodifytime", typeof(DateTime));
			foreach (FileInfo file in new DirectoryInfo(FolderPath(folder)).GetFiles())
				table.Rows.Add(file.Name, file.Length, file.Extension, file.LastWriteTime);
			return table;
		}

		public byte[] Compress(string folder, string fileName)
		{
			string path = FilePath(folder, fileName);
			return File.Exists(path) ? new CallFileManageService().Compress(path) : null;
		}

		public int Decompress(byte[] bytes, string folder, string fileName)
		{
			return new CallFileManageService().Decompress(bytes, FilePath(folder, fileName));
		}

		public void DelFile(string folder, string fileName)
		{
			File.Delete(FilePath(folder, fileName));
		}

		public void RenameFile(string folder, string oldName, string newName)
		{
			File.Move(FilePath(folder, oldName), FilePath(folder, newName));
		}

		public bool FileExists(string folder, string fileName)
		{
			return File.Exists(FilePath(folder, fileName));
		}
	}
}
