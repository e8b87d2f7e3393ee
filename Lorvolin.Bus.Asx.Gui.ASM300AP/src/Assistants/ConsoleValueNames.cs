namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// EquipmentModel.FourStreamMode の値（FourStreamModeType、設定アプリ 011 の FourStreamMode と同じ番号）:
    /// 0 no four-stream split, 1 the streams shown as children of the device, 2 channel 1 alone
    /// stands for the device. The camera tree compares the int property with these in a switch.
    /// </summary>
    public static class FourStreamMode
    {
        public const int NoneFourStream = 0;
        public const int NormalFourStream = 1;
        public const int CoaxialFourStream = 2;
    }

    /// <summary>
    /// The same values under the names of the operation tree (TreeViewItemAssistant).
    /// </summary>
    public enum FourStreamModes
    {
        NoSettings = FourStreamMode.NoneFourStream,
        AreaSplit = FourStreamMode.NormalFourStream,
        AreaFour = FourStreamMode.CoaxialFourStream,
    }

    /// <summary>
    /// CameraModel.StreamType of a JPEG four-stream (cropping) camera: the check-box tree tests
    /// the same case as StreamType 2.
    /// </summary>
    public static class FourStreamTypes
    {
        public const int JpegFourStream = 2;
    }

    /// <summary>
    /// CameraGroupDataModel.GetTarget of a slot cleared for a camera the user may not see (the
    /// check-box tree clears it to 0 on the same path).
    /// </summary>
    public enum GetTargets
    {
        Main = 0,
    }

    /// <summary>
    /// ASDB.UpdateUserInfo の戻り値: 0 成功、2 ユーザーID重複 (051 UserSetting).
    /// </summary>
    public enum ErrorModel
    {
        OK = 0,
        USER_FORCEEXIST = 2,
    }

    /// <summary>
    /// マップのカメラ名表示 (MapContent.DispCameraIconName: 1 表示 / 0 非表示).
    /// </summary>
    public enum MapCamNameFlagTp
    {
        NoDispCamName = 0,
    }
}

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// EquipmentModel.EquipmentType (DBEquipmentType) under the name the POS setting reads: a
    /// recorder (the POS cameras are looked up on the recorders).
    /// </summary>
    public enum EquipmentTypes
    {
        LiveStockage = Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType.Recorder,
    }
}
