namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class AlarmMessageForm
    {
        /// <summary>
        /// ポップアップの種別（AlarmType の値）: 0 アラーム、1 機器異常、2 通信異常、3 ライセンス登録
        /// (the full-screen view closes each kind its own way)
        /// </summary>
        public static class AlarmMessageFormKind
        {
            public const int Event = (int)Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs.AlarmCategoryType.Alarm;
            public const int HardwareError = (int)Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs.AlarmCategoryType.HardwareError;
            public const int NetworkError = (int)Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs.AlarmCategoryType.NetworkError;
            public const int FMLicenseRegist = (int)Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs.AlarmCategoryType.LicenceRegist;
        }
    }
}
