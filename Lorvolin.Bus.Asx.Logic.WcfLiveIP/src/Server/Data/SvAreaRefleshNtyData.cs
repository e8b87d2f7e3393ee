/*
 * Declares the callback for the display-completion notice; its only input is a visibility flag
 * passed directly, not a contract field.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAreaRefleshNtyData
    {
        /// <summary>
        /// 表示処理完了通知コールバック関数のデリゲートを定義します。
        /// </summary>
        /// <param name="visible">表示フラグ</param>
        public delegate void DelegateSvAreaRefleshNtyEvent(bool visible);
    }
}
