/*
 * Brings two Windows services to the Running state one after the other: AutoDeleter first, then
 * LorvolinAlarmReceiver, with their names taken from ServiceName(). It only starts services and
 * never stops one, so a service that is already running is left alone. The result is true on
 * failure, which means a timeout or an exception.
 */
using System;
using System.ServiceProcess;
using System.Threading;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public static class RestartService
    {
        /// <summary>
        /// WindowsServiceの再起動。
        /// </summary>
        /// <returns>異常:true</returns>
        public static bool restart()
        {
            try
            {
                ServiceController serviceController = new ServiceController(ASMServiceType.AutoDeleter.ServiceName());
                // Start is called only when the service is neither Running nor StartPending.
                // Calling Start on a service in either of those states would throw
                // InvalidOperationException.
                if (serviceController.Status != ServiceControllerStatus.Running && serviceController.Status != ServiceControllerStatus.StartPending)
                {
                    serviceController.Start();
                }

                int cnt = 0;
                bool errflg = false;
                // ServiceController caches Status, so Refresh is needed on each pass. At 1000
                // polls of 10 ms each, the wait lasts at least about 10 seconds before errflg is
                // set.
                while (serviceController.Status != ServiceControllerStatus.Running)
                {
                    Thread.Sleep(10);
                    serviceController.Refresh();
                    cnt++;
                    if (cnt == 1000)
                    {
                        errflg = true;
                        break;
                    }
                }

                // The second service is tried only if the first reached Running. A timeout on the
                // first leaves the second untouched.
                if (!errflg)
                {
                    ServiceController serviceController2 = new ServiceController(ASMServiceType.LorvolinAlarmReceiver.ServiceName());
                    if (serviceController2.Status != ServiceControllerStatus.Running && serviceController2.Status != ServiceControllerStatus.StartPending)
                    {
                        serviceController2.Start();
                    }

                    cnt = 0;
                    while (serviceController2.Status != ServiceControllerStatus.Running)
                    {
                        Thread.Sleep(10);
                        serviceController2.Refresh();
                        cnt++;
                        if (cnt == 1000)
                        {
                            errflg = true;
                            break;
                        }
                    }

                }
                
                return errflg;
            }
            catch (Exception)
            {
                // Any exception, such as a service that is not installed, is also reported as
                // failure.
                return true;
            }
         }
      }
}
