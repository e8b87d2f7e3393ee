namespace CALRIVEX.Lib.VIApi
{
    /// <summary>
    /// The windowless video-server client that the VI plug-in's camera control (070
    /// CameraPanTiltComponent, CameraFocusComponent, CameraIrisComponent) opens on the server: the
    /// connection of LibVIAPILight (PanTilt, Zoom, Focus, Iris, presets) under the names those
    /// callers use to open and close it.
    /// </summary>
    public class ViApiLightSv : ViApiLight
    {
        /// <summary>Opens the server connection (log-on with IPAddr, Port, UserName, Password); true when open.</summary>
        public bool svOpen()
        {
            return 0 == Open();
        }

        /// <summary>Closes the server connection.</summary>
        public void svClose()
        {
            Close();
        }

        /// <summary>True while the server connection is open.</summary>
        public bool ServerOpen
        {
            get { return IsOpened(); }
        }
    }

    /// <summary>LibVIAPILight with the zoom directions its callers name.</summary>
    public class ViApiLight : LibVIAPILight
    {
        /// <summary>Zoom directions of Zoom(CameraID, dir).</summary>
        public enum ZoomCode
        {
            Wide = (int)PTZControl.ZoomOut,
            Tele = (int)PTZControl.ZoomIn,
        }
    }
}
