/*
 * Lists the PanTiltType values that equipment registration writes; Compatible reuses the FW
 * constant, so the two compare equal.
 */
using PanTiltType = Lorvolin.Bus.Asx.FW.Common.ConstantManager.PanTiltType;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// カメラのパンチルト種別（CameraModel.PanTiltType の値）のうち、機器登録（051 EquipmentSettingDataConvert）が
    /// 書くもの。201 はネットワークマイクと連携したカメラ（パンチルトなし）。
    /// </summary>
    public enum PTType : int
    {
        Compatible = PanTiltType.PanTiltOk,
        LinkedNetworkMic = 201,
    }
}
