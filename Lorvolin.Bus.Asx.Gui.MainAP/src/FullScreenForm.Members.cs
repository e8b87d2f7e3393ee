using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The members of the full-screen view that are typed to its main window (MainForm): its
    /// popup forms and the CU-950 key mapping it shares with MainForm. FullScreenForm_4K has
    /// the same members typed to MainForm_4K's.
    /// </summary>
    public partial class FullScreenForm
    {
        private AlarmMessageForm _fullScreenAlarmPopupMessageForm;
        private AlarmMessageForm _fullScreenTroublePopupMessageForm;
        private AlarmMessageForm _fullScreenLicenceRegistPopupMessageForm;
        private Cu950ControllerEventManager _cu950ControllerEventManager;

        /// <summary>
        /// フォームが閉じる前に発生するイベント
        /// </summary>
        public event EventHandler FormClosedBefore;

        /// <summary>
        /// アラーム画像フォームが閉じた際に発生します。
        /// この時同時に、このフォームのRemoteObjectも切ります。
        /// </summary>
        public event FormClosedEventHandler AlarmImageFormClosed;

        /// <summary>
        /// Alarmポップアップメッセージフォームへのインスタンス
        /// </summary>
        public AlarmMessageForm AlarmPopupMessageForm
        {
            get { return _fullScreenAlarmPopupMessageForm; }
        }
        /// <summary>
        /// Troubleポップアップメッセージフォームへのインスタンス
        /// </summary>
        public AlarmMessageForm TroublePopupMessageForm
        {
            get { return _fullScreenTroublePopupMessageForm; }
        }
        /// <summary>
        /// LicenceRegistポップアップメッセージフォームへのインスタンス
        /// </summary>
        public AlarmMessageForm LicenceRegistPopupMessageForm
        {
            get { return _fullScreenLicenceRegistPopupMessageForm; }
        }
        /// <summary>
        /// Alarmポップアップメッセージ画面の位置
        /// </summary>
        public int AlarmPopupMessageFormLocation
        {
            // Dereferences the alarm popup form directly, so it throws NullReferenceException
            // while that form has not been created.
            get { return _fullScreenAlarmPopupMessageForm.Location.Y; }
        }
        /// <summary>
        /// 連続再生で現在再生中のカメラ
        /// </summary>
        public int SequenceNumber
        {
            get
            {
                // With no sequence list loaded, 0 is returned rather than a position.
                if (_seqListModel != null)
                    return _seqListModel.SequenceSeq;
                return 0;
            }
        }

        /// <summary>
        /// 切出しモードの種別: ライブ同期切出し（広角の切出し中: グループの各エリアが同じ切出しを行う）,
        /// as MainForm_4K.CroppingModeType.LiveSyncCrop
        /// </summary>
        private static class CroppingModeType
        {
            public const CroppingComponent.CroppingType LIVE = CroppingComponent.CroppingType.Cropping_WideAngle;
        }

        /// <summary>このビューのポップアップメッセージ</summary>
        protected override Form[] PopupMessageForms
        {
            get { return new Form[] { _fullScreenAlarmPopupMessageForm, _fullScreenTroublePopupMessageForm, _fullScreenLicenceRegistPopupMessageForm }; }
        }

        /// <summary>CU-950 の受信データを捨てるか</summary>
        protected override bool ControllerDisposeDataMode
        {
            set
            {
                if (_cu950ControllerEventManager != null)
                {
                    _cu950ControllerEventManager.DisposeDataMode = value;
                }
            }
        }

        /// <summary>
        /// 切出しモードの設定: メイン画面の切出しモードをライブIPへ送る
        /// </summary>
        public void SetCroppingMode()
        {
            StopControlTimer();
            allIP_SendMessageString(WMP_MAIN_P_CROPPING_AREA, ((int)MainForm.MainFormInstance.CroppingMode).ToString());
        }

        /// <summary>
        /// メイン画面の再生状態（再生モード、速度、時刻）: カメラを替えたときの再生継続に使う
        /// </summary>
        public void SetPlayStateForFullScreen(int playMode, int playSpeed, AsDateTime playTime)
        {
            _playMode = playMode;
            _playSpeed = playSpeed;
            _playTime = playTime;
        }

        /// <summary>
        /// 再生の継続（メイン画面から受けた再生モード・速度で）
        /// </summary>
        private void PlayContinue()
        {
            PlayContinue(_playMode, _playSpeed);
        }

        /// <summary>
        /// シーケンスの準備: グループごとの画面数・カメラ・グループIDを作り、シーケンスタイマーを始める。
        /// 表示できるグループがなければ false（通常モードで起動する）
        /// </summary>
        private bool PreprocessSequence(SequenceListModel seqListModel, int seqInterval)
        {
            if (!PrepareSequence(seqListModel, seqInterval, _dicScreenCount, _seqImageInfoDictionary, _seqGrpIDDictionary))
            {
                return false;
            }
            _seqListModel = seqListModel;
            return true;
        }

        /// <summary>
        /// 通常モード（シーケンスなし）
        /// </summary>
        private void PreprocessNonSequence()
        {
            PrepareNonSequence();
            _seqListModel = null;
        }
    }
}
