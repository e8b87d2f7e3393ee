/*
 * Describes one camera sequence: its sequence value, its name and the camera groups it holds. The
 * group collection is null until assigned and is kept by reference.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// シーケンス情報クラス
    /// </summary>
	[Serializable]
	public class SequenceListModel
	{
        /// <summary>シーケンス連番</summary>
        private int _sequenceSeq;
        /// <summary>カメラシーケンス名称</summary>
        private string _sequenceName;
        /// <summary>カメラグループモデルコレクション</summary>
		private Collection<CameraGroupModel> _seqCameraGroupData;
 
		/// <summary>シーケンス区分<br/>0:標準シーケンス<br/>1：フルスクリーンシーケンス</summary>
		public int SequenceSeq
		{
			// Stored as given; no check limits it to the two values listed in its summary.
			set { _sequenceSeq = value; }
			get { return _sequenceSeq; }
		}

		/// <summary>カメラシーケンス名称</summary>
		public string SequenceName
		{
			set { _sequenceName = value; }
			get { return _sequenceName; }
		}

		/// <summary>カメラグループモデルコレクション</summary>
		public Collection<CameraGroupModel> SeqCameraGroupData
		{
			set { _seqCameraGroupData = value; }
			get { return _seqCameraGroupData; }
		}
	}
}
