/*
 * Checks whether a model number read from a device matches the model name chosen in the GUI. It
 * turns the name into a number with DeviceInfoBasic.ChangeModelNo and compares the two. Cameras
 * also accept any pair of numbers that both appear in the NT3xx list, while recorders need an
 * exact match.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDeviceManager
{
    /// <summary>カメラ・レコーダ・マルチ装置の親クラス。</summary>
    public class BaseDevice
    {
        //NT3xxカメラの型番
        protected int[] m_nNt3xxModels = new int[] { 12, 13, 14, 15, 16, 17, 18, 19, 20, 21 };


        #region パブリックメソッド

        /// <summary>NT3xxカメラかを判定する</summary>
        public bool IsCameraNT3xx(int nCamModelNo)
        {
            // Linear scan over the list, so any number not in it, including 0 or a negative value,
            // returns false.
            foreach (int nModelNo in m_nNt3xxModels)
            {//NT3xxカメラの型番リストから
                if (nCamModelNo == nModelNo)
                {//一致したら
                    return true;
                }
            }
            return false;
        }

        /// <summary>機種チェック(カメラ用)。
        ///          【合致しない場合】
        ///          ケース①：
        ///          GUIで指定した機種名からなる型番と取得した型番が合致せず、
        ///          どちらかがNT3xx系でない場合
        ///          →【戻り値】falseと返す
        ///          ケース②：
        ///          GUIで指定した機種名からなる型番と取得した型番がともにNT3xx系の場合
        ///          →【戻り値】trueと返す
        /// </summary>
        public bool IsCorrectCameraModel(int nModelNo, string strModelName)
        {
            int nChangedModelNo = DeviceInfoBasic.ChangeModelNo(SystemAdmin.eSaDeviceKinds.Camera, strModelName);
            if (nChangedModelNo != nModelNo)
            {//機種チェック(ケース①):GUIで指定した機種名からなる型番と大元から取得した型番が合致しない場合
                // Example: the device reports 12 and the name maps to 15, both in the NT3xx list,
                // so the result is true; if the name maps to 5, the result is false; a device
                // reporting 5 against a name mapping to 7 also gives false.
                if (IsCameraNT3xx(nModelNo))
                {//取得した型番がNT3xx系の場合(ケース②):
                    if (!IsCameraNT3xx(nChangedModelNo) || !IsCameraNT3xx(nModelNo))
                    {//GUIで指定した機種名からなる型番がNT3xx系でない場合
                        return false;
                    }
                }
                else
                {//取得した型番がNT3xx系で無かった場合
                    return false;
                }
            }
            return true;
        }

        /// <summary>機種チェック(レコーダ用)。</summary>
        public static bool IsCorrectRecorderModel(int nModelNo, string strModelName)
        {
            // Unlike the camera check, no model family counts as interchangeable here, so any
            // difference returns false.
            int nChangedModelNo = DeviceInfoBasic.ChangeModelNo(SystemAdmin.eSaDeviceKinds.Recorder, strModelName);
            if (nChangedModelNo != nModelNo)
            {//機種チェック(ケース①):GUIで指定した機種名からなる型番と大元から取得した型番が合致しない場合
                return false;
            }
            return true;
        }
        #endregion パブリックメソッド
    }
}
