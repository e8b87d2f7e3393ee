/*
 * Declares the handler delegate types for the control's events, one for each argument-carrying
 * callback of the multicaster. Each delegate takes the object that raised the event and an
 * instance of the matching _IipropsapiCtrlEvents_*Event type. A handler therefore receives the
 * typed values that the multicaster copied from the callback.
 */
namespace AxDrareRix
{
    /// <summary>
    /// The second parameter must stay the same type the multicaster builds for OnError; changing it
    /// breaks every handler and event declared with this delegate.
    /// </summary>
    public delegate void _IipropsapiCtrlEvents_OnErrorEventHandler(object sender, _IipropsapiCtrlEvents_OnErrorEvent e);
    public delegate void _IipropsapiCtrlEvents_OnDevStatusEventHandler(object sender, _IipropsapiCtrlEvents_OnDevStatusEvent e);
    public delegate void _IipropsapiCtrlEvents_OnRecStatusEventHandler(object sender, _IipropsapiCtrlEvents_OnRecStatusEvent e);
    public delegate void _IipropsapiCtrlEvents_OnPlayStatusEventHandler(object sender, _IipropsapiCtrlEvents_OnPlayStatusEvent e);
    public delegate void _IipropsapiCtrlEvents_OnOpStatusEventHandler(object sender, _IipropsapiCtrlEvents_OnOpStatusEvent e);
    public delegate void _IipropsapiCtrlEvents_OnAlmStatusEventHandler(object sender, _IipropsapiCtrlEvents_OnAlmStatusEvent e);
    public delegate void _IipropsapiCtrlEvents_OnRecStatusCBEventHandler(object sender, _IipropsapiCtrlEvents_OnRecStatusCBEvent e);
    public delegate void _IipropsapiCtrlEvents_OnPlayStatusCBEventHandler(object sender, _IipropsapiCtrlEvents_OnPlayStatusCBEvent e);
    public delegate void _IipropsapiCtrlEvents_OnOpStatusCBEventHandler(object sender, _IipropsapiCtrlEvents_OnOpStatusCBEvent e);
    public delegate void _IipropsapiCtrlEvents_OnAlmStatusCBEventHandler(object sender, _IipropsapiCtrlEvents_OnAlmStatusCBEvent e);
    /// <summary>
    /// The four mouse delegates each have their own argument type, even though MouseMove,
    /// MouseDown, MouseUp and DblClick carry the same button, shift, x and y values, so a handler
    /// written for one cannot be attached to another.
    /// </summary>
    public delegate void _IipropsapiCtrlEvents_MouseMoveEventHandler(object sender, _IipropsapiCtrlEvents_MouseMoveEvent e);
    public delegate void _IipropsapiCtrlEvents_MouseDownEventHandler(object sender, _IipropsapiCtrlEvents_MouseDownEvent e);
    public delegate void _IipropsapiCtrlEvents_MouseUpEventHandler(object sender, _IipropsapiCtrlEvents_MouseUpEvent e);
    public delegate void _IipropsapiCtrlEvents_DblClickEventHandler(object sender, _IipropsapiCtrlEvents_DblClickEvent e);
    public delegate void _IipropsapiCtrlEvents_MouseWheelEventHandler(object sender, _IipropsapiCtrlEvents_MouseWheelEvent e);
    public delegate void _IipropsapiCtrlEvents_OnFtpStatusCBEventHandler(object sender, _IipropsapiCtrlEvents_OnFtpStatusCBEvent e);
    /// <summary>
    /// The list holds 22 delegates; OnImageRefresh, OnSearchCB and OnSearchExCB, which the
    /// multicaster raises with plain EventArgs, have none here.
    /// </summary>
    public delegate void _IipropsapiCtrlEvents_OnRecordStatusEventHandler(object sender, _IipropsapiCtrlEvents_OnRecordStatusEvent e);
    public delegate void _IipropsapiCtrlEvents_OnSaveFileEventHandler(object sender, _IipropsapiCtrlEvents_OnSaveFileEvent e);
    public delegate void _IipropsapiCtrlEvents_OnConvertFileEventHandler(object sender, _IipropsapiCtrlEvents_OnConvertFileEvent e);
    public delegate void _IipropsapiCtrlEvents_OnDetectAlterationEventHandler(object sender, _IipropsapiCtrlEvents_OnDetectAlterationEvent e);
    public delegate void _IipropsapiCtrlEvents_OnRecStreamStatusEventHandler(object sender, _IipropsapiCtrlEvents_OnRecStreamStatusEvent e);
    public delegate void _IipropsapiCtrlEvents_OnMP4DownloadStatusEventHandler(object sender, _IipropsapiCtrlEvents_OnMP4DownloadStatusEvent e);
}
