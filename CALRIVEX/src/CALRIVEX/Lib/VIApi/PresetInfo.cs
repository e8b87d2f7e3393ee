/*
 * Copies a preset's name and ID from an IPCPreset, and ToString returns the trimmed name, throwing
 * if PresetName is null.
 */
using System;
using Videoinsight.LIB;

namespace CALRIVEX.Lib.VIApi {
    public class PresetInfo {
        public string PresetName;
        public int PresetID;

        public PresetInfo(IPCPreset info) {
            this.PresetName = info.PresetName;
            this.PresetID = info.PresetID;
        }

        public override string ToString() {
            return PresetName.Trim();
        }
    }
}
