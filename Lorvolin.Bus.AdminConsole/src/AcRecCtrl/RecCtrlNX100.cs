/*
 * Fetches a device's setup file and converts it to text for viewing, returning a status code
 * instead of throwing. The file name comes from the device name, IP address and version in
 * getInfo, with the extension chosen by the inherited failover state. After the download, the file
 * is read back from rootSavePath under that name, and the conversion result is mapped to the
 * return value. Any exception is caught and turned into an error code.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Runtime.InteropServices;


using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    public class RecCtrlNX100 : RecCtrlNX300
    {
        public RecCtrlNX100()
        {
        }

        public override int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, String userName, String
                                             password, String rootSavePath, String modelName, ref String fileName, ref
                                             DeviceCtrl.StGetInfo getInfo, [MarshalAs(UnmanagedType.U1)]
                                             bool bHttps)
        {
            int nRet = -1;
            String strPath = null;

            BinaryConvert convert = null;

            String searchPath = null;
            String saveTempPath = null;
            Exception exp2 = null;
        

            try
            {
                // Credentials and ports are kept on the instance, not passed to the download call.
                this.m_strAdminUserName = userName;
                this.m_strAdminPassword = password;

                this.m_nFtpPortNo = ftpPortNo;
                this.m_nHttpPortNo = httpPortNo;

                // A zero failover state gives "name_IP_vVER.nsb"; any other value gives the same
                // name ending in ".bin".
                if( m_nFailOverState == 0 )
                {
                    strPath = String.Format("{0:s}_{1:s}_v{2:s}.nsb", getInfo.name, ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver );
                }
                else
                {
                    strPath = String.Format("{0:s}_{1:s}_v{2:s}.bin", getInfo.name, ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver );
                }

                nRet = DownloadSetupFile_Https( iPAddr, rootSavePath, strPath, bHttps );

                // Throwing a failed code lets the first catch return it unchanged and skips the
                // conversion.
                if (DeviceCtrl.IsSuccess(nRet) != true)
                {
                    throw new AdminConsoleException(nRet);
                }

                convert = new BinaryConvert();

                searchPath = Path.Combine(rootSavePath, strPath);
                saveTempPath = Path.Combine( rootSavePath, "ViewingData");

                // The output goes to a "ViewingData" folder beside the downloaded file.
                convert.BinaryConvertText( searchPath, saveTempPath, 9, -1 ); 

                nRet = DeviceCtrl.BinaryConvertResultChange(convert.ResultMessage);
            }
            catch (AdminConsoleException e)
            {
                Debug.WriteLine(e.ToString());
                nRet = e.ErrorCode;
            
            }
            catch (Exception e)
            {
                exp2 = e;
                Debug.WriteLine(exp2.ToString());
                // Any exception other than AdminConsoleException yields this fixed code.
                nRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }

            return nRet;
        }

    }
}
