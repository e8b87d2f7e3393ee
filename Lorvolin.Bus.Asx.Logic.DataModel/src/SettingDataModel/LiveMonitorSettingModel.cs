/*
 * Holds the live monitor start-up settings beside the inherited management sequence number:
 * whether the live monitor is used, the start state of the left and right screens, the group and
 * sequence numbers they start with, and the interval between sequence steps. Groups and sequences
 * each have a base value plus three numbered variants, eight properties in all. Each is an
 * independent field, and nothing here chooses between them, so the caller decides which applies.
 * All values default to false or 0.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// ライブモニター機能のファイル識別IDとライブモニター表示設定ファイルのモデルを保持するクラスです
    /// </summary>
    [Serializable()]
    public class LiveMonitorSettingModel : SEQSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// ライブモニター利用の有無
        /// </summary>
        private Boolean _monitorUseFlag;

        /// <summary>
        /// モニター左右画面起動状態
        /// </summary>
        private Int32 _startMonitorStatus;

        /// <summary>
        /// モニター左右画面起動グループシーケンス番号
        /// </summary>
        private Int32 _startGroupSeq;

        /// <summary>
        /// The numbered group fields share the description of _startGroupSeq but are separate
        /// storage. Setting StartGroupSeq does not fill them, and a 0 in one of them cannot be told
        /// apart from never having been set.
        /// </summary>
        private Int32 _startGroupSeq1;
        private Int32 _startGroupSeq2;
        private Int32 _startGroupSeq3;
        

        /// <summary>
        /// モニター左右画面起動シーケンスシーケンス番号
        /// </summary>
        private Int32 _startSequenceSeq;

        /// <summary>
        /// The same pattern applies to sequences: three extra numbers, independent of
        /// _startSequenceSeq and of each other.
        /// </summary>
        private Int32 _startSequenceSeq1;
        private Int32 _startSequenceSeq2;
        private Int32 _startSequenceSeq3;

        /// <summary>
        /// シーケンス間隔
        /// </summary>
        private Int32 _sequenceInterval;
        #endregion

        /// <summary>
        /// ライブモニター利用の有無
        /// </summary>
        /// <remarks> ライブモニター利用の有無 </remarks>
        public Boolean MonitorUseFlag
        {
            set { _monitorUseFlag = value; }
            get { return _monitorUseFlag; }
        }

        /// <summary>
        /// モニター左右画面起動状態
        /// </summary>
        /// <remarks> モニター左右画面起動状態 </remarks>
        public Int32 StartMonitorStatus
        {
            // An integer state code stored unchanged; which screens it selects is decided by the
            // code that reads it.
            set { _startMonitorStatus = value; }
            get { return _startMonitorStatus; }
        }

        /// <summary>
        /// モニター左右画面起動グループシーケンス番号
        /// </summary>
        /// <remarks> モニター左右画面起動グループシーケンス番号 </remarks>
        public Int32 StartGroupSeq
        {
            set { _startGroupSeq = value; }
            get { return _startGroupSeq; }
        }

        /// <summary>
        /// モニター左右画面起動グループシーケンス番号
        /// </summary>
        public Int32 StartGroupSeq1
        {
            set { _startGroupSeq1 = value; }
            get { return _startGroupSeq1; }
        }

        /// <summary>
        /// モニター左右画面起動グループシーケンス番号
        /// </summary>
        public Int32 StartGroupSeq2
        {
            set { _startGroupSeq2 = value; }
            get { return _startGroupSeq2; }
        }

        /// <summary>
        /// モニター左右画面起動グループシーケンス番号
        /// </summary>
        public Int32 StartGroupSeq3
        {
            set { _startGroupSeq3 = value; }
            get { return _startGroupSeq3; }
        }

        /// <summary>
        /// モニター左右画面起動シーケンスシーケンス番号
        /// </summary>
        /// <remarks> モニター左右画面起動シーケンスシーケンス番号 </remarks>
        public Int32 StartSequenceSeq
        {
            set { _startSequenceSeq = value; }
            get { return _startSequenceSeq; }
        }

        /// <summary>
        /// モニター左右画面起動シーケンスシーケンス番号
        /// </summary>
        public Int32 StartSequenceSeq1
        {
            set { _startSequenceSeq1 = value; }
            get { return _startSequenceSeq1; }
        }

        /// <summary>
        /// モニター左右画面起動シーケンスシーケンス番号
        /// </summary>
        public Int32 StartSequenceSeq2
        {
            set { _startSequenceSeq2 = value; }
            get { return _startSequenceSeq2; }
        }

        /// <summary>
        /// モニター左右画面起動シーケンスシーケンス番号
        /// </summary>
        public Int32 StartSequenceSeq3
        {
            set { _startSequenceSeq3 = value; }
            get { return _startSequenceSeq3; }
        }

        /// <summary>
        /// シーケンス間隔
        /// </summary>
        /// <remarks> シーケンス間隔 </remarks>
        public Int32 SequenceInterval
        {
            // The interval is stored as given with no unit or bound enforced here, so 0 is
            // accepted.
            set { _sequenceInterval = value; }
            get { return _sequenceInterval; }
        }
    }
}
