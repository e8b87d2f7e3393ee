using System;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 外部機器通信設定を保持するクラスです。
    /// </summary>
    [Serializable()]
    public class ExDeviceSettingModel
    {
        #region 構造体
        /// <summary>
        /// 外部機器通信設定を取込む構造体
        /// </summary>
        /// <remarks> 外部機器通信設定の構造体 </remarks>
        [Serializable()]
        public struct ExDeviceSetting
        {
            /// <summary>
            /// 外部機器ID
            /// </summary>
            /// <remarks> 外部機器ID </remarks>
            public Int32 ExDeviceID;

            /// <summary>
            /// 外部機器とのデータ連動の有無
            /// </summary>
            /// <remarks> 外部機器とのデータ連動の有無 </remarks>
            public Boolean ExDeviceUsed;

            /// <summary>
            /// 接続先IPアドレス
            /// </summary>
            /// <remarks> 接続先IPアドレス </remarks>
            public String IPAddress;

            /// <summary>
            /// 接続先外部機器ポート
            /// </summary>
            /// <remarks>接続先外部機器ポート</remarks>
            public Int32 PortNo;

            /// <summary>
            /// 外部機器タイプ
            /// </summary>
            public Int32 ExDeviceType;
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// 外部機器通信設定
        /// </summary>
        private ExDeviceSetting deviceSetting;
        #endregion
    }
}
