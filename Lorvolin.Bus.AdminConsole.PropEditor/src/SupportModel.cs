/*
 * Holds a model's display name and internal name, both resolved through WordCtrl when the object
 * is built. The properties are read-only, so the names stay fixed afterwards.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    public class SupportModel
    {
        private string m_DispModelName;
        private string m_InternalModelName;

        public string DispModelName
        {
            get
            {
                return m_DispModelName;
            }
        }

        public string InternalModelName
        {
            get
            {
                return m_InternalModelName;
            }
        }

        /// <summary>
        /// Both arguments are word IDs, not names.
        /// </summary>
        public SupportModel(int nDispModelNameWordID, int nInternalModelNameWordID)
        {
            m_DispModelName = MainApp.WordCtrl.GetWord(nDispModelNameWordID);
            m_InternalModelName = MainApp.WordCtrl.GetWord(nInternalModelNameWordID);
        }
    }
}
