/*
 * Adds an import password string to the user data of UserDataModel. The value is stored and
 * returned as is, starts as null, and is carried along in runtime serialization like the other
 * fields.
 */
using System;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 管理サーバユーザ情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class AdminUserSettingModel : UserDataModel
    {
        /// <summary>
        /// インポートパスワードを取得/設定する
        /// </summary>
        public String IncPassword
        {
            get { return _incPassword; }
            set { _incPassword = value; }
        }

        /// <summary>
        /// メンバー変数
        /// </summary>
        private String _incPassword ;
    }
}
