namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// Kind of a node in the camera hierarchy tree (HierarchyNode, HierarchyEventNode).
    /// </summary>
    public enum HierarchyNodeType
    {
        /// <summary>Node built without a kind</summary>
        Normal,
        /// <summary>Hierarchy folder</summary>
        Folder,
        /// <summary>Camera</summary>
        Camera,
        /// <summary>Camera (the name the search form reads)</summary>
        CAMERA = Camera,
    }
}
