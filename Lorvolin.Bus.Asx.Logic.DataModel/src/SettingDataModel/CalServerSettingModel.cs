using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 録画サーバがローカルに持つ、録画サーバ情報設定テーブルのデータモデルを保持するクラスです。
    /// </summary>
    [Serializable()]
    public class CalServerSettingModel
    {
        #region プロパティ
        /// <summary>
        /// 録画サーバID
        /// </summary>
        /// <remarks> 録画サーバID </remarks>
        public Int32 CalServerID { get; set;}

        /// <summary>
        /// 管理サーバが認識するカタログ名
        /// </summary>
        /// <remarks> 管理サーバが認識するカタログ名 </remarks>
        public String DispCatalogName { get; set;}

        /// <summary>
        /// 管理サーバが認識するバージョン番号
        /// </summary>
        /// <remarks> 管理サーバが認識する録画サーバのバージョン番号 </remarks>
        public String VersionNo { get; set;}

        /// <summary>
        /// 録画サーバ名
        /// </summary>
        /// <remarks> 録画サーバ名 </remarks>
        public String CalServerName { get; set; }

        /// <summary>
        /// 録画サーバIPアドレス
        /// </summary>
        /// <remarks> 録画サーバIPアドレス </remarks>
        public String IpAddress { get; set;}

        /// <summary>
        /// 録画サーバ認証ポート番号
        /// </summary>
        /// <remarks> 録画サーバ認証ポート番号 </remarks>
        public Int32 PortNo { get; set;}

        /// <summary>
        /// ユーザ名
        /// </summary>
        /// <remarks> ユーザ名 </remarks>
        public String UserName { get; set;}

        /// <summary>
        /// パスワード
        /// </summary>
        /// <remarks> パスワード </remarks>
        public String Password { get; set; }

        /// <summary>
        /// プロキシフラグ
        /// </summary>
        /// <remarks> プロキシフラグ </remarks>
        public bool IsProxy { get; set; }

        /// <summary>
        /// MACアドレス
        /// </summary>
        public String MacAddress { get; set; }
        #endregion
    }
}
