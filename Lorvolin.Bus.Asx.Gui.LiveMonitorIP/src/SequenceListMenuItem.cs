/*
 * A menu item that also carries a sequence setting number and the camera group collection passed
 * to its constructor, both exposed read-only.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// シーケンス一覧メニュー用メニューアイテム
    /// </summary>
    class SequenceListMenuItem : ToolStripMenuItem
    {
        #region メンバ変数

        /// <summary>
        /// シーケンス一覧設定番号
        /// </summary>
        private int _sequenceSeq;
        /// <summary>
        ///  シーケンス一覧データ
        /// </summary>
        private Collection<CameraGroupModel> _seqCameraGroupData;

        #endregion

        #region コンストラクタ・ファイナライザ
        /// <summary>
        /// シーケンス一覧メニュー用メニューアイテム コンストラクタ
        /// </summary>
        /// <param name="sequenceSeq">シーケンス一覧設定番号</param>
        /// <param name="seqCameraGroupData">シーケンス一覧データ</param>
        public SequenceListMenuItem(int sequenceSeq, Collection<CameraGroupModel> seqCameraGroupData)
        {
            // Neither value changes after construction; the collection reference is kept as given,
            // so changes the caller makes to it show through SeqCameraGroupData.
            _sequenceSeq = sequenceSeq;
            _seqCameraGroupData = seqCameraGroupData;
        }
        #endregion

        #region プロパティ

        /// <summary>
        ///  シーケンス一覧設定番号
        /// </summary>
        public int SequenceSeq
        {
            get { return _sequenceSeq; }
        }

        /// <summary>
        ///  シーケンス一覧データ
        /// </summary>
        public Collection<CameraGroupModel> SeqCameraGroupData
        {
            // Returns the same collection object, so items can still be added or removed through
            // it even though the property has no setter.
            get { return _seqCameraGroupData; }
        }

        #endregion
    }
}
