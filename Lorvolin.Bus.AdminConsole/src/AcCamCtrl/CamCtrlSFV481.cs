using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SFV481カメラのクラス
    /// </summary>
    /// <remarks></remarks>
    public class CamCtrlSFV481 : CamCtrlSFV631L
    {
        /// <summary>
        /// モデル番号を返します
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public override int ModelNo
        {
            get
            {
                // Only the model number differs from the parent class.
                return (int)SystemAdmin.ModelCamera.MC_SFV481;
            }
        }

        /// <summary>
        /// パラメータマージ機能制御コマンド(既にマージされている場合はマージフラグのみ1で書き込む)
        /// </summary>
        /// <param name="strSetData"></param>
        /// <param name="iCGIhttpMethodList"></param>
        /// <param name="strCGINameList"></param>
        /// <param name="strCGIParmList"></param>
        /// <param name="brebootList"></param>
        /// <param name="mergeFlg"></param>
        /// <returns></returns>
        protected override int Setdata3ParamMergeFlgToUpload(string strSetData, List<int> iCGIhttpMethodList, List<string> strCGINameList, List<string> strCGIParmList, List<bool> brebootList, long mergeFlg)
        {
            // The parent's merge flag behaviour is kept unchanged for this model.
            return base.Setdata3ParamMergeFlgToUpload(strSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);
        }
    }
}
