/*
 * Settings containers that HeatmapFile.Write serializes with XmlSerializer, each public field
 * becoming an element of the same name, such as SslPlocyMode.
 */
namespace Lorvolin.Bus.Asx.FW.Common
{
    public class HeatmapData
    {
        public string Language;
        public string LanguageChange;
        public int DateFormat;
        public bool Hour24Format;
        public int SslPlocyMode;    // SSL POLICY
        public HeatmapCameraData[] Camera;
    }

    public class HeatmapCameraData
    {
        public int No;
        public string Name;
        public string IpAddress;
        public int Port;
        public string User;
        /// <summary>
        /// Holds plaintext in memory. HeatmapFile.Write writes it encrypted and Base64-encoded,
        /// then puts the plaintext back.
        /// </summary>
        public string Pass;
        public bool HeatmapEnable;      // Heatmap
        public bool HeatmapMetaDataHourEnable;  // Heatmap
        public bool PeopleCountEnable;	// people counting
        public bool PeopleCountMetaDataHourEnable;  // people counting
        public bool Ssl;            // SSL
    }
}
