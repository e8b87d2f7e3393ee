/*
 * Maps a controller-side sequence number to a camera sequence, holding that sequence's number and
 * name. The values are stored as given with no checks, so the name starts as null.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// コントローラ用シーケンス設定データを保持するクラスです
    /// </summary>
    [Serializable()]
    public class ControllerSequenceNumberSettingModel
    {
        #region メンバ変数
        private Int32 _controllerSequenceId;
        /// <summary>
        /// Sequence number of the sequence itself, kept apart from _controllerSequenceId, which is
        /// the controller-side number.
        /// </summary>
        private Int32 _sequenceSeq;
        private String _sequenceName;
        #endregion

        #region プロパティ
        /// <summary>
        /// コントローラ用シーケンスシーケンス番号
        /// </summary>
        public Int32 ControllerSequenceId
        {
            get { return _controllerSequenceId; }
            set { _controllerSequenceId = value; }
        }
        /// <summary>
        /// シーケンスシーケンス番号
        /// </summary>
        public Int32 SequenceSeq
        {
            get { return _sequenceSeq; }
            set { _sequenceSeq = value; }
        }
        /// <summary>
        /// シーケンス名
        /// </summary>
        public String SequenceName
        {
            get { return _sequenceName; }
            set { _sequenceName = value; }
        }
        #endregion
    }
}
