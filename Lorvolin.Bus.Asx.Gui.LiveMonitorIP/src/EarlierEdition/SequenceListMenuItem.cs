/*
 * Carries one camera sequence on a menu item: its sequence number and the camera groups it
 * contains. Both come from the constructor and are exposed read-only; the collection is kept by
 * reference, so later changes to it show through SeqCameraGroupData.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// カメラシーケンス選択メニュー用 ToolStripMenuItemクラスの継承
    /// </summary>
    class SequenceListMenuItem : ToolStripMenuItem
    {
        //関連変数
        private int _sequenceSeq;
        private Collection<CameraGroupModel> _seqCameraGroupData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sequenceSeq"></param>
        /// <param name="seqCameraGroupData"></param>
        public SequenceListMenuItem(int sequenceSeq, Collection<CameraGroupModel> seqCameraGroupData)
        {
            // Neither value is validated, so a null collection is stored as given.
            _sequenceSeq = sequenceSeq;
            _seqCameraGroupData = seqCameraGroupData;
        }

        /// <summary>
        /// シーケンス番号を取得
        /// </summary>
        /// <remarks>getのみ</remarks>
        public int SequenceSeq
        {
            get
            {
                return _sequenceSeq;
            }
        }

        /// <summary>
        /// カメラグループ情報を取得
        /// </summary>
        /// <remarks>getのみ</remarks>
        public Collection<CameraGroupModel> SeqCameraGroupData
        {
            get
            {
                return _seqCameraGroupData;
            }
        }
    }
}
