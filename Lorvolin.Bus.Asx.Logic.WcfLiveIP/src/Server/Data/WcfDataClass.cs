using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 共通データクラス
    /// </summary>
    [DataContract]
    public class WcfDataClass
    {
        /// <summary>
        /// 値
        /// </summary>
        [DataMember]
        public int Value
        {
            // Exposed as a property rather than a field so the backing field keeps its -1 default;
            // with data contract serialization that default is not reapplied when a message omits
            // Value, so it arrives as 0.
            get { return _value; }
            // No range check is made; any Int32, including negatives, is stored and serialized as
            // given.
            set { _value = value; }
        }

        /// <summary>
        /// 値
        /// </summary>
        int _value = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WcfDataClass()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">値</param>
        public WcfDataClass(int value)
        {
            // Overwrites the -1 default that the parameterless constructor leaves in place, so
            // callers can tell a deliberately set value from an unset one only if they never pass
            // -1 themselves.
            _value = value;
        }

        /// <summary>
        /// 要求のデレゲート
        /// </summary>
        /// <param name="data">WCFデータクラス</param>
        /// <returns>int値</returns>
        public delegate Int32 DelegateRequestEvent(WcfDataClass data);

        /// <summary>
        /// 通知のデレゲート
        /// </summary>
        /// <param name="data">WCFデータクラス</param>
        public delegate void DelegateNotifyEvent(WcfDataClass data);

        /// <summary>
        /// 全画面停止要求
        /// </summary>
        /// <param name="val">設定データ</param>
        public delegate void DelegateStopAllAreaEvent(Int32 val);

        /// <summary>
        /// 全画面停止状態
        /// </summary>
        /// <param name="val">設定データ</param>
        public delegate void DelegateSvStopAllAreaNtyEvent(Int32 val);

        /// <summary>
        /// アラーム発生中自動再開モード
        /// </summary>
        /// <param name="val">設定データ</param>
        public delegate void DelegateSvAlarmAutoRetNtyEvent(Int32 val);

        /// <summary>
        /// アラーム発生中リンク設定
        /// </summary>
        /// <param name="val">設定データ</param>
        public delegate void DelegateSvAlarmLinkageNtyEvent(Int32 val);

        /// <summary>
        /// エリア映像表示限定
        /// </summary>
        /// <param name="val">設定データ</param>
        public delegate void DelegateSvAreaImageNtyEvent(Boolean val);

        /// <summary>
        /// カメラ映像レイアウト
        /// </summary>
        /// <param name="val">設定データ</param>
        public delegate void DelegateSvCamLayoutNtyEvent(Int32 val);

        /// <summary>
        /// カメラ映像文字情報
        /// </summary>
        /// <param name="data">設定データ</param>
        public delegate void DelegateSvCamTextNtyEvent(String data);

        /// <summary>
        /// 全画面表示
        /// </summary>
        /// <param name="val">設定データ</param>
        public delegate void DelegateSvFullScreenNtyEvent(Int32 val);
    }
}
