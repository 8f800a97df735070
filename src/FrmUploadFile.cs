/*
 * Lets the user pick one local file of at most 20MB, then a BackgroundWorker asks Op whether a
 * file of that name exists under a fixed folder string and, if not, passes the bytes from
 * Op.Compress to Op.Decompress. Instance fields carry the state: ZipFile and strFilename go in,
 * Exist and intResult come out, and strUserState holds the status text. The Load handler must
 * attach the worker's events before a send click starts it. On completion, an existing file is
 * sent only after the user confirms overwrite.
 */
using System;
using BaseClient;
using System.IO;

namespace FileManage
{
    public partial class FrmUploadFile : BaseClient.FrmBase
    {
        public FrmUploadFile()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Service client shared by the worker and the completion handler for the existence check,
        /// compress and send calls.
        /// </summary>
        CallFileManageService Op = new CallFileManageService();
        string ZipFile = "";
        string strUserState = "";
        string strFilename = "";
        /// <summary>
        /// Result of the last Op.Decompress call; any value above zero is treated as success.
        /// </summary>
        int intResult;
        /// <summary>
        /// When the worker sets this to true, it skips its own send and the completion handler asks
        /// about overwriting instead.
        /// </summary>
        bool Exist;
        long filesize;
 
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_SelectPath_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openfiledialog = new System.Windows.Forms.OpenFileDialog();
            openfiledialog.Multiselect = false;
            if (openfiledialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txt_path.Text = openfiledialog.FileName;
                FileInfo fileinfo = new System.IO.FileInfo(txt_path.Text);

                // Integer division rounds down, so a 1500-byte file shows 1KB and anything under
                // 1024 bytes shows 0KB.
                Lbl_filesize.Text = "文件大小：" + (fileinfo.Length / 1024).ToString() + "KB";
            }
        }

        private void btn_send_Click(object sender, EventArgs e)
        { 
            if (txt_path.Text == "")
            {
                BaseClient.BaseOp.Msg("请选择需要上传的资料"); 
                return;
            }
            // The name and size are taken from the box, which the user may also type into.
            strFilename = Path.GetFileName(txt_path.Text);
            FileInfo fileinfo = new FileInfo(txt_path.Text);
            // A path that does not exist gives size 0, which passes the limit check and goes on to
            // the worker.
            filesize = fileinfo.Exists ? fileinfo.Length : 0;
            // 20MB is 20 × 1024 × 1024 bytes.
            if (filesize > 20 * 1024 * 1024)
            {
                BaseClient.BaseOp.Msg("上传资料文件不能大于20MB");
                return;
            }

            // A click while the worker is running does nothing, and the button also stays disabled
            // until completion.
            if (backwork.IsBusy == false)
            {
                ZipFile = txt_path.Text;
                myloading.Active = true;
                lbl_show.Visible = true;
                myloading.Visible = true;
                btn_send.Enabled = false;
                backwork.RunWorkerAsync();
            }
        }

        private void FrmUploadFile_Load(object sender, EventArgs e)
        {
            // Handlers are attached once here; ReportProgress throws InvalidOperationException
            // unless WorkerReportsProgress is true.
            backwork.DoWork += new System.ComponentModel.DoWorkEventHandler(backwork_DoWork);
            backwork.WorkerReportsProgress = true;
            backwork.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backwork_ProgressChanged);
            backwork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backwork_RunWorkerCompleted);
        }

        void backwork_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Cleared so that a run that throws reports failure, not an earlier run's result.
            intResult = 0;
            Exist = false;
            strUserState = "正在检查是否已经存在该资料文件...";
            // The user state passed here is not read; ProgressChanged shows whatever strUserState
            // holds when it runs on the UI thread.
            backwork.ReportProgress(1, strUserState);
            Exist = Op.FileExists("\\20140327\\", strFilename);
            if (Exist == false)
            {
                strUserState = "正在压缩资料文件...";
                backwork.ReportProgress(1, strUserState);
                byte[] bytes = Op.Compress(ZipFile);

                strUserState = "正在发送资料文件...";
                backwork.ReportProgress(100, strUserState);

                intResult = Op.Decompress(bytes, "\\20140327\\", strFilename);
            }


        }
        /// <summary>
        /// 后台控件状态变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void backwork_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            lbl_show.Text = strUserState;
        }
        /// <summary>
        /// 后台控件处理完成之后的触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void backwork_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            myloading.Active = false;
            lbl_show.Visible = false;
            myloading.Visible = false;
            btn_send.Enabled = true;
            // When the file already existed, intResult is still 0 unless the user confirms and
            // this resend succeeds; answering No returns with no further message.
            if (Exist == true)
            {
                if (BaseOp.Msg("此资料文件已经存在，如继续保存将覆盖此文件，是否确定保存", 2) == System.Windows.Forms.DialogResult.No)
                { 
                    return;
                }
                try
                {
                    intResult = Op.Decompress(Op.Compress(ZipFile), "\\20140327\\", strFilename);
                }
                catch (IOException)
                {
                    // The local file is gone or locked: intResult stays 0 and the failure is shown.
                }
            }
            if (intResult > 0)
            {
                // Clearing these fields resets the form for the next upload.
                strUserState = "";
                strFilename = "";
                txt_path.Text = "";
                Lbl_filesize.Text = "";
                BaseClient.BaseOp.Msg("资料发送成功！");
                
            }
            else
            {
                BaseClient.BaseOp.Msg("资料发送失败！可以能网络原因未传送成功");
            }
     
        }

    }
}
