// Stand-in for the IMAPI2 disc-burning interop: the disc recorder and the data writer. They drive a
// disc recorder device through a Windows COM API that can't be had here, so creating one fails as
// creating an unregistered COM class does; nothing is burned.
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Lorvolin.Bus.Asx.Logic.libimapi2
{
    /// <summary>One disc recorder.</summary>
    public interface IDiscRecorder2
    {
        string ActiveDiscRecorder { get; }
        void InitializeDiscRecorder(string recorderUniqueId);
        void EjectMedia();
    }

    public interface MsftDiscRecorder2 : IDiscRecorder2
    {
    }

    public class MsftDiscRecorder2Class : MsftDiscRecorder2
    {
        public MsftDiscRecorder2Class()
        {
            throw Unavailable.Error();
        }

        public string ActiveDiscRecorder
        {
            get { throw Unavailable.Error(); }
        }

        public void InitializeDiscRecorder(string recorderUniqueId)
        {
            throw Unavailable.Error();
        }

        public void EjectMedia()
        {
            throw Unavailable.Error();
        }
    }

    /// <summary>Writes a data image to the disc in a recorder.</summary>
    public interface IDiscFormat2Data
    {
        void CancelWrite();
    }

    /// <summary>Handler of the writer's progress event (sender: the writer, progress: IDiscFormat2DataEventArgs).</summary>
    public delegate void DiscFormat2Data_EventHandler(object sender, object progress);

    public interface MsftDiscFormat2Data : IDiscFormat2Data
    {
        IDiscRecorder2 Recorder { set; }
        string ClientName { set; }
        bool ForceMediaToBeClosed { set; }
        bool MediaHeuristicallyBlank { get; }
        object[] MultisessionInterfaces { get; }
        bool IsCurrentMediaSupported(IDiscRecorder2 recorder);
        void Write(IStream data);
        event DiscFormat2Data_EventHandler Update;
    }

    /// <summary>The verification done after writing.</summary>
    public interface IBurnVerification
    {
        IMAPI_BURN_VERIFICATION_LEVEL BurnVerificationLevel { set; }
    }

    public class MsftDiscFormat2DataClass : MsftDiscFormat2Data, IBurnVerification
    {
        public MsftDiscFormat2DataClass()
        {
            throw Unavailable.Error();
        }

        public IDiscRecorder2 Recorder { set { throw Unavailable.Error(); } }
        public string ClientName { set { throw Unavailable.Error(); } }
        public bool ForceMediaToBeClosed { set { throw Unavailable.Error(); } }
        public bool MediaHeuristicallyBlank { get { throw Unavailable.Error(); } }
        public object[] MultisessionInterfaces { get { throw Unavailable.Error(); } }
        public IMAPI_BURN_VERIFICATION_LEVEL BurnVerificationLevel { set { throw Unavailable.Error(); } }

        public event DiscFormat2Data_EventHandler Update
        {
            add { throw Unavailable.Error(); }
            remove { throw Unavailable.Error(); }
        }

        public bool IsCurrentMediaSupported(IDiscRecorder2 recorder)
        {
            throw Unavailable.Error();
        }

        public void Write(IStream data)
        {
            throw Unavailable.Error();
        }

        public void CancelWrite()
        {
            throw Unavailable.Error();
        }
    }

    /// <summary>Progress of a write, handed to the Update event.</summary>
    public interface IDiscFormat2DataEventArgs
    {
        int ElapsedTime { get; }
        int RemainingTime { get; }
        int TotalTime { get; }
        IMAPI_FORMAT2_DATA_WRITE_ACTION CurrentAction { get; }
        int StartLba { get; }
        int SectorCount { get; }
        int LastReadLba { get; }
        int LastWrittenLba { get; }
        int TotalSystemBuffer { get; }
        int UsedSystemBuffer { get; }
        int FreeSystemBuffer { get; }
    }

    /// <summary>Verification after a write.</summary>
    public enum IMAPI_BURN_VERIFICATION_LEVEL
    {
    }

    /// <summary>The step a write is at.</summary>
    public enum IMAPI_FORMAT2_DATA_WRITE_ACTION
    {
        IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA = 0,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA = 1,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE = 2,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER = 3,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA = 4,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED = 6,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_VERIFYING = 7,
    }

    /// <summary>The error every device class of this stand-in gives.</summary>
    internal static class Unavailable
    {
        /// <summary>REGDB_E_CLASSNOTREG: what creating a COM class that is not on the machine gives.</summary>
        private const int ClassNotRegistered = unchecked((int)0x80040154);

        internal static COMException Error()
        {
            return new COMException("The disc-burning interface is not available on this machine.", ClassNotRegistered);
        }
    }
}
