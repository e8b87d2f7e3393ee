using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// iVMD ユーザー定義（T_MIVMD_USER_DEFINED の1行）
    /// </summary>
    [Serializable]
    public class IvmdUserDefinedModel
    {
        /// <summary>iVMDユーザー定義ID</summary>
        public int IvmdUserDefinedId { get; set; }

        /// <summary>固定項目か</summary>
        public bool FixedFlg { get; set; }

        /// <summary>項目名</summary>
        public string ItemName { get; set; }

        /// <summary>定義ID（10進文字列）</summary>
        public string Id { get; set; }

        /// <summary>定義ID（16進文字列）</summary>
        public string Id_Hex { get; set; }
    }
}
