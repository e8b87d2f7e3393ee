/*
 * Holds one row of the download queue grid as text and flag properties, and every setter raises
 * PropertyChanged through NotifyChanged so WPF bindings refresh when the row changes.
 * SetStatusByComplete takes a finished queue status code and turns it into localized status text
 * and a start-button flag. In the OK case it also calls ListDispIf, which rewrites the progress
 * text. No setter compares old and new values, so assigning an unchanged value still raises a
 * notification.
 */
using System.ComponentModel;
using Lorvolin.Bus.Asx.Gui.ASMDownloadQueue.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    /// <summary>
    /// ダウンロードキューの1行データ
    /// </summary>
    public class DownloadQueueViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティ変更を通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region private
        /// <summary>
        /// 表示順序
        /// </summary>
        private string _indicateOrder = string.Empty;

        /// <summary>
        /// 行が表示されたか
        /// </summary>
        private bool _binded = false;

        /// <summary>
        /// ダウンロードするかどうか
        /// </summary>
        private bool _isChecked = false;

        /// <summary>
        /// ダウンロードキューの行ラベル
        /// </summary>
        private string _id;

        /// <summary>
        /// ダウンロード日時
        /// </summary>
        private string _downloadDate = string.Empty;

        /// <summary>
        /// 機器名
        /// </summary>
        private string _unit = string.Empty;

        /// <summary>
        /// カメラサムネイルのパス
        /// </summary>
        private string _camThumbPath = string.Empty;

        /// <summary>
        /// 最小インデックスのサムネイルのパス
        /// </summary>
        private string _minIndexThumbPath = string.Empty;

        /// <summary>
        /// 長さ
        /// </summary>
        private string _durationData = string.Empty;

        /// <summary>
        /// ファイル名
        /// </summary>
        private string _fileName = string.Empty;

        /// <summary>
        /// 進捗
        /// </summary>
        private string _completeRate = string.Empty;

        /// <summary>
        /// 状態
        /// </summary>
        private string _status = string.Empty;

        // メジャーバージョン
        private string _playbackMajorVersion = string.Empty;

        /// <summary>
        /// ダウンロードファイルの場所
        /// </summary>
        private string _downloadPath = string.Empty;

        /// <summary>
        /// 開始ボタンの表示フラッグ
        /// </summary>
        private bool _startBtnFlag = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示順序
        /// </summary>
        public string IndicateOrder
        {
            get { return _indicateOrder; }
            set
            {
                _indicateOrder = value;
                // NotifyChanged gets the property name from CallerMemberName, so this raises a
                // change for "IndicateOrder" without a string literal; the same pattern holds for
                // every setter below.
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// 行が表示されたか
        /// </summary>
        public bool IsBindedRecord
        {
            get { return _binded; }
            set
            {
                _binded = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// ダウンロードキューの行ラベル
        /// </summary>
        public string Id
        {
            // Unlike the other text fields, _id has no initializer, so this returns null until an
            // Id is assigned.
            get { return _id; }
            set
            {
                _id = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// ダウンロード日時
        /// </summary>
        public string DownloadDate
        {
            get
            {
                return _downloadDate;
            }
            set
            {
                _downloadDate = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// ダウンロードチェック済みか
        /// 状態のチェックボックス
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                // The code-behind counts these flags to decide the header checkbox and whether the
                // action buttons are enabled. Each change must notify so the row's checkbox and
                // those counts stay in step.
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// 機器名
        /// </summary>
        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// サムネイルのパス
        /// </summary>
        public string CameraThumbPath
        {
            get
            {
                return _camThumbPath;
            }
            set
            {
                _camThumbPath = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// 最小インデックスのサムネイルのパス
        /// </summary>
        public string MinIndexThumbPath
        {
            get
            {
                return _minIndexThumbPath;
            }
            set
            {
                _minIndexThumbPath = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// Duration
        /// </summary>
        public string DurationData
        {
            get
            {
                return _durationData;
            }
            set
            {
                _durationData = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// 進捗
        /// </summary>
        public string CompleteRate
        {
            get
            {
                return _completeRate;
            }
            set
            {
                _completeRate = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// 状態
        /// </summary>
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                // SetStatusByComplete stores localized resource text here, so this holds display
                // text, not a status code.
                this.NotifyChanged();
            }
        }

        // メジャーバージョン
        public string PlaybackMajorVersion
        {
            get { return _playbackMajorVersion; }
            set
            {
                _playbackMajorVersion = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// ダウンロードファイルの場所
        /// </summary>
        public string DownloadPath
        {
            get { return this._downloadPath; }
            set
            {
                this._downloadPath = value;
                this.NotifyChanged();
            }
        }

        /// <summary>
        /// 開始ボタンの表示フラッグ
        /// </summary>
        public bool StartBtnFlag
        {
            get { return this._startBtnFlag; }
            set
            {
                this._startBtnFlag = value;
                this.NotifyChanged();
            }
        }

        #endregion
        #region function


        /// <summary>
        /// 進捗をリストで表示するかどうか
        /// </summary>
        /// <returns>リストで表示する場合は<c>true</c></returns>
        private bool ListDispIf()
        {
            // Side effect: the progress column is overwritten with the not-yet-processed resource
            // text, so calling this changes CompleteRate as well as returning a value.
            this.CompleteRate = Resources.DL_STATUS_NOTYET;
            // The result is always false, so StartBtnFlag ends up false in every branch of
            // SetStatusByComplete that assigns it, including OK.
            return false;
        }

        /// <summary>
        /// ダウンロード終了時の状態を遷移
        /// </summary>
        /// <param name="status">ダウンロードキュー情報の状態</param>
        public void SetStatusByComplete(int status)
        {
            // 状態設定
            switch ((DownloadQueueStatus)status)
            {
                // OK is the only outcome that also rewrites CompleteRate, through ListDispIf; the
                // other finished outcomes set only Status and StartBtnFlag.
                case DownloadQueueStatus.OK:
                    this.Status = Resources.DL_STATUS_OK;
                    this.Status = Resources.DL_STATUS_OK;
                    this.StartBtnFlag = this.ListDispIf();
                    break;
                case DownloadQueueStatus.NG:
                    this.Status = Resources.DL_STATUS_NG;
                    this.Status = Resources.DL_STATUS_NG;
                    this.StartBtnFlag = false;
                    break;
                case DownloadQueueStatus.FAILED_TO_BURN:
                    this.Status = Resources.DL_STATUS_FAILED_TO_BURN;
                    this.Status = Resources.DL_STATUS_FAILED_TO_BURN;
                    this.StartBtnFlag = false;
                    break;
                case DownloadQueueStatus.NO_DATA:
                    this.Status = Resources.DL_STATUS_NODATA;
                    this.Status = Resources.DL_STATUS_NODATA;
                    this.StartBtnFlag = false;
                    break;
                case DownloadQueueStatus.CANCELED:
                    this.Status = Resources.DL_STATUS_CANCELED;
                    this.Status = Resources.DL_STATUS_CANCELED;
                    this.StartBtnFlag = false;
                    break;
                //ここには来ない
                case DownloadQueueStatus.DOWNLOADING:
                case DownloadQueueStatus.NOT_YET:
                // An int that matches no DownloadQueueStatus member also lands here, so the row
                // keeps its previous status, progress and button flag.
                default:
                    break;
            }
        }
        /// <summary>
        /// プロパティ変更を通知するメソッド
        /// </summary>
        /// <param name="proname"></param>
        private void NotifyChanged([System.Runtime.CompilerServices.CallerMemberName] string proname = "")
        {
            // With no subscriber, for example before the row is bound, a property set just stores
            // the field.
            if (PropertyChanged != null)
            {
                // The sender is this row and the name is the calling property, so setting FileName
                // raises a change named "FileName".
                PropertyChanged(this, new PropertyChangedEventArgs(proname));

            }
        }

        #endregion
    
    }
}
