/*
 * Holds the right and left eye coordinates for one face image, plus two status flags.
 * DynamicToPosion fills the coordinates from the right_x, right_y, left_x and left_y string
 * members of a dynamic object, and sets both flags true only when all four values are present.
 * Clear resets every field to false or 0. Copy duplicates another instance field by field.
 */
using System;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    public class RegEye
    {
        /// <summary>
        /// 登録対象目の元位置情報保持ステータス
        /// </summary>
        public bool bEyeRegist { get; set; }

        /// <summary>
        /// 登録対象目の画像データ保持ステータス
        /// </summary>
        public bool bRegistered { get; set; }

        #region    目位置

        /// <summary>
        /// 右目X
        /// </summary>
        public int rightX { get; set; }

        /// <summary>
        /// 右目Y
        /// </summary>
        public int rightY { get; set; }

        /// <summary>
        /// 左目X
        /// </summary>
        public int leftX { get; set; }

        /// <summary>
        /// 左目Y
        /// </summary>
        public int leftY { get; set; }
        #endregion
        /// <summary>
        /// Only the flags are set here, because the int coordinates already start at 0.
        /// </summary>
        public RegEye()
        {
            bEyeRegist = false;
            bRegistered = false;
        }

        public void Clear()
        {
            bEyeRegist = false;
            bRegistered = false;
            rightX = 0;
            rightY = 0;
            leftX = 0;
            leftY = 0;
        }

        /// <summary>
        /// src is read directly, so a null src throws NullReferenceException.
        /// </summary>
        public void Copy(RegEye src)
        {
            bEyeRegist = src.bEyeRegist;
            bRegistered = src.bRegistered;
            rightX = src.rightX;
            rightY = src.rightY;
            leftX = src.leftX;
            leftY = src.leftY;
        }

        /// <summary>
        /// Starts by assuming success, and any null or empty coordinate then clears bRegistered.
        /// Example: with right_x "120", right_y "", left_x "200" and left_y "95", the result is
        /// rightX 120, rightY 0, leftX 200, leftY 95, and both flags false.
        /// </summary>
        public void DynamicToPosion(dynamic dy)
        {
            //ここに入った時点で登録済みを設定
            bRegistered = true;

            string s = (string)dy.right_x;
            if (string.IsNullOrEmpty(s))
            {
                this.rightX = 0;
                this.bRegistered = false;
            }
            else
            {
                // Int32.Parse throws FormatException on non-numeric text, and any coordinates
                // assigned before that keep their new values.
                this.rightX = Int32.Parse(s);
            }
            s = (string)dy.right_y;
            if (string.IsNullOrEmpty(s))
            {
                this.rightY = 0;
                this.bRegistered = false;
            }
            else
            {
                this.rightY = Int32.Parse(s);
            }

            s = (string)dy.left_x;
            if (string.IsNullOrEmpty(s))
            {
                this.leftX = 0;
                this.bRegistered = false;
            }
            else
            {
                this.leftX = Int32.Parse(s);
            }
            s = (string)dy.left_y;
            if (string.IsNullOrEmpty(s))
            {
                this.leftY = 0;
                this.bRegistered = false;
            }
            else
            {
                this.leftY = Int32.Parse(s);
            }
            //目の位置情報がすべて揃っている場合のみ登録済みとする
            bEyeRegist = bRegistered;
        }
    }
}
