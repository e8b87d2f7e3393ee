/*
 * Describes one camera group: its sequence number, name, split count, a free-text summary and the
 * list of its cameras as GroupSettingInfoModel entries. The camera list is created empty with the
 * object and has no setter. Callers fill or clear it in place and can never replace it or set it
 * to null.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// システムが作成するグループ設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class GroupSettingModel
    {
        #region メンバ変数
        private int _cameraGroupSeq;
        private String _groupName;
        private int _screenCount;
        private String _groupDetail;
        /// <summary>
        /// Entries keep the order of the Add calls; nothing here sorts them or removes duplicates.
        /// </summary>
        private Collection<GroupSettingInfoModel> _settingInfoCollection = new Collection<GroupSettingInfoModel>();
        #endregion

        #region プロパティ
        /// <summary>
        /// カメラグループシーケンス番号
        /// </summary>
        /// <remarks> カメラグループシーケンス番号 </remarks>
        public Int32 CameraGroupSeq
        {
            set { _cameraGroupSeq = value; }
            get { return _cameraGroupSeq; }
        }

        /// <summary>
        /// グループ名称
        /// </summary>
        /// <remarks> グループ名称 </remarks>
        public String GroupName
        {
            set { _groupName = value; }
            get { return _groupName; }
        }

        /// <summary>
        /// 画面分割数
        /// </summary>
        /// <remarks> 画面分割数 </remarks>
        public Int32 ScreenCount
        {
            // The split count is not checked against the number of cameras in
            // SettingInfoCollection.
            set { _screenCount = value; }
            get { return _screenCount; }
        }

        /// <summary>
        /// 概略
        /// </summary>
        /// <remarks> 概略 </remarks>
        public String GroupDetail
        {
            get { return _groupDetail; }
            set { this._groupDetail = value; }
        }

        /// <summary>
        /// GroupSettingInfoModelを保持するコレクション
        /// </summary>
        /// <remarks> GroupSettingInfoModelを保持するコレクション </remarks>
        public Collection<GroupSettingInfoModel> SettingInfoCollection
        {
            get { return _settingInfoCollection; }
        }
        #endregion
    }
}
