/* Stand-in for the Windows shell's SHGetFileInfo (Shell32.dll), which FrmFileList.GetFileIcon
   calls. Off Windows there are no shell icons: it finds none and returns 0. */
int SHGetFileInfo(const void *path, unsigned int attributes, void *info, unsigned int size, unsigned int flags)
{
	return 0;
}
