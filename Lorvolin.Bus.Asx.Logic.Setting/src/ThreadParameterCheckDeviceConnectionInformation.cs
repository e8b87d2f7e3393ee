/*
 * Bundles everything one device-connection check needs (a semaphore, the equipment data model,
 * HTTP proxy host and port, retry count and wait time, and an average percentage) into a single
 * object that can be passed as one value.
 */
using System.Threading;

using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    internal class ThreadParameterCheckDeviceConnectionInformation
    {
        /// <summary>
        /// These defaults of null, empty string and zero last only until the constructor overwrites
        /// every field; all stay public and writable afterwards.
        /// </summary>
        public EquipmentSettingDataModel _dataModel = null;
        public string _httpProxyHostName = string.Empty;
        public Semaphore _semaphoreCheckDeviceConnection = null;
        public int _httpProxyPort = 0;
        public int _httpRetryCount = 0;
        public int _httpRetryWaitTime = 0;
        public int _averagePercentage = 0;

        /// <summary>
        /// Copies each argument straight into its field with no null or range checks.
        /// </summary>
        public ThreadParameterCheckDeviceConnectionInformation(Semaphore semaphoreCheckDeviceConnection, EquipmentSettingDataModel dataModel, string httpProxyHostName, int httpProxyPort,
            int httpRetryCount, int httpRetryWaitTime, int averagePercentage)
        {
            this._dataModel = dataModel;
            this._semaphoreCheckDeviceConnection = semaphoreCheckDeviceConnection;
            this._httpProxyHostName = httpProxyHostName;
            this._httpProxyPort = httpProxyPort;
            this._httpRetryCount = httpRetryCount;
            this._httpRetryWaitTime = httpRetryWaitTime;
            this._averagePercentage = averagePercentage;
        }
    }
}
