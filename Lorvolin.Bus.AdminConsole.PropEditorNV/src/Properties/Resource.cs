/*
 * Exposes the editor's embedded resources. The ResourceManager is created on first access from
 * this assembly and then reused, and PE fetches the icon by name through it.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV.Properties
{
    /// <summary>
    /// NV エディタのリソース（Properties\Resource.resx）
    /// </summary>
    internal class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (null == resourceMan)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Lorvolin.Bus.AdminConsole.PropEditorNV.Properties.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>サブウィンドウのアイコン</summary>
        internal static global::System.Drawing.Icon PE
        {
            // GetObject returns null if no resource named PE exists, and the property then returns
            // null.
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("PE"); }
        }
    }
}
