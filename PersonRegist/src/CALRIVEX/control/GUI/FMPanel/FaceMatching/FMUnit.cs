using CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>A face matching server (unit) the panel is handed; its cameras are its children.</summary>
    public class FMUnit : Entity
    {
        public string IPAddr { get; set; }
        public string Port { get; set; }
        /// <summary>Name of the server's particular person search.</summary>
        public string KnowWhoServerName { get; set; }
    }
}
