using System;
using Heatmap.Common;
using System.Xml.Serialization;
using System.Windows.Media;

namespace Heatmap.Data
{
	[Serializable]
    public class HeatmapSetting
    {
        [XmlElement("LimitOverEnable")]
        public SystemEnum.OnOff limitOverEnable { get; set; }
        [XmlElement("LineColor")]
        public LineColorSetting lineColor { get; set; }
        [XmlElement("Preset1")]
        public PresetSetting preset1 = new PresetSetting();
        [XmlElement("Preset2")]
        public PresetSetting preset2 = new PresetSetting();
        [XmlElement("Preset3")]
        public PresetSetting preset3 = new PresetSetting();
        [XmlElement("Preset4")]
        public PresetSetting preset4 = new PresetSetting();

        public HeatmapSetting()
        {
            Clear();
        }

        public void Clear()
        {
            // Presets are cleared in place rather than replaced, so any other reference to a
            // preset object sees the reset.
            preset1.Clear();
            preset1.Name = string.Empty;
            preset2.Clear();
            preset2.Name = string.Empty;
            preset3.Clear();
            preset3.Name = string.Empty;
            preset4.Clear();
            preset4.Name = string.Empty;
            
            limitOverEnable = SystemEnum.OnOff.Off;
            lineColor = new LineColorSetting(1, Brushes.Red);
        }
    }
}
