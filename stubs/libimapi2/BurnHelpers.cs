// Stand-in for the IMAPI2 disc-burning interop library's helpers: the burn state handed between the
// burn worker and its progress handler, and the files and folders to put on the disc. No disc image
// can be made on this machine (see MsftFileSystemImageClass), so nothing is ever added to one.
using System.IO;

namespace Lorvolin.Bus.Asx.Logic.libimapi2
{
    /// <summary>What a progress report of the burn is about.</summary>
    public enum BURN_MEDIA_TASK
    {
        BURN_MEDIA_TASK_PROGRESS = 0,
        BURN_MEDIA_TASK_FORMAT_MEDIA = 1,
        // The main operation application's (009) download forms: the status message and the writing progress.
        BURN = BURN_MEDIA_TASK_PROGRESS, WRITE = BURN_MEDIA_TASK_FORMAT_MEDIA,
        BURN_MEDIA_TASK_FORMATTING = BURN_MEDIA_TASK_PROGRESS, BURN_MEDIA_TASK_WRITING = BURN_MEDIA_TASK_FORMAT_MEDIA,
    }

    /// <summary>A file or folder to put on the disc (009's download forms list both kinds so).</summary>
    public interface IMediaItem
    {
        string Path { get; }
        bool AddToFileSystem(IFsiDirectoryItem rootItem);
    }

    /// <summary>State of one burn: the recorder, and the last progress the writer reported.</summary>
    public class BurnData
    {
        public string uniqueRecorderId;
        public string statusMessage;
        public BURN_MEDIA_TASK task;
        public IMAPI_FORMAT2_DATA_WRITE_ACTION currentAction;
        public long elapsedTime;
        public long remainingTime;
        public long totalTime;
        public long startLba;
        public long sectorCount;
        public long lastReadLba;
        public long lastWrittenLba;
        public long totalSystemBuffer;
        public long usedSystemBuffer;
        public long freeSystemBuffer;
    }

    /// <summary>A file to put on the disc.</summary>
    public class FileItem : IMediaItem
    {
        /// <exception cref="FileNotFoundException">The file does not exist.</exception>
        public FileItem(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The file to write to the disc was not found.", path);
            }
            Path = path;
        }

        /// <summary>Full path of the file.</summary>
        public string Path { get; private set; }

        /// <summary>Adds the file to the disc image; false when it could not be added (always here: no image can be made).</summary>
        public bool AddToFileSystem(IFsiDirectoryItem rootItem)
        {
            return false;
        }
    }

    /// <summary>A folder (with everything under it) to put on the disc.</summary>
    public class DirectoryItem : IMediaItem
    {
        /// <exception cref="DirectoryNotFoundException">The folder does not exist.</exception>
        public DirectoryItem(string path)
        {
            if (!Directory.Exists(path))
            {
                throw new DirectoryNotFoundException("The folder to write to the disc was not found: " + path);
            }
            Path = path;
        }

        /// <summary>Full path of the folder.</summary>
        public string Path { get; private set; }

        /// <summary>Adds the folder to the disc image; false when it could not be added (always here: no image can be made).</summary>
        public bool AddToFileSystem(IFsiDirectoryItem rootItem)
        {
            return false;
        }
    }
}
