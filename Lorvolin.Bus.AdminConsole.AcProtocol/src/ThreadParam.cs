namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// Placeholder parameter object; the private EndThread delegate type is not referenced within
    /// this class.
    /// </summary>
    public class ThreadParam
    {

        public ThreadParam()
        { 
        }
        // --------------- Mod No 21 Start ---------------
        // --------------- Mod No 20 Start ---------------
        private delegate void EndThread( int nRet );
        // --------------- Mod No 20 End ---------------
        // --------------- Mod No 21 End ---------------
    }
}
