using System;
using System.Xml.Serialization;

namespace Heatmap.Data
{
	/// <summary>
	/// One heat-map preset: a 64 by 64 grid stored flat in row-major order so it can be serialised.
	/// </summary>
	[Serializable]
	public class PresetSetting
	{
		[XmlAttribute("Name")]
		public string Name { get; set; }
        [XmlAttribute("Data")]
        public char[] data = new char[64 * 64];

        public PresetSetting()
        {
            Clear();
        }

        public void Clear()
        {
            Name = string.Empty;
            // Every cell goes back to '\0', as in a new preset.
            Array.Clear(data, 0, data.Length);
        
        }
        public char[,] GetDataArray()
        {
            char[,] setDatas = new char[64, 64];
            for (int y = 0; y < 64; y++)
            {
                for (int x = 0; x < 64; x++)
                {
                    setDatas[y, x] = data[y * 64 + x];
                }
            }

            return setDatas;
        }

        /// <summary>
        /// Only the total length is checked; a 32 by 128 array passes and is copied, then indexing
        /// past column 31 throws. Returns false without change when the length is not 4096.
        /// </summary>
        public bool SetDataArray(char[,] array)
        {
            if (array.Length != (64 * 64))
            {
                return false;
            }

            for (int y = 0; y < 64; y++)
            {
                for (int x = 0; x < 64; x++)
                {
                    // Cell (y, x) lands at y*64+x, e.g. (1, 2) at index 66.
                    data[y * 64 + x] = array[y,x];
                }
            }

            return true;
        }

		/// <summary>
		/// The clone gets its own copy of the data array, so editing one preset's grid leaves the
		/// other unchanged.
		/// </summary>
		public PresetSetting Clone()
		{
			PresetSetting clone = MemberwiseClone() as PresetSetting;
			clone.data = data.Clone() as char[];
			return clone;
		}        
    }
}
