using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 検索対象機器のリスト（SearchManager.BeginSearch に渡す）
    /// </summary>
    public class SearchTargetEquipmentInfoCollection : Collection<SearchTargetEquipmentInfo>
    {
    }
}
