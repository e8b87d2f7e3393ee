using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器一覧からカメラ設定画面を開く処理です。
    /// </summary>
    public partial class MiddleItemEquipmentMain
    {
        /// <summary>
        /// 選択した機器のカメラ設定画面（MiddleItemEquipmentCameraSettingForm）を表示します。
        /// </summary>
        partial void ShowCameraSettingForm(EquipmentModel equipment)
        {
            // HD300 and HD600 recorders have forms of their own, which edit the cameras of the
            // model they are given; the changes are saved here as the registration saves an update.
            if (equipment.CatalogName == "HD300" || equipment.CatalogName == "HD600")
            {
                int maxCamera = int.Parse(EquipmentManager.Instance.GetEquipmentType(equipment.CatalogName, equipment.VersionNo).GetInfo("MaxCameraConnection"),
                    System.Globalization.CultureInfo.InvariantCulture);
                using (Form form = (equipment.CatalogName == "HD300")
                    ? (Form)new MiddleItemEquipmentHd300CameraSettingForm(equipment.CameraList, SetupEditType.UpdateType, 1, maxCamera)
                    : new MiddleItemEquipmentHd600CameraSettingForm(equipment, SetupEditType.UpdateType, 1, maxCamera))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        new EquipmentSetting().UpdateEquipmentInfo(ref equipment);
                    }
                }
                return;
            }

            using (MiddleItemEquipmentCameraSettingForm form = new MiddleItemEquipmentCameraSettingForm(equipment))
            {
                form.ShowDialog();
            }
        }
    }
}
