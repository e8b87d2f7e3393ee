/*
 * Code-behind for one thumbnail cell; it only loads its markup layout.
 */
using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    public partial class ThumbnailListPart
    {
        public ThumbnailListPart()
        {
            InitializeComponent();
        }
    }
}
