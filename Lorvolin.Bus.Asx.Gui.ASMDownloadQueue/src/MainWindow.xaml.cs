/*
 * Hosts the download queue content in a window scaled by a percentage and answers requests that
 * arrive through DownloadQueueServerWcfCtrl. That control is created in Window_Loaded with this
 * window and the URL. Each Sv handler runs its work on the UI thread through Dispatcher.Invoke, so
 * the shared DownloadQueueModel is read and changed there. Closing the window asks for
 * confirmation while it is active, then sends an exit notice, closes the channel and cancels the
 * queue.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data;

namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Stays null until Window_Loaded runs, which is why Window_Closing checks it before use.
        /// </summary>
        private DownloadQueueServerWcfCtrl _wcfCtrl = null;

        /// <summary>
        /// ウィンドウ幅
        /// </summary>
        private const int WINDOW_WIDTH  = 530;

        /// <summary>
        /// ウィンドウ高さ
        /// </summary>
        private const int WINDOW_HEIGHT = 620;

        /// <summary>
        /// 通信先URL(WCF)
        /// </summary>
        public string WcfURL { get; private set; }

        /// <summary>
        /// WindowサイズXマル％の値
        /// </summary>
        public int DispSize { get; private set; }

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainWindow(string url, int size)
        {
            InitializeComponent();
            DLContent.ExitBrn.Click += new RoutedEventHandler(ExitBrn_Click);
            WcfURL = url;
            DispSize = size;
            // The size is a percentage, so 120 gives a scale of 1.2 and a window of 636 by 744.
            double scale = (double)size / (double)100;
            AdjustWindowScale(scale);
        }
        #endregion

        #region Event functions

        /// <summary>
        /// キュー登録数取得要求イベント
        /// </summary>
        /// <return>キュー登録数取得応答データ</return>
        public SvQueueingCountReqDataRes SvQueueingCountReqEvent()
        {
            APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Info, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            // Invoke blocks the calling thread until the UI thread returns the counts. Example:
            // with a maximum of 10 and 3 registered, freeCount is 7.
            SvQueueingCountReqDataRes res = this.Dispatcher.Invoke(() => {
                int registCount = DownloadQueueModel.Instance.QueueingNum;
                int maxCount = DownloadQueueModel.Instance.QueueingMax;
                SvQueueingCountReqDataRes result = new SvQueueingCountReqDataRes
                {
                    registCount = registCount,
                    freeCount = maxCount - registCount
                };
                return result;
            });
            return res;
        }

        /// <summary>
        /// ダウンロードキュー情報設定通知イベント
        /// </summary>
        /// <param name="data">ダウンロードキュー情報設定通知データ</param>
        public void SvDownloadInformationNtyEvent(SvDownloadInformationNtyData data)
        {
            APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Info, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            this.Dispatcher.Invoke(new Action<SvDownloadInformationNtyData>(passedData =>
            {
                DownloadQueueModel.Instance.Add(new DownloadInformationModel(
                        passedData.equipmentID,
                        passedData.dirPath,
                        passedData.saveFileName,
                        passedData.downloadFileName,
                        passedData.fileType == 1 ? DownloadInformationModel.FileTypes.MP4 : DownloadInformationModel.FileTypes.N3R,
                        passedData.viewerFlg,
                        passedData.audioFlg,
                        passedData.reservedSDFlg,
                        passedData.recorderName,
                        passedData.cameraName,
                        passedData.downloadList,
                        passedData.uid
                        ));
            }), data);
        }

        /// <summary>
        /// 表示サイズ情報設定通知イベント
        /// </summary>
        /// <param name="size">表示サイズ情報</param>
        public void SvDisplaySizeNtyEvent(Int32 size)
        {
            APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Info, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            // arg1 receives the same size value, but the body uses the captured size parameter.
            this.Dispatcher.Invoke(new Action<int>(arg1 =>
            {
                double scale = (double)size / (double)100;
                AdjustWindowScale(scale);
            }), size);
        }

        /// <summary>
        /// アプリケーション終了イベント
        /// </summary>
        public void SvCloseNtyEvent()
        {
            APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Info, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            // Only logs; the window is not closed here.
            return;
        }

        /// <summary>
        /// スケール調整
        /// </summary>
        /// <param name="scale">調整スケール、縦横同じ</param>
        private void AdjustWindowScale(double scale)
        {
            // The minimum size is set as well as the current size, so the user cannot shrink the
            // window below the scaled layout. Example: scale 0.8 gives a minimum of 424 by 496.
            this.MinWidth  = WINDOW_WIDTH  * scale;
            this.MinHeight = WINDOW_HEIGHT * scale;
            this.Width     = WINDOW_WIDTH  * scale;
            this.Height    = WINDOW_HEIGHT * scale;
            // The content is scaled by the same factor as the window, so it fills the resized
            // window.
            this.DLContent.LayoutTransform = new ScaleTransform(scale, scale);
        }
        #endregion

        #region Window Event Functions

        /// <summary>
        /// ウィンドウロード時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            int maxCount = 0;
            try
            {
                maxCount = ConstantManager.Instance.GetAsInt("MaxDownloadQueue");
            }
            catch (Exception ex)
            {
                APLog.Print("ASMDownloadQueue", APLog.LogLevel.Error, $"{System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name}.{System.Reflection.MethodBase.GetCurrentMethod().Name}(): 定数取得失敗 ex={ex}");
                // On failure the model's current maximum is kept, so the write in finally leaves
                // it unchanged.
                maxCount = DownloadQueueModel.Instance.QueueingMax;
            }
            finally
            {
                DownloadQueueModel.Instance.QueueingMax = maxCount;
                // The WCF control is created whether or not the constant read succeeded, and only
                // after QueueingMax has been set, so count requests see the final maximum.
                _wcfCtrl = new DownloadQueueServerWcfCtrl(this, WcfURL);
            }
        }

        /// <summary>
        /// ウィンドウクロージング時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            MainWindow window = sender as MainWindow;

            // When the window is not active, the close goes ahead with no prompt, no exit notice
            // and no cancel.
            if (window.IsActive)
            {
                if (MessageBox.Show(ASM300AP.Properties.MainAPResource.DL_MSG_MESSAGE_0001, ASM300AP.Properties.MainAPResource.DL_MSG_TITLE_0001, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    if (_wcfCtrl != null)
                    {
                        _wcfCtrl.ClExitNty();
                        _wcfCtrl.Close();
                    }
                    // The queue is cancelled with a null Id after the WCF channel has been closed.
                    DownloadQueueModel.Instance.ChangeToCancel(null);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// 終了ボタンのイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void ExitBrn_Click(object sender, RoutedEventArgs e)
        {
            // Close goes through Window_Closing, so the exit button gets the same confirmation as
            // closing the window.
            Close();
        }
    }
}
