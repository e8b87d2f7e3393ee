/*
 * Reads integer settings whose constant names share one prefix, through one shared instance that
 * wraps ConstantManager.
 */
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 同時アクセスライセンスの設定値（aplxml\constants.xml の "ConcurrentAccessLicense_" で始まる定数）
    /// </summary>
    public class ConcurrentAccessLicenseManager
    {
        private const string KEY_PREFIX = "ConcurrentAccessLicense_";

        /// <summary>
        /// Created once, when the class is first used. It holds no other state.
        /// </summary>
        private static readonly ConcurrentAccessLicenseManager _instance = new ConcurrentAccessLicenseManager();

        public static ConcurrentAccessLicenseManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 設定値を取得する（例: "RetryCount" はライセンスチェックCGIの再送回数）
        /// </summary>
        public int GetValue(string name)
        {
            // Example: GetValue("RetryCount") asks ConstantManager.GetAsInt for
            // "ConcurrentAccessLicense_RetryCount".
            return ConstantManager.Instance.GetAsInt(KEY_PREFIX + name);
        }
    }
}
