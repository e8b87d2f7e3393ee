/*
 * Represents a Decoder device whose connection settings are read from the database. Loading runs
 * the base load and then ReadDbInfo. ReadDbInfo sets proxy, internet, SSL and authentication
 * fields from the equipment record and system settings, and copies host, HTTP port, login and
 * camera ID from the camera list. The four-argument Load stores the connection string and then
 * goes through the three-argument Load, so both overloads end in the same database read. The video
 * control hooks do nothing, and NewVideoActiveX returns null.
 */
using System;
using System.Net;
using System.Text;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Decoder
{
    /// <summary>
    /// Decoder機器ロジッククラスです。
    /// </summary>
    public class DecoderComponent : IndependEquipment, IDisposable
    {
        #region    変数
        /// <summary>接続先CameraID</summary>
        private int _cameraId = 0;

        /// <summary>DB接続文字列</summary>
        private string _connection = "";
        #endregion

        #region IEquipment メンバ
        /// <summary>
        /// 機器の種別を取得します。
        /// </summary>
        public EquipmentType EquipmentType
        {
            get{ return this._equipmentType; }
        }
        #endregion

        #region    EquipmentComponentBase モデル

        /// <summary>
        /// 機器のロードを行います。
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器種別</param>
        /// <param name="version">エミューレーションしているカメラのバージョン</param>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // ReadDbInfo runs after base.Load, so any field that both of them set ends up with the
            // database value.
            base.Load(id, equipmentType, version);
            this.ReadDbInfo(id);
        }

        /// <summary>
        /// 機器のロードを行います。
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器種別</param>
        /// <param name="version">エミューレーションしているカメラのバージョン</param>
        /// <param name="connection">DB接続文字列</param>
        public override void Load(int id, EquipmentType equipmentType, string version, string connection)
        {
            this._connection = connection;
            // Delegating to the three-argument overload keeps one load path, so the database read
            // happens once per call.
            this.Load(id, equipmentType, version);
        }

        /// <summary>
        /// VideoActiveX管理クラスのインスタンス生成処理
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">VideoActiveXのタイプ※本処理では使用しない</param>
        /// <param name="dewarpCheckResult">dewarpチェック結果(True:dewarping可能 / false:dewarping不可)</param>
        /// <returns>なし(null)</returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // No video control exists for this device; callers receive null and must not use the
            // result.
            return null;
        }

        /// <summary>
        /// VideoActiveXにEventを登録解除します。
        /// </summary>
        /// <param name="activeX">接続済みのVideoActiveX</param>
        /// <param name="cameraId">カメラID</param>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {

        }

        /// <summary>
        /// VideoActiveXにEventを登録します。
        /// </summary>
        /// <param name="activeX">接続済みのVideoActiveX</param>
        /// <param name="cameraId">カメラID</param>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {

        }

        #endregion

        #region    プライベートメソッド
        /// <summary>
        /// データベースから機器ID検索②を読み込みます。
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        private void ReadDbInfo(int equipmentId)
        {
            // 機器モデルの取得
            EquipmentModel equipmentModel = null;
            // The record comes back through the ref argument, and the lines below read its fields
            // directly, so the lookup must fill it.
            ASDBRemoteObjectWrapper.GetEquipmentInfo(equipmentId, ref equipmentModel);

            // プロキシ使用有無
            this._proxySetting = equipmentModel.UseHttpFlag;

            // システム設定モデルの取得
            SystemSettingModel systemModel = null;
            ASDBRemoteObjectWrapper.GetSystemSetting(ref systemModel);
            // Proxy host and port are set only when the equipment uses HTTP proxying; otherwise
            // those fields keep the values they held before the load.
            if(this._proxySetting)
            {
                // プロキシホスト
                this._proxyName = systemModel.HttpProxyAddress;
                this._convertedProxyName = systemModel.HttpProxyAddress;
                // A missing proxy address becomes an empty string for both names, so after this
                // branch neither is null.
                if (this._proxyName == null)
                {
                    this._proxyName = String.Empty;
                    this._convertedProxyName = String.Empty;
                }
                // プロキシポート番号
                this._proxyPort = systemModel.HttpProxyPortNo;
            }
            // インターネット経由フラグ
            this._internetModeSetting = equipmentModel.UseFtpFlag;
            // SSL使用フラグ
            this._sslFlag = equipmentModel.SslFlag;
            // 認証方法
            this._authentication = equipmentModel.Authentication;
            // 三上設定
            this._mikami = MikamiType.None;

            // HostName, HttpPort, UserName, Password, CameraIDを取得
            Collection<CameraModel> cameraModelCollection = new Collection<CameraModel>();
            // Camera fields change only on a normal-end result; otherwise host, port, login and
            // camera ID keep earlier values, with _cameraId starting at 0.
            if (ASDBRemoteObjectWrapper.GetCameraList(equipmentId, ref cameraModelCollection) == Lorvolin.Bus.Asx.Logic.AsDB.ResultCode.NormalEnd)
            {
                // Each camera overwrites the same fields, so with cameras A and B in that order
                // the host, port and camera ID come from B.
                foreach (CameraModel cameraModel in cameraModelCollection)
                {
                    this._hostName = cameraModel.IPAddress;
                    this._convertedHostName = cameraModel.IPAddress;
                    this._httpPort = cameraModel.HttpPortNo;
                    this._userName = equipmentModel.EquipmentLoginId;
                    // The password is kept in the encoded form from SecureStringConverter.Encode,
                    // not as the stored text.
                    this._password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);
                    this._cameraId = cameraModel.CameraId;
                }
            }
        }
        #endregion

        #region    IDisposable メンバ

        public void Dispose()
        {
            this.Dispose(true);
            // Dispose(true) runs first and then finalization is suppressed, following the standard
            // dispose pattern.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {

        }

        #endregion
    }
}
