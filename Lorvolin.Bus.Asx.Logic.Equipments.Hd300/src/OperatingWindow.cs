using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using SHDocVw;
using AxHDVIDEOLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    class OperatingWindow : IOperatingWindow, ICommand
    {
        private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";
        private Hd300Component _equipment;

        public OperatingWindow(IEquipment equipment)
        {
            // Throws InvalidCastException unless the equipment is an Hd300Component; later calls
            // read HostName and HttpPort from it.
            this._equipment = (Hd300Component)equipment;
        }

        /// <summary>
        /// Prepares the operating window: Internet Explorer opens the page itself, so nothing is
        /// registered and 2 (nothing changed) is returned.
        /// </summary>
        public int Prepare(int cameraID)
        {
            return 2;
        }

        /// <summary>
        /// Deletes what Prepare registered: nothing.
        /// </summary>
        public void Delete(int cameraID)
        {
        }

        /// <summary>
        /// Start Operatin Window. Use Internet Explorer. 0: started, -99: the browser could not be started.
        /// </summary>
        /// <param name="cameraID">Not implemet.</param>
        public int startOperatingWindow(int cameraID, int selectBrowser)
        {
            // Navigate2 takes every argument by ref as object, so unused options are passed as
            // null locals.
            object flags = null;
            object targetFrameName = null;
            object postData = null;
            object headers = null;

            string url = "http://" + _equipment.HostName;
            if (_equipment.HttpPort != 80)
                url += ":" + _equipment.HttpPort;         // add port number
            object urlObj = url;

            // Failures creating or driving the browser are logged and returned as -99, so the
            // caller never sees an exception.
            try
            {
                SHDocVw.InternetExplorer ieop = new SHDocVw.InternetExplorerClass();

                ieop.Visible = true;
                ieop.Navigate2(ref urlObj,
                                  ref flags, ref targetFrameName, ref postData, ref headers);
            }
            catch (Exception e)
            {
                APLog.Print("Equipments.Hd300", APLog.LogLevel.Information,
                    "startOperatingWindow() catch:" + e.ToString());
                return -99;
            }
            return 0;
        }
    }
}
