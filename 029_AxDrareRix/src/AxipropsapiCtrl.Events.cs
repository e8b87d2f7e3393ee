namespace AxDrareRix
{
    public partial class AxipropsapiCtrl : System.Windows.Forms.AxHost
    {
        // The control's remaining events, kept in the delegate fields the Raise methods invoke.
        public event _IipropsapiCtrlEvents_OnErrorEventHandler OnError { add { a += value; } remove { a -= value; } }
        public event _IipropsapiCtrlEvents_OnDevStatusEventHandler OnDevStatus { add { b += value; } remove { b -= value; } }
        public event _IipropsapiCtrlEvents_OnRecStatusEventHandler OnRecStatus { add { c += value; } remove { c -= value; } }
        public event _IipropsapiCtrlEvents_OnPlayStatusEventHandler OnPlayStatus { add { d += value; } remove { d -= value; } }
        public event _IipropsapiCtrlEvents_OnOpStatusEventHandler OnOpStatus { add { f += value; } remove { f -= value; } }
        public event _IipropsapiCtrlEvents_OnAlmStatusEventHandler OnAlmStatus { add { g += value; } remove { g -= value; } }
        public event System.EventHandler OnImageRefresh { add { h += value; } remove { h -= value; } }
        public event _IipropsapiCtrlEvents_OnRecStatusCBEventHandler OnRecStatusCB { add { i += value; } remove { i -= value; } }
        public event _IipropsapiCtrlEvents_OnPlayStatusCBEventHandler OnPlayStatusCB { add { j += value; } remove { j -= value; } }
        public event _IipropsapiCtrlEvents_OnOpStatusCBEventHandler OnOpStatusCB { add { k += value; } remove { k -= value; } }
        public event _IipropsapiCtrlEvents_OnAlmStatusCBEventHandler OnAlmStatusCB { add { l += value; } remove { l -= value; } }
        public event _IipropsapiCtrlEvents_MouseMoveEventHandler MouseMoveEvent { add { m += value; } remove { m -= value; } }
    }
}
