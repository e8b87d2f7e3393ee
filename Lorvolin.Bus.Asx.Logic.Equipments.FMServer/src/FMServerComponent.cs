/*
 * Represents a face-matching server as an IndependEquipment with no video control: video-control
 * creation returns null, and the event subscribe and unsubscribe overrides do nothing. Load runs
 * the base load and then SetServerInfo. SetServerInfo reads the equipment record and the system
 * settings through ASDBRemoteObjectWrapper. It copies address, port, login, proxy, SSL,
 * authentication and live-resolution values into inherited fields and into the two resolution
 * fields declared here. The two resolution values can also be changed through public properties
 * after loading.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FMServer
{
    /// <summary>
    /// FMServer装置クラス
    /// </summary>
    public class FMServerComponent : IndependEquipment, IDisposable
    {
        #region メンバ変数

        /// Live Resolution Screen 1
		private int _liveResolutionScreen1;
		/// Live Resolution Screen 4
		private int _liveResolutionScreen4;
        #endregion

        #region プロパティ

        /// <summary>
        /// Pluginの種別プロパティです
        /// </summary>
        public EquipmentType EquipmentType
        {
            get { return this._equipmentType; }
        }
        /// <summary>
        /// liveResolutionScreen1プロパティ
        /// </summary>
        public int liveResolutionScreen1
        {
            get { return this._liveResolutionScreen1; }
            set { this._liveResolutionScreen1 = value; }
        }

        /// <summary>
        /// liveResolutionScreen4プロパティ
        /// </summary>
        public int liveResolutionScreen4
        {
            get { return this._liveResolutionScreen4; }
            set { this._liveResolutionScreen4 = value; }
        }
        #endregion
        /// <summary>
        /// 装置が保持する情報を取得する
        /// </summary>
        /// <param name="id">装置ID</param>
        /// <param name="equipmentType">装置種別</param>
        /// <param name="version">プラグインバージョン</param>
        public override void Load(int id, EquipmentType equipmentType, String version)
        {
            // The base load runs first and SetServerInfo then writes the connection fields, so for
            // those fields the values from the equipment record are the ones in place after Load.
            base.Load(id, equipmentType, version);

            //サーバ情報を設定する
            this.SetServerInfo(id);
        }
        /// <summary>
        /// 装置が持つ映像コントロールを生成する。
        ///  FMServer装置では映像コントロールを持たないため、オーバーライドしてNULLを返すようにする。
        /// </summary>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // Callers get null instead of a control, so they must handle equipment that supplies
            // none.
            return null;
        }
        /// <summary>
        /// 装置が持つ映像コントロールのイベント購読を解除する。
        /// FMServer装置では映像コントロールが無いためオーバーライドして何もしないようにする。
        /// </summary>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }

        /// <summary>
        /// 装置が持つ映像コントロールへのイベントを購読する。
        /// FMServer装置では映像コントロールが無いためオーバーライドしてイベント購読は何もしないようにする。
        /// </summary>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {            
        }
        
        /// <summary>
        /// サーバ情報を設定する
        /// </summary>
        private void SetServerInfo(int EquipmentId)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "FMServerComponent.SetRecorderInfo()");
            
            //装置情報を取得
            Logic.DataModel.OperationDataModel.EquipmentModel equipmentModel = null;
            // GetEquipmentInfo fills equipmentModel by ref for this equipment id, and the
            // assignments below read its properties directly.
            Logic.ASDBRemoteObject.ASDBRemoteObjectWrapper.GetEquipmentInfo(EquipmentId, ref equipmentModel);

            //装置情報を設定
             _hostName = equipmentModel.IPAddress;
             // The converted host name is set to the same IP address as the host name, with no
             // conversion.
             _convertedHostName = equipmentModel.IPAddress;
             _httpPort = equipmentModel.HttpPortNo;
             _userName = equipmentModel.EquipmentLoginId;
             // The login password is stored only in its form encoded by
             // SecureStringConverter.Encode.
             _password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);
            
             //全般設定情報を取得
            Logic.DataModel.OperationDataModel.SystemSettingModel systemSettingModel = null;
            Logic.ASDBRemoteObject.ASDBRemoteObjectWrapper.GetSystemSetting(ref systemSettingModel);
            //プロクシ
            this._proxySetting = equipmentModel.UseHttpFlag;
            // The proxy name and port are assigned only when the record's UseHttpFlag is true;
            // otherwise the proxy fields keep the values they already had.
            if (this.ProxySetting == true)
            {
                this._proxyName = systemSettingModel.HttpProxyAddress;
                this._convertedProxyName = systemSettingModel.HttpProxyAddress;
                if (this._proxyName == null)
                {
                    // A missing proxy address becomes an empty string in both the name and its
                    // converted copy, so later code reads a non-null string.
                    this._proxyName = String.Empty;
                    this._convertedProxyName = String.Empty;
                }
                this._proxyPort = systemSettingModel.HttpProxyPortNo;
            }
            //インターネットモード、SSLフラグ、認証値
            this._internetModeSetting = equipmentModel.UseFtpFlag;
            this._sslFlag = equipmentModel.SslFlag;
            this._authentication = equipmentModel.Authentication;
			// Auto-tracking is fixed at 0 and the mikami type at None for this equipment, whatever
			// the record holds.
			this._autoTracking = 0;
            this._mikami = MikamiType.None;

            //Live解像度（１画面）
            this._liveResolutionScreen1 = equipmentModel.LiveResolutionScreen1;
            //Live解像度（４画面）
            this._liveResolutionScreen4 = equipmentModel.LiveResolutionScreen4;

        }
        /// <summary>
        /// リソースを解放する。
        /// </summary>
        public void Dispose()
        {
            // 本メソッドをコールしたらGCは対象外とする。
            Dispose(true);
            // Dispose(true) is empty in this class, so any effect of that call comes from a
            // derived override. The object is then removed from finalization.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを開放する。
        /// </summary>
        /// <param name="disposing">
        /// true:リソースを解放する。
        /// false:ファイナライザから呼ばれた。
        /// </param>
        protected virtual void Dispose(Boolean disposing)
        {
        }
    }
}
