/*
 * Holds the settings for one registered camera as plain mutable properties, with defaults set in
 * the constructor.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public class RegistCameraData
    {
        public int Index { get; set; }

        public int ModelID { get; set; }

        public string ModelName { get; set; }

        public int Compression { get; set; }

        public string Address { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public int PortNo { get; set; }

        public int Resolution { get; set; }

        public int Rate { get; set; }

        public int Quality { get; set; }

        public int Audio { get; set; }

        public int Schedule { get; set; }

        public RegistCameraData()
        {
            Index = 0;
            ModelID = 0;
            ModelName = string.Empty;
            Compression = 0;
            Address = string.Empty;
            UserName = string.Empty;
            Password = string.Empty;
            // Defaults are port 80, VGA resolution, rate 1000 and FINE quality. 1000 is one of the
            // literal rates GetWordID_Rate recognises, and the string properties start empty
            // rather than null.
            PortNo = 80;
            Resolution = (int)ConnectionUnit.InputResolution.RESOL_VGA;
            Rate = 1000;
            Quality = (int)ConnectionUnit.Define.CameraQuality.FINE;
            Audio = 0;
            Schedule = 0;
        }
    }
}
