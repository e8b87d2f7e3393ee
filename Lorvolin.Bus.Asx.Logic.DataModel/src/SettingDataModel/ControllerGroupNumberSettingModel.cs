/*
 * Maps a controller-side group number to a camera group, holding the group's ID, name and screen
 * split count. Each value is stored as set, with strings starting as null and integers at 0.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// コントローラ用グループ設定データを保持するクラスです
    /// </summary>
    [Serializable()]
    public class ControllerGroupNumberSettingModel
    {
        #region メンバ変数
        private Int32 _controllerGroupId;
        private Int32 _groupId;
        private String _groupName;
        /// <summary>
        /// Stored on this object itself, so it does not follow later changes to a group model's
        /// ScreenCount unless a caller copies it again.
        /// </summary>
        private Int32 _screenCount;
        #endregion

        #region プロパティ
        /// <summary>
        /// コントローラ用グループID
        /// </summary>
        public Int32 ControllerGroupId
        {
            get { return _controllerGroupId; }
            set { _controllerGroupId = value; }
        }
        /// <summary>
        /// グループID
        /// </summary>
        public Int32 GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        /// <summary>
        /// グループ名
        /// </summary>
        public String GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }
        /// <summary>
        /// 画面分割数
        /// </summary>
        public Int32 ScreenCount
        {
            get { return _screenCount; }
            set { _screenCount = value; }
        }
        #endregion
    }
}
