/*
 * Serves as the XML root that groups the heatmap, user count, common and display sections. Each
 * section builds its own defaults, and Clear resets all four in place through their own Clear
 * methods.
 */
using Heatmap.Common;
using System;
using System.Xml.Serialization;

namespace Heatmap.Data
{
	[Serializable]
	[XmlRoot("Setting")]
    public class Setting
    {
		[XmlElement("HeatmapSetting")]
        public HeatmapSetting heatmap = new HeatmapSetting();
        [XmlElement("UsercountSetting")]
        public UsercountSetting usercount = new UsercountSetting();
        [XmlElement("CommonSetting")]
        public CommonSetting common = new CommonSetting();
        [XmlElement("DisplaySetting")]
        public DisplaySetting display = new DisplaySetting();

        public Setting()
        {
            Clear();
        }

        public void Clear()
        {
            heatmap.Clear();
            usercount.Clear();
            common.Clear();
            display.Clear();
        }
    }
}
