/*
 * Carries the date format, time/time-zone format, language number and culture name as separate
 * settable values. Nothing validates or links them, so a caller that changes Language must set
 * Culture itself, and values never set read back as 0 or null.
 */
using System;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>
    /// CALRIVEX/ASM200システムデータクラス
    /// </summary>
    public class ASM970SystemData
    {
        #region 変数定義

        /// <summary>日付形式</summary>
        private Int32 _DayFormat;
        /// <summary>時間・タイムゾーン形式</summary>
        private Int32 _TimeFormat;
        /// <summary>言語</summary>
        private Int32 _Language;

        #endregion

        #region プロパティ定義

        /// <summary>
        /// 日付形式の取得・設定
        /// </summary>
        public Int32 DayFormat
        {
            // Each accessor stores and returns any Int32 as given, including codes outside the
            // ranges other code expects.
            get { return _DayFormat; }
            set { _DayFormat = value; }
        }

        /// <summary>
        /// 時間・タイムゾーン形式の取得・設定
        /// </summary>
        public Int32 TimeFormat
        {
            get { return _TimeFormat; }
            set { _TimeFormat = value; }
        }

        /// <summary>
        /// 言語の取得・設定
        /// </summary>
        public Int32 Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        /// <summary>
        /// ローカライズカルチャの取得・設定
        /// </summary>
        public string Culture { get; set; }

        #endregion

    }
}
