/*
 * Wraps one FileManageService for calls on server folders and adds local gzip packing, so a caller
 * compresses a local file before Decompress(bytes, folder, name) and unpacks the bytes from
 * Compress(folder, name) into a local file.
 */
using System.Data;
using System.IO;
using System.IO.Compression;

namespace BaseClient
{
	/// <summary>
	/// 文件管理服务的客户端：folder 为服务端的文件夹名，文件以 gzip 压缩后传送。
	/// 服务调用失败时抛出异常。
	/// </summary>
	public class CallFileManageService
	{
		private readonly FileManageService service = new FileManageService();

		public DataTable GetFiles(string folder)
		{
			return service.GetFiles(folder);
		}

		/// <summary>取服务端文件的 gzip 压缩内容；没有该文件时为 null</summary>
		public byte[] Compress(string folder, string fileName)
		{
			return service.Compress(folder, fileName);
		}

		/// <summary>以 gzip 内容写入（覆盖）服务端文件，返回写入的字节数</summary>
		public int Decompress(byte[] bytes, string folder, string fileName)
		{
			return service.Decompress(bytes, folder, fileName);
		}

		public void DelFile(string folder, string fileName)
		{
			service.DelFile(folder, fileName);
		}

		public void RenameFile(string folder, string oldName, string newName)
		{
			service.RenameFile(folder, oldName, newName);
		}

		public bool FileExists(string folder, string fileName)
		{
			return service.FileExists(folder, fileName);
		}

		/// <summary>gzip 压缩本地文件</summary>
		public byte[] Compress(string localFile)
		{
			using (MemoryStream zipped = new MemoryStream())
			{
				// The GZipStream must be disposed before ToArray, because disposing writes the
				// last block and the gzip footer; ToArray still works on the MemoryStream the zip
				// closed.
				using (GZipStream zip = new GZipStream(zipped, CompressionMode.Compress))
				using (FileStream file = File.OpenRead(localFile))
					file.CopyTo(zip);
				return zipped.ToArray();
			}
		}

		/// <summary>以 gzip 内容写入本地文件（原地覆盖，保留文件属性），返回写入的字节数</summary>
		public int Decompress(byte[] bytes, string localFile)
		{
			using (GZipStream zip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
			using (FileStream file = new FileStream(localFile, FileMode.Create))
			{
				// FileMode.Create empties an existing file first; after the copy, Length is the
				// unpacked size, cast to int.
				zip.CopyTo(file);
				return (int)file.Length;
			}
		}
	}
}
