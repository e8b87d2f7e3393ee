// Stand-in for the outside native multi-camera face tracker and its managed wrapper
// (CMultiCameraTrackingAsm, DetectResultAsm, CMCTImageContainerAsm), which the LiveMonitorIP viewer
// (016 ImageAreaUC) calls to find and follow faces in a decoded live picture. The library can't be
// had here. This stand-in holds only the members the viewer calls and finds no faces: every
// detection succeeds with zero results, so the viewer reports that no face could be found.
using System;
using System.Drawing;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>The tracker: Init creates it, ExecDetectWrap looks for faces in one picture.</summary>
    public class CMultiCameraTrackingAsm : IDisposable
    {
        private bool _initialized;

        public bool Init()
        {
            _initialized = true;
            return true;
        }

        /// <summary>
        /// Looks for faces in image (imageCount pictures in monitorImages); writes the found faces into
        /// results and their number into resultNum. No faces are found here.
        /// </summary>
        public bool ExecDetectWrap(Image image, int imageCount, ref CMCTImageContainerAsm monitorImages,
            ref DetectResultAsm[] results, ref int resultNum)
        {
            resultNum = 0;
            return _initialized && image != null;
        }

        public void Dispose()
        {
            _initialized = false;
        }
    }

    /// <summary>The pictures handed to the tracker.</summary>
    public class CMCTImageContainerAsm : IDisposable
    {
        public int Count
        {
            get { return 0; }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>One face found: its box in the picture, the tracking id, a thumbnail and its scores.</summary>
    public class DetectResultAsm : IDisposable
    {
        /// <summary>x, y, width, height of the face in the picture.</summary>
        public int[] dispRect = new int[4];
        /// <summary>x, y of the thumbnail in the picture.</summary>
        public int[] dispThumbPos = new int[2];
        public int trackingID;
        public int conf;
        public int pose;
        public DetectThumbAsm dispThumb = new DetectThumbAsm();

        public void Dispose()
        {
            dispThumb.Dispose();
        }
    }

    /// <summary>The thumbnail of a found face (none is ever made here, as no face is found).</summary>
    public class DetectThumbAsm : IDisposable
    {
        /// <summary>The thumbnail picture; the caller disposes it.</summary>
        public Image GetData()
        {
            return null;
        }

        public void Dispose()
        {
        }
    }
}
