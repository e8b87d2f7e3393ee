/*
 * Holds a device's secure-connection settings: a connection flag, an HTTPS port, total and set
 * license counts, and two lists of integer status values. The full constructor checks every
 * argument and throws before it stores any field. The parameterless constructor leaves each number
 * at -1 and each list empty. Properties read and write the fields directly with no checks.
 * SecConnectionBool derives a flag from SecConnection.
 */
using System;
using System.Collections.Generic;

namespace DataModel.DeviceEditorDataModel
{
    public class SecureInfoData
    {
        /// <summary>
        /// -1 marks a number that has not been set; the full constructor always replaces it.
        /// </summary>
        private int _secConnection = -1;
        private int _secHttpsPort = -1;
        private int _totalLicenses = -1;
        private int _settedLicenses = -1;
        private List<int> _httpsStatusList = new List<int>();
        private List<int> _encStatusList = new List<int>();

        public SecureInfoData(int secConnection, int secHttpsPort, int totalLicenses, int settedLicenses, List<int> httpsStatusList, List<int> encStatusList)
        {
            // Zero passes; only negative values throw, so this constructor never stores -1.
            if (secConnection < 0)
            {
                throw new ArgumentNullException("secConnection");
            }
            if (secHttpsPort < 0)
            {
                throw new ArgumentNullException("secHttpsPort");
            }
            if (totalLicenses < 0)
            {
                throw new ArgumentNullException("totalLicenses");
            }
            if (settedLicenses < 0)
            {
                throw new ArgumentNullException("settedLicenses");
            }
            if (httpsStatusList == null)
            {
                throw new ArgumentNullException("httpsStatusList");
            }
            if (encStatusList == null)
            {
                throw new ArgumentNullException("encStatusList");
            }

            this._secConnection = secConnection;
            this._secHttpsPort = secHttpsPort;
            this._totalLicenses = totalLicenses;
            this._settedLicenses = settedLicenses;
            // The caller's list objects are stored, not copied, so later changes to them show
            // through the list properties.
            this._httpsStatusList = httpsStatusList;
            this._encStatusList = encStatusList;
        }

        public SecureInfoData() { }

        public Int32 SecConnection
        {
            get { return this._secConnection; }
            set { this._secConnection = value; }
        }

        public bool SecConnectionBool
        {
            get
            {
                // Only exactly 1 gives true; 0, 2 or the -1 default all give false.
                if (this._secConnection == 1)
                {
                    return true;
                }

                return false;
            }
        }

        public Int32 SecHttpsPort
        {
            get { return this._secHttpsPort; }
            set { this._secHttpsPort = value; }
        }

        public Int32 TotalLicenses
        {
            get { return this._totalLicenses; }
            set { this._totalLicenses = value; }
        }

        public Int32 SettedLicenses
        {
            get { return this._settedLicenses; }
            set { this._settedLicenses = value; }
        }

        public List<Int32> HttpsStatusList
        {
            get { return this._httpsStatusList; }
            set { this._httpsStatusList = value; }
        }

        public List<Int32> EncStatusList
        {
            get { return this._encStatusList; }
            set { this._encStatusList = value; }
        }
    }
}
