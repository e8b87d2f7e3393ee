/*
 * Builds, once per process, a set of model names whose quoridortype is 1 in CameraSettingManager's
 * camera model list. It then answers whether a model number, after its leading letters-and-hyphen
 * prefix is removed, begins with one of those names. The dictionary is used only for its keys, and
 * every value is null. Instance creates the singleton under a lock, and the constructor runs Load.
 * IsQuoridor is a separate inclusive range check on a resolution value.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// Quoridor機能制限対応カメラ管理クラス
    /// </summary>
    /// <remarks>Quoridor機能制限管理クラス</remarks>
    public class QuoridorRestrictionCameraManager
    {
        #region メソッド
        /// <summary>
        /// インスタンス
        /// </summary>
        private static QuoridorRestrictionCameraManager _quoridorRestrictionInstance;

        /// <summary>
        /// 同期用ロックオブジェクト
        /// </summary>
        private static object _syncRoot = new object();

        /// <summary>
        /// Quoridor機能制限対象カメラリスト
        /// </summary>
        private Dictionary<string, object> _quoridorRestrictionTable = new Dictionary<string, object>();

        /// <summary>
        /// インスタンス作成
        /// </summary>
        private QuoridorRestrictionCameraManager()
        {
            Load();
        }

        /// <summary>
        /// QuoridorRestrictionCameraManagerのインスタンスを取得する
        /// </summary>
        public static QuoridorRestrictionCameraManager Instance
        {
            get
            {
                // シングルトンパターン
                if (_quoridorRestrictionInstance == null)
                {
                    // The null check is repeated inside the lock so that two threads arriving
                    // together build only one instance and run Load once.
                    lock (_syncRoot)
                    {
                        if (_quoridorRestrictionInstance == null)
                        {
                            _quoridorRestrictionInstance = new QuoridorRestrictionCameraManager();
                        }
                    }
                }
                return _quoridorRestrictionInstance;
            }
        }


        /// <summary>
        /// Load
        /// </summary>
        public void Load()
        {
            // Load must run only once per instance: the table is never cleared, so a second call
            // re-adds the same names.
            foreach (var cameraModel in CameraSettingManager.Instance.GetAllCameraModel())
            {
                /* QuoridorType
                 * 00：対象外
                 * 01：Quoridor機能制限対象
                 * 02：モーション機能対象
                 * 10：古い機種
                  */
                if (cameraModel.quoridortype == 1) // Quoridor機能制限対象
                {
                    // Dictionary.Add throws on a repeated key, so names with quoridortype 1 must
                    // be unique across GetAllCameraModel, or construction fails.
                    _quoridorRestrictionTable.Add(cameraModel.name, null);
                }
            }
        }

        /// <summary>
        /// Quoridor機能制限対象カメラかを判定する
        /// </summary>
        /// <param name="modelName">型番</param>
        /// <returns>Quoridor機能制限対象カメラならばtrue、そうでない場合はfalse</returns>
        public bool IsQuoridorRestrictionCamera(string modelName)
        {
            // An empty name returns false without any matching; a null name passes this test, and
            // Regex.Replace then throws ArgumentNullException.
            if (modelName != string.Empty)
            {
                // 型番先頭のアルファベット+ハイフンを削除
                modelName = Regex.Replace(modelName, "^[a-zA-Z]+-", "");
                
                // Each stored name is used as a regex pattern anchored at the start. "XY-AB123" is
                // first stripped to "AB123", which a stored "AB12" then matches. A stored name
                // containing "." or "+" is read as a pattern, not as literal text.
                foreach (string row in _quoridorRestrictionTable.Keys)
                {
                    if (Regex.IsMatch(modelName, "^" + row))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 解像度がQuoridorが使用する解像度かを判定する
        /// </summary>
        /// <param name="resolution">解像度</param>
        /// <returns>Quoridorが使用していればtrue、そうでない場合はfalse</returns>
        public bool IsQuoridor(int resolution)
        {
            // Both ends are inclusive: 301 and 400 give true, while 300 and 401 give false.
            return (301 <= resolution &&
                    resolution <= 400);
        }
        #endregion
    }
}
