using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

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
            using (MiddleItemEquipmentCameraSettingForm form = new MiddleItemEquipmentCameraSettingForm(equipment))
            {
                form.ShowDialog();
            }
        }
    }
}
