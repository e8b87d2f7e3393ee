/*
 * Carries time synchronisation settings: whether this system is the time source for other devices,
 * whether it corrects its clock from NTP, a numeric sync mode, and primary and secondary NTP
 * server addresses. The constructor applies the defaults: both flags false, the mode 2 and both
 * addresses empty strings. A fresh instance therefore returns non-null addresses until a caller
 * assigns null.
 */
using System;
using System.Security.Cryptography;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 時刻合わせ設定を保持するクラスです。
    /// </summary>
    [Serializable()]
    public class TimeSyncSettingDataModel
    {
        #region メンバ変数
        /// <summary>
        /// 本システムの時刻情報を自分自身を基点として、他のデバイスに送信する。
        /// </summary>
        private bool _timeSyncMasterFlag;

        /// <summary>
        /// プライマリNTPサーバの時刻情報を参照してシステム時刻を自動修正する。
        /// </summary>
        private bool _autoTimeSyncFlag;

        /// <summary>
        /// プライマリNTPサーバのアドレス
        /// </summary>
        private string _primarySyncAddress = "" ;

        /// <summary>
        /// セカンダリNTPサーバのアドレス
        /// </summary>
        private string _secondarySyncAddress = "";
        #endregion

        #region プロパティ

        /// <summary>
        /// 本システムの時刻情報を自分自身を基点として、他のデバイスに送信する。
        /// </summary>
        public bool TimeSyncMasterFlag
        {
            get { return this._timeSyncMasterFlag; }
            set { this._timeSyncMasterFlag = value; }
        }

        /// <summary>
        /// プライマリNTPサーバの時刻情報を参照してシステム時刻を自動修正する。
        /// </summary>
        public bool AutoTimeSyncFlag
        {
            get { return this._autoTimeSyncFlag; }
            set { this._autoTimeSyncFlag = value; }
        }

        /// <summary>
        /// 時刻同期モード
        /// </summary>
        public int TimeSyncMethod
        {
            // Backed by _timeSyncMethod, which is declared at the end of the class; its position
            // does not matter here because the constructor assigns it explicitly.
            get { return this._timeSyncMethod; }
            set { this._timeSyncMethod = value; }
        }

        /// <summary>
        /// プライマリNTPサーバのアドレス
        /// </summary>
        public string PrimarySyncAddress
        {
            get { return this._primarySyncAddress; }
            set { this._primarySyncAddress = value; }
        }

        /// <summary>
        /// セカンダリNTPサーバのアドレス
        /// </summary>
        public string SecondarySyncAddress
        {
            get { return this._secondarySyncAddress; }
            set { this._secondarySyncAddress = value; }
        }

        /// <summary>
        /// デフォルトコンストラクタ：初期化値を設定する
        /// </summary>
        public TimeSyncSettingDataModel()
        {
            _timeSyncMasterFlag = false;
            _autoTimeSyncFlag = false;
            // The mode default is set only here. An instance restored by runtime deserialization
            // does not run this constructor and takes the stored value instead.
            _timeSyncMethod = 2;
            _primarySyncAddress = "";
            _secondarySyncAddress = "";
        }


        /// <summary>
        /// 時刻同期モード
        /// </summary>
        private int _timeSyncMethod;
        #endregion
    }
}
