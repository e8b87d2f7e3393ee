/*
 * Serves as a combo-box entry that keeps a device kind and model number in a DeviceInfoBasic and
 * shows that object's model name as its list text.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using SystemAdmin = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    // コンボリストに表示する項目
    internal class ComboDeviceModel
    {
        // 装置種類表示Accessor
        public SystemAdmin.eSaDeviceKinds DeviceType
        {
            // The enum is stored as its int value in DevType and cast back on read.
            get { return (SystemAdmin.eSaDeviceKinds)m_devInfo.DevType; }
            set { m_devInfo.DevType = (int)value; }
        }

        // 機種名表示Accessor
        public int ModelNo
        {
            get { return m_devInfo.ModelNo; }
            set { m_devInfo.ModelNo = value; }
        }

        // 装置情報
        private DeviceInfoBasic m_devInfo = new DeviceInfoBasic();

        // コンストラクタ
        public ComboDeviceModel(SystemAdmin.eSaDeviceKinds devType, int nModelNo)
        {
            DeviceType = devType;
            ModelNo = nModelNo;
        }

        // コンボリスト表示
        public override string ToString()
        {
            // This class sets only DevType and ModelNo, so ModelName is whatever DeviceInfoBasic
            // provides for them.
            string modelName = m_devInfo.ModelName;

            if (String.IsNullOrEmpty(modelName))
            {
                // A null or empty name is shown as the defBarBar word, so the combo entry is never
                // blank.
                modelName = CmnForm.GetWord((int)WordId.defBarBar);
            }

            return modelName;
        }

        // システム監理語ワードID
        protected enum WordId
        {
            Dummy = 0,
            
            defBarBar = 110000002,
        }
    }
}
