using System.Collections.Generic;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using EquipmentModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class DisplayControl : WcfCall
    {
        /// <summary>
        /// 画面数（グループの ScreenCount、AreaModeToScreenCnt の値）
        /// </summary>
        public enum ScreenCnt
        {
            one = 1,
            two = 2,
            three = 3,
            four = 4,
            five = 5,
            six = 6,
            seven = 7,
            nine = 9,
            ten = 10,
            thirteen = 13,
            sixteen = 16,
            twentyfive = 25,
            thirtysix = 36,
            fourtynine = 49,
            sixtyfour = 64,
        }

        /// <summary>
        /// ASDB の戻り値
        /// </summary>
        public static class ErrorNoConst
        {
            /// <summary>正常</summary>
            public const int ERR_NONE = 0;
        }

        /// <summary>
        /// 機器情報を取得する（取れないときは空の機器情報）
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <returns>機器情報</returns>
        public EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            EquipmentModel equipmentModel = null;
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref equipmentModel) != ErrorNoConst.ERR_NONE || equipmentModel == null)
            {
                equipmentModel = new EquipmentModel();
            }
            return equipmentModel;
        }

        /// <summary>
        /// レイアウトのライブエリア番号（全体グリッドの番号、エリアの並び順）
        /// </summary>
        /// <param name="areaMode">レイアウト</param>
        /// <returns>エリア番号の一覧</returns>
        public List<int> GetLiveIPAreas(AreaModeType areaMode)
        {
            int screenCnt = GetScreenCount(AreaModeToScreenCnt(areaMode), areaMode);
            return new List<int>(_G._screenComponent.GetAreaNo(screenCnt));
        }
    }
}
