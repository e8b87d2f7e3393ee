/*
 * Shows the still image captured for an alarm by building that image's file name and polling for
 * the file when the form loads. The constructors compose the full file path and a matching
 * wildcard from a configured directory, the camera IP address, the input channel and the alarm's
 * local time, then set the title and the configured picture size. The Load handler retries the
 * read every 100 ms until a configured time runs out, and closes the form if no image arrives.
 * Closing deletes every file that matches the wildcard, so the copy in the directory lasts only
 * while the form is open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// アラーム静止画ダイアログ
    /// </summary>
    public class AlarmImageForm : Form
    {
        /// <summary>
        /// FTP格納ファイルのフルパス
        /// </summary>
        private string _filePath;

        /// <summary>
        /// FTP格納時のファイル名前方一致用＋拡張子
        /// </summary>
        private string _fileNameWildCard;

        /// <summary>
        /// 静止画読み込みリトライ回数
        /// </summary>
        private ushort _retryCount;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The only child control; InitializeComponent creates it, so the constructor calls that
        /// method before setting its size or position.
        /// </summary>
        private System.Windows.Forms.PictureBox pbxAlarmImage;

        /// <summary>
        /// 静止画表示中の場合、trueを返す。
        /// </summary>
        public bool Viewing
        {
            // Becomes true only after the Load handler has assigned a bitmap; a form that found no
            // file closes with this still false.
            get
            {
                if (this.pbxAlarmImage.Image != null)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// コンストラクタ。
        /// ※FTP用。
        /// </summary>
        /// <param name="encorderChId">イベントを検知したエンコーダからの入力CH</param>
        /// <param name="alarmGenerationDate">アラーム発生日時</param>
        /// <param name="cameraIPAdd">カメラIPアドレス</param>
        /// <param name="titleName">タイトル名称</param>
        public AlarmImageForm(string encorderChId, AsDateTime alarmGenerationDate, string cameraIPAdd, string titleName)
        {
            // FTP格納ファイルのフルパス。
            this._filePath = ConstantManager.Instance.GetAsString("FtpStillPictureSavePath") + "\\" +
                             cameraIPAdd + "_" +
                             encorderChId + "_" + 
                             alarmGenerationDate.LocalTime.ToString("yyMMddHHmmss") + 
                             "00001.jpg";

            // FTP格納時のファイル名前方一致用＋拡張子。
            this._fileNameWildCard = cameraIPAdd + "_" + encorderChId + "_" + alarmGenerationDate.LocalTime.ToString("yyMMddHHmmss") + "*.jpg";

            // 静止画読み込みリトライ回数を初期化する。
            this._retryCount = 0;

            // 日時フォーマット
            AsDateFormatter localAsDateFormatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);

            // アラーム発生日時をAlarmFormatに日時編集する。
            string localAlarmGenerationDate = localAsDateFormatter.FormatDateTime(alarmGenerationDate);

            // コンポーネント初期化。
            this.InitializeComponent();

            // 画面表題
            this.Text = titleName + "  " + localAlarmGenerationDate;

            // ピクチャー用コンポーネントのサイズ、配置部品をセット
            this.pbxAlarmImage.Location = new System.Drawing.Point(0, 0);
            // Width and height come from configuration; the form is made 10 wider and 32 taller so
            // its border and title bar fit around the picture.
            this.pbxAlarmImage.Size = new System.Drawing.Size(ConstantManager.Instance.GetAsInt("AlarmImageFormWidth"), ConstantManager.Instance.GetAsInt("AlarmImageFormHeight"));
            // StretchImage scales the picture to exactly fill the box, whatever its own size or
            // aspect ratio.
            this.pbxAlarmImage.SizeMode = PictureBoxSizeMode.StretchImage;
            // サイズの設定
            this.Size = new System.Drawing.Size(ConstantManager.Instance.GetAsInt("AlarmImageFormWidth") + 10, ConstantManager.Instance.GetAsInt("AlarmImageFormHeight") + 32);
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="alarmGenerationDate">アラーム発生日時</param>
        /// <param name="cameraIPAdd">カメラIPアドレス</param>
        /// <param name="titleName">タイトル名称</param>
        public AlarmImageForm(AsDateTime alarmGenerationDate, string cameraIPAdd, string titleName)
            : this("", alarmGenerationDate, cameraIPAdd, titleName)
        {
        }

        /// <summary>
        /// コンストラクタ。
        /// ※FTP用。
        /// </summary>
        /// <param name="encorderChId">イベントを検知したエンコーダからの入力CH</param>
        /// <param name="alarmGenerationDate">アラーム発生日時</param>
        /// <param name="cameraIPAdd">カメラIPアドレス</param>
        /// <param name="equipmentName">機器名称</param>
        /// <param name="cameraName">カメラ名称</param>
        public AlarmImageForm(string encorderChId, AsDateTime alarmGenerationDate, string cameraIPAdd, string equipmentName, string cameraName)
            : this(encorderChId, alarmGenerationDate, cameraIPAdd, equipmentName + "／" + cameraName)
        {
        }

        /// <summary>
        /// コンストラクタ。
        /// ※FTP用。
        /// </summary>
        /// <param name="alarmGenerationDate">アラーム発生日時</param>
        /// <param name="cameraIPAdd">カメラIPアドレス</param>
        /// <param name="equipmentName">機器名称</param>
        /// <param name="cameraName">カメラ名称</param>
        public AlarmImageForm(AsDateTime alarmGenerationDate, string cameraIPAdd, string equipmentName, string cameraName)
            : this(alarmGenerationDate, cameraIPAdd, equipmentName + "／" + cameraName)
        {
        }

        /// <summary>
        /// フォームロード時処理。
        /// FTP格納された静止画を表示する。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void AlarmImageForm_Load(object sender, EventArgs e)
        {
            //FTP静止画待ち時間がフォーム表示完了までの最大時間。
            while ((this._retryCount * 100) < ConstantManager.Instance.GetAsInt("FtpStillPictureWaitTimeout"))
            {
                // Each pass adds 1 to the counter, and the loop test compares counter × 100
                // against the configured wait. With a wait of 3000 the counter runs from 0 to 29,
                // giving at most 30 attempts about 100 ms apart. A wait of 0 or less skips the
                // loop, and the form closes at once.
                if (File.Exists(this._filePath))
                {
                    try
                    {
                        // Opening the file or decoding it can throw while the file is still
                        // incomplete; the catch below counts that as a failed attempt and tries
                        // again after the sleep.
                        using (FileStream localFileStream = new FileStream(this._filePath, FileMode.Open, FileAccess.Read))
                        {
                            using (Image localImage = Image.FromStream(localFileStream))
                            {
                                // The decoded image is copied into a new Bitmap. The image read
                                // from the stream is disposed here, and the stream is closed just
                                // after, so without the copy the PictureBox would hold an image
                                // whose source is gone.
                                this.pbxAlarmImage.Image = new Bitmap(localImage);
                            }
                            localFileStream.Close();
                            // The counter is reset once a read succeeds, and the break then skips
                            // the sleep.
                            this._retryCount = 0;
                        }

                        //break処理を流用。
                        break;
                    }
                    catch
                    {
                        //読み込み中の例外は読み飛ばす。
                        this._retryCount++;
                    }
                }
                else
                {
                    //静止画ファイル未確認時、リトライ回数を更新。
                    this._retryCount++;
                }

                //処理中断。
                Thread.Sleep(100);
            }

            // When no attempt worked, Close runs from inside Load, which still raises FormClosed,
            // so any matching files are deleted there as well.
            if (this.pbxAlarmImage.Image == null)
            {
                //静止画の取得が出来ない場合、閉じる。
                this.Close();
                return;
            }
        }

        /// <summary>
        /// フォームを閉じた時の処理
        /// </summary>
        private void AlarmImageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The wildcard matches the IP, channel and alarm time down to the second, plus any
                // suffix ending in .jpg. Every sequence number stored for that alarm is removed,
                // not just the 00001 file that was displayed.
                foreach (string tmpFile in Directory.GetFiles(ConstantManager.Instance.GetAsString("FtpStillPictureSavePath"), this._fileNameWildCard))
                {
                    // A failure to list or delete stops the loop; the catch below only logs the
                    // error and does not rethrow, so the close goes ahead.
                    File.Delete(tmpFile);
                }
            }
            catch (Exception ex)
            {
                // ファイルを削除するのみなので、致命的な状態になることはない。
                APLog.Print("AlarmImageForm", APLog.LogLevel.LOG_ERROR, "AlarmImageForm_FormClosed() ★ex=" + ex.ToString());
            }
            finally
            {
                // Runs whether the deletion succeeded or not, so the wait cursor never stays after
                // the form closes.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container when disposing is true; base.Dispose still runs
            // in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmImageForm));
            this.pbxAlarmImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAlarmImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxAlarmImage
            // 
            this.pbxAlarmImage.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            resources.ApplyResources(this.pbxAlarmImage, "pbxAlarmImage");
            this.pbxAlarmImage.Name = "pbxAlarmImage";
            this.pbxAlarmImage.TabStop = false;
            // 
            // AlarmImageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pbxAlarmImage);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmImageForm";
            this.Load += new System.EventHandler(this.AlarmImageForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AlarmImageForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pbxAlarmImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
