/*
 * Defines the module identifiers and, for each module, the base of the integer band its return
 * codes come from. Two enums hold the same bases, one for the error class and one for the detail
 * code, while ModuleTypes numbers the same modules 0 to 8.
 */
using System;

//[COMMON SPECIFICATIONS]
// PDFの検索(1)_添付資料_040712.pdf
// 5-1)　エラー処理
//        --------------+------------------------------------+-------------
//        モジュール名   開始番号  終了番号     取り得る値の範囲
//        AcProtocol         0000      2999         0000～2999
//        AcFileIO           3000      5000         3000～4999
//        AcRecCamCtrl       5000      5999         5000～5999
//        ……


namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    #region <<<<<<<<<< Module Type Constant >>>>>>>>>>
    /// <summary>
    /// モジュールの種類を表す列挙型
    /// </summary>
    public enum ModuleTypes
    {
        /// <summary>
        /// Values count up from 0 in declaration order, so Max equals 9, the number of members
        /// before it.
        /// </summary>
        AcProtocol = 0,
        AcFileIO,
        AcRecCamCtrl,
        AcDocument,
        AcCommon,
        AcDeviceManager,
        AcForms,
        AcSettingCtrl,
        AcApplicationCtrl,

        Max
    }
    #endregion

    //////////////////////////////////////////////////////
    // Dll内部リターンコード Class Range定義
    #region <<<<<<<<<< Error Information Constant >>>>>>>>>>
    /// <summary>
    /// リターンコードのエラークラスの値を基本的に取る範囲
    /// であるが、Protocolモジュールは除く（IFとぶつかるため)
    /// </summary>
    public enum eRetValErrClassRange
    {
        /// <summary>
        /// These bases share names with ModuleTypes but not values, and they are not in ascending
        /// order, so convert between the two by name rather than by arithmetic.
        /// </summary>
        AcProtocol                  = 0,     //     0-2,999
        AcFileIO                    = 3000,  //  3,000-4,999
        AcRecCamCtrl                = 5000,  //  5,000-5,999
        AcDocument                  = 19000, // 19,000-19,999
        AcCommon                    = 13000, // 13,000-13,999
        AcDeviceManager             = 16000, // 16,000-16,999
        AcForms                     = 18000, // 18,000-18,999
        AcSettingCtrl               = 25000, // 25,000-25,999
        AcApplicationCtrl           = 28000, // 28,000-28,999
        SystemAdmin                 = 30000, // 30,000-

        /// <summary>
        /// Max is one past the SystemAdmin base, so it does not bound the open-ended SystemAdmin
        /// band.
        /// </summary>
        Max             = 30001
    }

    /// <summary>
    /// リターンコードの詳細コードの値を取る範囲
    /// Class Rangeを使わないのは、オーバーライドするクラスごとに
    /// この範囲を持つため
    /// </summary>
    public enum eRetValErrDetailRange
    {
        /// <summary>
        /// Every value equals its eRetValErrClassRange counterpart, so changing one band means
        /// changing both enums.
        /// </summary>
        AcProtocol                  = 0,
        AcFileIO                    = 3000,
        AcRecCamCtrl                = 5000,
        AcDocument                  = 19000,
        AcCommon                    = 13000,
        AcDeviceManager             = 16000,
        AcForms                     = 18000,
        AcSettingCtrl               = 25000,
        AcApplicationCtrl           = 28000,
        SystemAdmin                 = 30000,

        Max             = 30001

    }
    #endregion
}
