/*
 * Lays out thirteen camera panels in a four-by-four grid, with panel 01 spanning two rows and two
 * columns; each constructor builds the panels, then passes their name prefix and count to
 * CreateCameraPanelList. Tree nodes dragged onto any panel are accepted as copies, and each drop
 * goes to SetCamera.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemCameraGroupUnit13 : MiddleItemCameraGroupTable
    {
        private const string PANEL_USER_CONTROL = "uctCamera";
        /// <summary>
        /// Matches the panels uctCamera01 through uctCamera13 created in the designer file.
        /// </summary>
        private const int PANEL_COUNT_MAX = 13;

        public MiddleItemCameraGroupUnit13()
        {
            InitializeComponent();

            CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, true);
        }

        public MiddleItemCameraGroupUnit13(bool contextMenuEvent)
        {
            InitializeComponent();

            CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, contextMenuEvent);
        }

        private void uctCameraUnit_DragDrop(object sender, DragEventArgs e)
        {
            SetCamera(sender, e);
        }

        private void uctCameraUnit_DragEnter(object sender, DragEventArgs e)
        {
            // Only tree-node data gets the Copy effect; for any other data the effect is left
            // unchanged.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
                e.Effect = DragDropEffects.Copy;
        }
    }
}
