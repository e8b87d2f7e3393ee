namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// カメラの旋回台の種別（CameraModel.Mikami の値）。0: 通常の旋回台、1: MIKAMI 旋回台。
    /// </summary>
    public enum MikamiType : int
    {
        /// <summary>通常（MIKAMI 旋回台なし）</summary>
        Normal = 0,
        None = Normal,
        NONE = Normal,
        NULL_1 = Normal,
        Lower = Normal,

        /// <summary>MIKAMI 旋回台</summary>
        Mikami = 1,

        On = Mikami,
        ON = Mikami,
        Yes = Mikami,
        Enable = Mikami,
        TYPE_1 = Mikami, POSITON_CONTROL = Mikami, MIKAMI = Mikami,

        /// <summary>
        /// The setup application's camera setting form (011, EQP_CTL_MIKAMI_1/2): the function
        /// offered and used, or offered and turned off (the registration keeps a stored value
        /// other than 0, EquipmentSettingDataConvert).
        /// </summary>
        Available = Mikami,
        Unavailable = 2,
    }
}
