// Stand-in for the IMAPI2 disc-burning interop: the disc master (the list of the machine's disc
// recorders). There is no disc recorder on this machine, so the list is empty.
using System.Collections;

namespace Lorvolin.Bus.Asx.Logic.libimapi2
{
    /// <summary>The machine's disc recorders, listed by unique recorder ID.</summary>
    public interface IDiscMaster2 : IEnumerable
    {
        /// <summary>True when the machine has a disc recorder that can be used.</summary>
        bool IsSupportedEnvironment { get; }
    }

    public interface MsftDiscMaster2 : IDiscMaster2
    {
    }

    /// <summary>The disc master: no recorder here.</summary>
    public class MsftDiscMaster2Class : MsftDiscMaster2
    {
        public bool IsSupportedEnvironment
        {
            get { return false; }
        }

        public IEnumerator GetEnumerator()
        {
            return new string[0].GetEnumerator();
        }
    }
}
