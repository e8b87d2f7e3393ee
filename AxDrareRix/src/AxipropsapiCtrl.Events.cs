/*
 * Exposes twelve more events of the ActiveX control as custom events. Each add or remove accessor
 * combines a handler into, or takes it out of, a private multicast delegate field of the same
 * class. Every event has a field of its own, so removing a handler from one event never touches
 * another.
 */
namespace AxDrareRix
{
    public partial class AxipropsapiCtrl : System.Windows.Forms.AxHost
    {
        // The control's remaining events, kept in the delegate fields the Raise methods invoke.
        public event _IipropsapiCtrlEvents_OnErrorEventHandler OnError { add { onErrorHandlers += value; } remove { onErrorHandlers -= value; } }
        public event _IipropsapiCtrlEvents_OnDevStatusEventHandler OnDevStatus { add { onDevStatusHandlers += value; } remove { onDevStatusHandlers -= value; } }
        public event _IipropsapiCtrlEvents_OnRecStatusEventHandler OnRecStatus { add { onRecStatusHandlers += value; } remove { onRecStatusHandlers -= value; } }
        public event _IipropsapiCtrlEvents_OnPlayStatusEventHandler OnPlayStatus { add { onPlayStatusHandlers += value; } remove { onPlayStatusHandlers -= value; } }
        public event _IipropsapiCtrlEvents_OnOpStatusEventHandler OnOpStatus { add { onOpStatusHandlers += value; } remove { onOpStatusHandlers -= value; } }
        public event _IipropsapiCtrlEvents_OnAlmStatusEventHandler OnAlmStatus { add { onAlmStatusHandlers += value; } remove { onAlmStatusHandlers -= value; } }
        /// <summary>
        /// Takes the standard EventHandler, so its handlers get a sender and an EventArgs with no
        /// event-specific data, unlike the typed delegates of the other events.
        /// </summary>
        public event System.EventHandler OnImageRefresh { add { onImageRefreshHandlers += value; } remove { onImageRefreshHandlers -= value; } }
        public event _IipropsapiCtrlEvents_OnRecStatusCBEventHandler OnRecStatusCB { add { onRecStatusCBHandlers += value; } remove { onRecStatusCBHandlers -= value; } }
        public event _IipropsapiCtrlEvents_OnPlayStatusCBEventHandler OnPlayStatusCB { add { onPlayStatusCBHandlers += value; } remove { onPlayStatusCBHandlers -= value; } }
        public event _IipropsapiCtrlEvents_OnOpStatusCBEventHandler OnOpStatusCB { add { onOpStatusCBHandlers += value; } remove { onOpStatusCBHandlers -= value; } }
        public event _IipropsapiCtrlEvents_OnAlmStatusCBEventHandler OnAlmStatusCB { add { onAlmStatusCBHandlers += value; } remove { onAlmStatusCBHandlers -= value; } }
        /// <summary>
        /// Named MouseMoveEvent, so it sits beside the MouseMove event that AxHost inherits from
        /// Control instead of hiding it.
        /// </summary>
        public event _IipropsapiCtrlEvents_MouseMoveEventHandler MouseMoveEvent { add { mouseMoveEventHandlers += value; } remove { mouseMoveEventHandlers -= value; } }
    }
}
