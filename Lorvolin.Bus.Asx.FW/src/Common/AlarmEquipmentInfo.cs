/*
 * Holds one equipment entry for an alarm as three settable values: an integer type, a
 * child-display flag and a catalog string, which stays null until assigned.
 */
namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// アラームの対象となる機器に関する情報。
    /// </summary>
    public class AlarmEquipmentInfo
    {
        private int _equipmentType = 0;
        public int EquipmentType
        {
            get { return _equipmentType; }
            set { _equipmentType = value; }
        }

        private bool _dispChild = false;
        public bool DispChild
        {
            get { return _dispChild; }
            set { _dispChild = value; }
        }

        private string _catalog = null;
        public string Catalog
        {
            get { return _catalog; }
            set { _catalog = value; }
        }
    }
}
