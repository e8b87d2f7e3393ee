/*
 * Builds a single shared list of network adapters that have an IPv4 address and tracks which one
 * is selected along with its formatted MAC address. Initialize must run first, because Instance
 * only returns the object Initialize created. The constructor enumerates the interfaces and skips
 * loopback and any adapter without an IPv4 unicast address. It then picks the adapter whose MAC
 * matches the one ASDB returns from the registry, falls back to the first Ethernet adapter, and
 * otherwise selects nothing. Changing SelectedValue recomputes MacAddr, and only MacAddr raises
 * PropertyChanged.
 */
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class NetworkAdapterSettingManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the single instance; it stays null until Initialize runs.
        /// </summary>
        public static NetworkAdapterSettingManager _NetworkAdapterSettingManager = null;
        private static Object _syncRoot = new Object();
        private NetworkAdapterCustomItem _selectedValue;
        private String _macAddr;

        public NetworkAdapterCustomItem[] ItemsSource
        {
            get;
            private set;
        }

        public NetworkAdapterCustomItem SelectedValue
        {
            get { return _selectedValue; }
            set
            {
                _selectedValue = value;
                // Selecting an adapter derives MacAddr from its physical address, so listeners see
                // the change through MacAddr's notification, since this setter raises none of its
                // own.
                PhysicalAddress phyAddr =_selectedValue.nic.GetPhysicalAddress();
                MacAddr = createMacAddrFormat(phyAddr);
            }
        }

        public String MacAddr
        {
            get { return _macAddr; }
            set
            {
                _macAddr = value;
                NotifyPropertyChanged("MacAddr");
            }
        }
        
        private NetworkAdapterSettingManager()
        {
            List<NetworkInterface> networkInterfaceList = new List<NetworkInterface>();
            NetworkInterface[] nic = NetworkInterface.GetAllNetworkInterfaces();
            int selectedIndex = 0;
            List<String> listMac = new List<String>();
            List<NetworkAdapterCustomItem> listCustom = new List<NetworkAdapterCustomItem>();

            foreach (NetworkInterface adapter in nic)
            {
                //ループバックインターフェースを除外
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;

                // IP アドレスを持つインターフェースを検索する
                IPInterfaceProperties properties = adapter.GetIPProperties();
                UnicastIPAddressInformationCollection uniCast = properties.UnicastAddresses;

                int i;
                // If no address is IPv4, the loop finishes with i equal to uniCast.Count, which is
                // the condition the following check tests.
                for (i = 0; i < uniCast.Count; i++)
                {
                    if (uniCast[i].Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        // IPv4 アドレスを持つインターフェースを検出
                        break;
                    }
                }

                // listCustom and listMac are appended together here, so the same index in both
                // lists refers to the same adapter, which the selection code below relies on.
                if (i < uniCast.Count)
                {
                    NetworkAdapterCustomItem cItem = new NetworkAdapterCustomItem();
                    cItem.desc = adapter.Description;
                    cItem.nic = adapter;
                    listCustom.Add(cItem);
                    PhysicalAddress phyAddr = adapter.GetPhysicalAddress();// MACアドレスを取得
                    String tempMac = createMacAddrFormat(phyAddr);
                    listMac.Add(tempMac);
                }
            }

            //レジストリ情報からmacアドレスを検索し、一致したinterfaceインデックスを抽出
            selectedIndex = -1;
            // A registry MAC matches only on exact, case-sensitive equality with the uppercase
            // hyphenated form built by createMacAddrFormat; a null value skips matching entirely.
            String macAddrInReg = ASDBRemoteObjectManager.Instance.ASDB.GetMacAddrFromRegister();

            if (macAddrInReg != null)
            {
                int ix = 0;
                foreach (String mac in listMac)
                {
                    if (macAddrInReg.Equals(mac))
                    {
                        selectedIndex = ix;
                        break;
                    }

                    ix++;
                }
            }

            //レジストリ未登録・レジストリに登録されているmac群で一致するものが無かったら、最初のEthernetインターフェースを選択する
            if (selectedIndex == -1)
            {
                // The fallback takes the first Ethernet adapter in enumeration order; if there is
                // none, selectedIndex stays -1.
                for (int ix = 0; ix < listCustom.Count; ix++)
                {
                    if (listCustom[ix].nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        selectedIndex = ix;
                        break;
                    }
                }
            }
           
            ItemsSource = listCustom.ToArray();

            if (selectedIndex != -1)
            {
                // The backing field is assigned directly, bypassing the SelectedValue setter, and
                // MacAddr is taken from the parallel list instead of being recomputed.
                _selectedValue = listCustom[selectedIndex];
                MacAddr = listMac[selectedIndex];
            }
            else
            {
                _selectedValue = null;
                // With no adapter chosen, MacAddr is an empty string and SelectedValue is null.
                MacAddr = "";
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public static void Initialize()
        {
            // Double-checked locking: the outer check avoids taking the lock once the instance
            // exists, and the inner check stops two threads that both passed the outer check from
            // building two instances.
            if (_NetworkAdapterSettingManager == null)
            {
                lock (_syncRoot)
                {
                    if (_NetworkAdapterSettingManager == null)
                    {
                        _NetworkAdapterSettingManager = new NetworkAdapterSettingManager();
                    }
                }
            }
        }

        public static NetworkAdapterSettingManager Instance
        {
            get
            {
                // Returns null if Initialize has not been called.
                return _NetworkAdapterSettingManager;
            }
        }
        
        private String createMacAddrFormat(PhysicalAddress macAddr)
        {

            byte[] addrByte = macAddr.GetAddressBytes();
            // Addresses shorter than six bytes are joined in full, and an empty address gives "".
            // Otherwise only the first six bytes are used, so bytes 00 1A 2B 3C 4D 5E become
            // "00-1A-2B-3C-4D-5E".
            if (addrByte.Length < 6)
            {
                return String.Join("-", addrByte.Select(b => b.ToString("X2")).ToArray());
            }
            String rtnStr = addrByte[0].ToString("X2") + "-" + addrByte[1].ToString("X2") + "-" + addrByte[2].ToString("X2") + "-" +
                            addrByte[3].ToString("X2") + "-" + addrByte[4].ToString("X2") + "-" + addrByte[5].ToString("X2");

            return rtnStr;
        }
    }

    public class NetworkAdapterCustomItem
    {
        public NetworkInterface nic;
        public String desc;

        public override string ToString()
        {
            // Anywhere an item is shown through ToString, it appears as the adapter's description.
            return desc;
        }
    }
}
