/*
 * Shows one alarm still image in a fixed-size window whose title is the camera or equipment name
 * and the formatted alarm time. The constructors build an exact file path and a wildcard pattern
 * from a configured save folder, the camera IP, the encoder channel ID and the alarm time to the
 * second. On Load the form checks for the file every 100 ms until it can be decoded or the
 * configured timeout runs out, and closes itself if no image was loaded. When the form closes,
 * each file matching the wildcard in that folder is passed to the remote database object's
 * DeleteImageFiles.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    #region クラス
    /// <summary>
    /// アラーム情報>アラーム　アラーム画像表示画面
    /// </summary>
    public class AlarmImageForm : Form
    {
        #region 定数・変数
        /// <summary>
        /// Exact file of the first image: the suffix "00001.jpg" is appended straight after the
        /// 12-digit yyMMddHHmmss time, with no separator.
        /// </summary>
        private string _filePath;                           //画像ファイルパス
        /// <summary>
        /// Matches every .jpg with the same IP, channel and second prefix, so the close handler
        /// also targets sibling images, not only the one shown.
        /// </summary>
        private string _fileNameWildCard;
        /// <summary>
        /// Number of 100 ms polling attempts. The Load loop compares count × 100 with the timeout
        /// in milliseconds, so a timeout of 3000 allows attempts 0 to 29, which is about 3 seconds
        /// of waiting.
        /// </summary>
        private ushort _retryCount;                         //アラーム画像待合せ回数
        private IContainer components;
        private PictureBox pbxAlarmImage;
        #endregion

        #region プロパティ
        /// <summary>
        /// 画像を表示中かどうか
        /// </summary>
        public bool Viewing
        {
            // True only after Load has decoded an image; it stays false when Load gave up and
            // closed the form.
            get
            {
                if (pbxAlarmImage.Image != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion


        #region コンストラクタ
        /// <summary>
        /// 通常のコンストラクタ
        /// </summary>
        /// <param name="encorderChId">エンコーダCHID</param>
        /// <param name="alarmGenerationDate">アラーム発生時刻</param>
        /// <param name="cameraIPAdd">IPアドレス</param>
        /// <param name="titleName">タイトル名</param>
        public AlarmImageForm(string encorderChId, AsDateTime alarmGenerationDate, string cameraIPAdd, string titleName)
        {
            // The overloads without a channel ID pass "", so the name becomes IP + "_" + time. The
            // time is formatted from local time, so alarms on one camera and channel within the
            // same second share file names.
            this._filePath = ConstantManager.Instance.GetAsString("FtpStillPictureSavePath") + @"\" + cameraIPAdd + "_" + encorderChId + alarmGenerationDate.LocalTime.ToString("yyMMddHHmmss") + "00001.jpg";
            this._fileNameWildCard = cameraIPAdd + "_" + encorderChId + alarmGenerationDate.LocalTime.ToString("yyMMddHHmmss")+ "*.jpg";
            // Gives the polling loop in Load its full allowance of attempts.
            this._retryCount = 0;
            //日付時刻フォーマット変換クラス生成
            AsDateFormatter formatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);
            // The title uses the user's registry date and time settings, separate from the fixed
            // format used in the file names.
            string datetimeStr = formatter.FormatDateTime(alarmGenerationDate);

            //画面コンポーネント初期化
            InitializeComponent();
            //画面に情報を表示
            this.Text = titleName + "  " + datetimeStr;

            //画像表示位置・サイズ変更
            this.pbxAlarmImage.Location = new Point(0, 0);
            // StretchImage scales the picture to exactly this configured size whatever its own
            // aspect ratio. The form is then made 10 pixels wider and 32 taller than the picture
            // box.
            this.pbxAlarmImage.Size = new Size(ConstantManager.Instance.GetAsInt("AlarmImageFormWidth"), ConstantManager.Instance.GetAsInt("AlarmImageFormHeight"));

            //画像表示形式
            this.pbxAlarmImage.SizeMode = PictureBoxSizeMode.StretchImage;   //伸縮する
            //画面サイズ変更
            this.Size = new Size(ConstantManager.Instance.GetAsInt("AlarmImageFormWidth") + 10, ConstantManager.Instance.GetAsInt("AlarmImageFormHeight") + 32);
        }

        /// <summary>
        /// オーバーロードされたコンストラクタ
        /// </summary>
        /// <param name="alarmGenerationDate">アラーム発生時刻</param>
        /// <param name="cameraIPAdd">IPアドレス</param>
        /// <param name="titleName">タイトル名</param>
        public AlarmImageForm(AsDateTime alarmGenerationDate, string cameraIPAdd, string titleName)
            : this("", alarmGenerationDate, cameraIPAdd, titleName)
        {
        }

        /// <summary>
        /// オーバーロードされたコンストラクタ
        /// </summary>
        /// <param name="encorderChId">エンコーダCHID</param>
        /// <param name="alarmGenerationDate">アラーム発生時刻</param>
        /// <param name="cameraIPAdd">IPアドレス</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        public AlarmImageForm(string encorderChId, AsDateTime alarmGenerationDate, string cameraIPAdd, string equipmentName, string cameraName)
            : this(encorderChId, alarmGenerationDate, cameraIPAdd, (equipmentName + "／" + cameraName))
        {
        }

        /// <summary>
        /// オーバーロードされたコンストラクタ
        /// </summary>
        /// <param name="alarmGenerationDate">アラーム発生時刻</param>
        /// <param name="cameraIPAdd">IPアドレス</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        public AlarmImageForm(AsDateTime alarmGenerationDate, string cameraIPAdd, string equipmentName, string cameraName)
            : this(alarmGenerationDate, cameraIPAdd, (equipmentName + "／" + cameraName))
        {
        }
        #endregion


        #region イベントハンドラ
        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void AlarmImageForm_Load(object sender, EventArgs e)
        {
            //待合せ回数を超えるまで画像取得処理を繰返す
            while ((this._retryCount * 100) < ConstantManager.Instance.GetAsInt("FtpStillPictureWaitTimeout"))
            {
                //ファイル存在チェック
                if (File.Exists(_filePath))
                {
                    //ファイル書込み中例外対策
                    try
                    {
                        //ファイル開く
                        FileStream fs = new FileStream(_filePath, FileMode.Open, FileAccess.Read);
                        //画像を設定
                        this.pbxAlarmImage.Image = Image.FromStream(fs);
                        //ファイルを閉じる
                        fs.Close();

                        //正常に取得できたのでリトライカウントを０に
                        this._retryCount = 0;

                        //待合せを抜ける
                        break;
                    }
                    catch
                    {//ファイル操作エラー
                        //リトライカウント加算
                        this._retryCount++;
                    }
                }
                else
                {
                    //リトライカウント加算
                    this._retryCount++;
                }

                //100msecウェイト
                Thread.Sleep(100);
            }

            //画像データが空だったら画像画面をCLOSEする
            if (this.pbxAlarmImage.Image == null)
            {
                // The image is null here only if the timeout ran out without a successful decode.
                // Before reaching this point, the loop has held the UI thread for that whole wait.
                Close();
            }
        }

        /// <summary>
        /// クローズ時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void AlarmImageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any exception from listing or deleting is logged, and the files after the failing
            // one in the list are not processed.
            try
            {
                //待機状態にする
                this.Cursor = Cursors.WaitCursor;
                // Directory.GetFiles applies the wildcard from the constructor to the same
                // configured folder that _filePath was built from.
                foreach (string findfilePath in Directory.GetFiles(ConstantManager.Instance.GetAsString("FtpStillPictureSavePath"), this._fileNameWildCard)){
                    //FTP画像取得ディレクトリに保存されているファイルを一括削除する
                    ASDBRemoteObjectManager.Instance.ASDB.DeleteImageFiles(findfilePath, false, true);
                }
            }
            catch (Exception ex)
            {
                //エラーログ出力
                APLog.Print("AlarmImageForm", APLog.LogLevel.Error, "AlarmImageForm_FormClosed() ★ex=" + ex.ToString());
            }
            finally
            {
                //通常状態に戻す
                this.Cursor = Cursors.Default;
            }
        }
        #endregion


        #region 画面コンポーネント
        /// <summary>
        /// 使用中のリソースを破棄する
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合true</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, if one exists, before the base Form disposes its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AlarmImageForm));
            this.pbxAlarmImage = new PictureBox();
            ((ISupportInitialize)(this.pbxAlarmImage)).BeginInit();
            this.SuspendLayout();
            //
            // pbxAlarmImage
            //
            this.pbxAlarmImage.BackColor = Color.FromArgb(51, 51, 51);
            resources.ApplyResources(this.pbxAlarmImage, "pbxAlarmImage");
            this.pbxAlarmImage.Name = "pbxAlarmImage";
            this.pbxAlarmImage.TabStop = false;
            //
            // AlarmImageForm
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pbxAlarmImage);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmImageForm";
            this.FormClosed += new FormClosedEventHandler(this.AlarmImageForm_FormClosed);
            this.Load += new EventHandler(this.AlarmImageForm_Load);
            ((ISupportInitialize)(this.pbxAlarmImage)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
    #endregion
}
