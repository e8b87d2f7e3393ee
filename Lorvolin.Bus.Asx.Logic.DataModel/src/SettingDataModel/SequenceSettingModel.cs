/*
 * Describes one camera sequence: its number, name, summary and an ordered collection of entries,
 * each a SequenceSettingInfoModel carrying a group and its position. The collection starts empty.
 * Unlike GroupSettingModel's list it has a setter, so it can be replaced wholesale or set to null.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// システムが作成するシーケンス設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class SequenceSettingModel
    {
        #region メンバ変数
        private Int32 _sequenceSeq;
        private String _sequenceName;
        private String _sequenceDetail;
        /// <summary>
        /// SequenceSettingInfoModelを保持するコレクション
        /// </summary>
        private Collection<SequenceSettingInfoModel> _colSequenceSetting = new Collection<SequenceSettingInfoModel>();
        #endregion

        #region プロパティ
        /// <summary>
        /// シーケンスシーケンス番号
        /// </summary>
        /// <remarks> シーケンスシーケンス番号 </remarks>
        public Int32 SequenceSeq
        {
            set { _sequenceSeq = value; }
            get { return _sequenceSeq; }
        }

        /// <summary>
        /// シーケンス名称
        /// </summary>
        /// <remarks> シーケンス名称 </remarks>
        public String SequenceName
        {
            set { _sequenceName = value; }
            get { return _sequenceName; }
        }

        /// <summary>
        /// 概略
        /// </summary>
        /// <remarks> 概略 </remarks>
        public String SequenceDetail
        {
            set { _sequenceDetail = value; }
            get { return _sequenceDetail; }
        }

        /// <summary>
        /// SequenceSettingInfoModelを保持するコレクション
        /// </summary>
        public Collection<SequenceSettingInfoModel> ColSequenceSetting
        {
            // Entries keep insertion order; their OrderSeq values are not used to sort or validate
            // this list, so the two can disagree.
            set { _colSequenceSetting = value; }
            get { return _colSequenceSetting; }
        }
        #endregion
    }
}
