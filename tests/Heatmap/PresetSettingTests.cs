/*
 * Checks the heat-map preset's 64 by 64 character grid. Clear empties the name and resets the grid
 * to default characters, and a clone's grid can be changed without touching the source's grid.
 */
using Heatmap.Data;
using Xunit;

namespace Lorvolin.Bus.Tests.Heatmap
{
    /// <summary>
    /// Heat-map presets: each holds a 64 by 64 grid, and resetting the settings clears every preset (HeatmapSetting.Clear).
    /// </summary>
    public class PresetSettingTests
    {
        [Fact]
        public void ClearingAPresetEmptiesItsEditedGrid()
        {
            PresetSetting preset = new PresetSetting();
            char[,] grid = new char[64, 64];
            grid[1, 2] = '1';
            grid[63, 63] = '1';
            preset.Name = "Entrance";
            // Marks at [1, 2] and the far corner [63, 63] show that Clear resets both ends of the
            // grid.
            Assert.True(preset.SetDataArray(grid));

            preset.Clear();

            Assert.Equal(string.Empty, preset.Name);
            Assert.Equal(new char[64, 64], preset.GetDataArray());
        }

        [Fact]
        public void EditingACloneLeavesTheOriginalGridAsItWas()
        {
            PresetSetting preset = new PresetSetting();
            PresetSetting clone = preset.Clone();
            char[,] grid = new char[64, 64];
            grid[1, 2] = '1';
            Assert.True(clone.SetDataArray(grid));

            Assert.Equal(new char[64, 64], preset.GetDataArray());
            Assert.Equal(grid, clone.GetDataArray());
        }
    }
}
