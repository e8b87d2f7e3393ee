/*
 * Groups the timeline server connection settings: whether the timeline panel is shown, whether the
 * built-in storing timeline server is enabled and how long it retains data, and the address and
 * port of the timeline server. Every property passes straight through to its private field with no
 * validation. The address starts as null, and the integers and flags start at 0 and false until
 * set.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// タイムラインサーバ接続情報を取得するクラスです。
    /// </summary>
    [Serializable()]
    public class TimelineServerSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// タイムラインパネル表示
        /// </summary>
        private Boolean _timelinePannelDisp;

        /// <summary>
        /// 本体蓄積型TLサーバ機能の使用の有無
        /// </summary>
        private Boolean _localTLServerEnable;

        /// <summary>
        /// 本体蓄積型TLサーバの蓄積期間
        /// </summary>
        private Int32 _localTLServerRetentionPeriod;

        /// <summary>
        /// TLサーバIPアドレス
        /// </summary>
        private String _TLServerIpAddress;

        /// <summary>
        /// TLサーバ接続ポート
        /// </summary>
        private Int32 _TLServerPort;
        #endregion

        #region プロパティ
        /// <summary>
        /// タイムラインパネル表示
        /// </summary>
        public Boolean TimelinePannelDisp
        {
            set
            {
                this._timelinePannelDisp = value;
            }
            get
            {
                return _timelinePannelDisp;
            }
        }

        /// <summary>
        /// 本体蓄積型TLサーバ機能の使用の有無
        /// </summary>
        public Boolean LocalTLServerEnable
        {
            set
            {
                this._localTLServerEnable = value;
            }
            get
            {
                return this._localTLServerEnable;
            }
        }

        /// <summary>
        /// 本体蓄積型TLサーバの蓄積期間
        /// </summary>
        public Int32 LocalTLServerRetentionPeriod
        {
            // The retention period is stored as a bare integer; this class fixes no unit and
            // enforces no lower or upper bound.
            set
            {
                this._localTLServerRetentionPeriod = value;
            }
            get
            {
                return this._localTLServerRetentionPeriod;
            }
        }

        /// <summary>
        /// TLサーバIPアドレス
        /// </summary>
        public String TLServerIpAddress
        {
            // No format check is done; any string, including null or an empty one, is stored as
            // is.
            set
            {
                this._TLServerIpAddress = value;
            }
            get
            {
                return this._TLServerIpAddress;
            }
        }

        /// <summary>
        /// TLサーバ接続ポート
        /// </summary>
        public Int32 TLServerPort
        {
            set
            {
                this._TLServerPort = value;
            }
            get
            {
                return this._TLServerPort;
            }
        }

        #endregion
    }
}
