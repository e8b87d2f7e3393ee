/*
 * Declares three event-handler delegate types for main-application equipment notifications. Two
 * take MainApEquipmentEventArgs and one takes MainApEquipmentAuxEventArgs, each alongside a
 * sender.
 */
using System.Runtime.InteropServices.ComTypes;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    #region イベント
        public delegate void MainApEquipmentResetIconHandler(object sender, MainApEquipmentEventArgs e);
        public delegate void MainApEquipmentAuxEventHandler(object sender, MainApEquipmentAuxEventArgs e);
        public delegate void MainApEquipmentEventHandler(object sender, MainApEquipmentEventArgs e);
    #endregion
}
