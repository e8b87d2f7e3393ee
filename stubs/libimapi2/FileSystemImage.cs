// Stand-in for the IMAPI2 disc-burning interop: the file-system image written to the disc. It is
// built by a Windows COM API that can't be had here, so creating one fails as creating an
// unregistered COM class does.
using System.Runtime.InteropServices.ComTypes;

namespace Lorvolin.Bus.Asx.Logic.libimapi2
{
    /// <summary>File systems an image holds.</summary>
    [System.Flags]
    public enum FsiFileSystems
    {
        FsiFileSystemISO9660 = 1,
        FsiFileSystemJoliet = 2,
    }

    /// <summary>A folder of the image.</summary>
    public interface IFsiDirectoryItem
    {
        void AddTree(string sourceDirectory, bool includeBaseDirectory);
    }

    /// <summary>The finished image.</summary>
    public interface IFileSystemImageResult
    {
        IStream ImageStream { get; }
    }

    public interface MsftFileSystemImage : IFileSystemImage
    {
    }

    public interface IFileSystemImage
    {
        FsiFileSystems FileSystemsToCreate { set; }
        string VolumeName { set; }
        object[] MultisessionInterfaces { set; }
        int DirectoryCount { get; }
        int FileCount { get; }
        IFsiDirectoryItem Root { get; }
        void ChooseImageDefaults(IDiscRecorder2 discRecorder);
        void ImportFileSystem();
        IFileSystemImageResult CreateResultImage();
    }

    public class MsftFileSystemImageClass : MsftFileSystemImage
    {
        public MsftFileSystemImageClass()
        {
            throw Unavailable.Error();
        }

        public FsiFileSystems FileSystemsToCreate { set { throw Unavailable.Error(); } }
        public string VolumeName { set { throw Unavailable.Error(); } }
        public object[] MultisessionInterfaces { set { throw Unavailable.Error(); } }
        public int DirectoryCount { get { throw Unavailable.Error(); } }
        public int FileCount { get { throw Unavailable.Error(); } }
        public IFsiDirectoryItem Root { get { throw Unavailable.Error(); } }

        public void ChooseImageDefaults(IDiscRecorder2 discRecorder)
        {
            throw Unavailable.Error();
        }

        public void ImportFileSystem()
        {
            throw Unavailable.Error();
        }

        public IFileSystemImageResult CreateResultImage()
        {
            throw Unavailable.Error();
        }
    }
}
