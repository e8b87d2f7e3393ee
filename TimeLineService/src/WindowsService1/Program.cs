/*
 * Entry point. It reads licence options from the registry, collects the option functions that are
 * enabled now, publishes them to ConstantManager.OptionList, then hands control to the service
 * host running TimeLineServerService.
 */
using System.Collections.Generic;
using System.ServiceProcess;
using Lorvolin.Bus.Asx.FW.Common;

namespace WindowsService1
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        static void Main()
        {
            LicenceKeyManage.Instance.GetRegistry();
            List<RegistKeyInfoOption> listRegist = LicenceKeyManage.Instance.RegistKeyInfoOption;
            List<LicenceKeyManage.OptionFunction> optionFunction = new List<LicenceKeyManage.OptionFunction>();
            // Permanent entries are always enabled. Demo entries are enabled only when
            // CheckRegistKeyPeriod accepts their registration date and the current time is past
            // StartDate. Any other category is ignored.
            for (int i = 0; i < listRegist.Count; i++)
            {
                //永久OP
                if (listRegist[i].Category == (int)LicenceKeyManage.Category.Permanent)
                {
                    optionFunction.Add((LicenceKeyManage.OptionFunction)listRegist[i].Function);
                }
                //レンタルOP
                else if (listRegist[i].Category == (int)LicenceKeyManage.Category.Demo)
                {
                    int days = 0;
                    if (LicenceKeyManage.Instance.CheckRegistKeyPeriod(listRegist[i].RegistrationDate, ref days))
                    {
                        //契約期間内の場合、機能有効
                        if (System.DateTime.Now > LicenceKeyManage.Instance.StartDate)
                        {
                            optionFunction.Add((LicenceKeyManage.OptionFunction)listRegist[i].Function);
                        }
                    }
                }
            }
            // Assigned only when at least one option qualified, so with none OptionList keeps its
            // previous value.
            if (optionFunction.Count != 0)
            {
                ConstantManager.OptionList = optionFunction;
            }

            ServiceBase[] ServicesToRun = new ServiceBase[] {new TimeLineServerService()};
            // ServiceBase.Run blocks until the service stops.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
