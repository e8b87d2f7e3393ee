/*
 * Process entry point. It reads licence key entries through LicenceKeyManage and collects the
 * OptionFunction values that are in effect. If there are any, it stores them in
 * ConstantManager.OptionList, then hands control to the service host for TimeLineServerService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Data.SqlClient;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace WindowsService1
{
    static class Program
    {

        /// <summary>
        /// サービスのメイン エントリ ポイントです。
        /// </summary>
        static void Main()
        {
            // ライセンスキー管理
            Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.Instance.GetRegistry();
            List<RegistKeyInfoOption> optionLst = Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.Instance.RegistKeyInfoOption;

            List<Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction> optionList = new List<Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction>();

            for (int i = 0; i < optionLst.Count; i++)
            {
                // Option-feature entries are always added. Expiration-term entries are added only
                // when CheckRegistKeyPeriod returns true and the start date has passed. Entries of
                // any other category are ignored.
                if (optionLst[i].Category == (int)Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.RegistKeyInfoCategory.OptionFeatures) // オプション機能
                {
                    optionList.Add((Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction)optionLst[i].Function);
                }
                else if (optionLst[i].Category == (int)Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.RegistKeyInfoCategory.UseExpirationTerm) // 使用期限限定
                {
                    int status = 0;
                    if (Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.Instance.CheckRegistKeyPeriod(optionLst[i].RegistrationDate, ref status))
                    {

                        // 使用開始をシステム時刻で判定する
                        if (DateTime.Now > Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.Instance.StartDate)
                        {
                            // オプション機能に反映
                            optionList.Add((Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction)optionLst[i].Function);
                        }
                    }
                }
            }

            // When no options qualify, ConstantManager.OptionList keeps its previous value instead
            // of being set to an empty list.
            if (0 != optionList.Count)
            {
                ConstantManager.OptionList = optionList;
            }

            // サービスの処理
            ServiceBase[] ServicesToRun = new ServiceBase[] 
			{ 
				new TimeLineServerService()
			};

            // Run blocks for as long as the service runs, so the option list is set before the
            // service starts.
            ServiceBase.Run(ServicesToRun);

        }
    }
}
