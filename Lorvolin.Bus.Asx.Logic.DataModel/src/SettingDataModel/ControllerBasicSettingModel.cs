using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// コントローラー基本設定（T_MCONTROLLER_BASIC_SETTING）
    /// </summary>
    [Serializable]
    public class ControllerBasicSettingModel
    {
        /// <summary>接続方式</summary>
        public int ConnectionMode { get; set; }

        /// <summary>コントローラーのIPアドレス</summary>
        public string IPAddress { get; set; }

        /// <summary>接続キー</summary>
        public string ConnectionKey { get; set; }
    }
}
