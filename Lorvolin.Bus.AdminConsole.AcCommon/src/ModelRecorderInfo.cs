/*
 * Extends ModelInfo with a flag, set only by the constructor and read-only afterwards, that
 * records whether a recorder model's IP address can be changed; the model number and name go to
 * the base constructor.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    public class ModelRecorderInfo : ModelInfo
    {
        public enum IPAddrChangeable
        {
            Enable,
            UnEnable,
        }
        private IPAddrChangeable m_ipChangeableFlg;
        public IPAddrChangeable IPChangeableFlg
        {
            get { return m_ipChangeableFlg; }
        }
        

        public ModelRecorderInfo(int nModelNo, string strModelName, IPAddrChangeable ipChangeableFlg)
            : base(nModelNo, strModelName)
        {
            m_ipChangeableFlg = ipChangeableFlg;
        }
    }
}
