using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Not a DataContract; only the nested enum and delegate are used.
    /// </summary>
    public class SvSetContextMenuNtyData
    {
        /// <summary>
        /// Menu type passed straight to the callback: MAIN 0, FULL 1, LIVE 2.
        /// </summary>
        public enum ContextMenuType
        {
            /// <summary>
            /// メイン
            /// </summary>
            MAIN = 0x00,

            /// <summary>
            /// フル
            /// </summary>
            FULL = 0x01,

            /// <summary>
            /// ライブ
            /// </summary>
            LIVE = 0x02,
            // Names the viewer (016) reads the same kinds under.
            LiveMainForm = MAIN, DialogImageArea = FULL, LiveImageArea = LIVE,
            // The console (017) names the kind by its number.
            TYPE_1 = FULL,
        }

        // DelegateSvSetContextMenuNtyEventデリゲートの実装
        public delegate void DelegateSvSetContextMenuNtyEvent(ContextMenuType type);

    }
}
