/*
 * Parses and holds a recorder's time-zone and summer-time settings. The string constructors turn a
 * zone index into minutes through a fixed table, using a second table for the Venezuela zone type,
 * and map the summer-time state through CatalogInfoHelper. Each On/Off switch entry of year,
 * month, day, hour and minute strings becomes a DateTime or null, and per-channel zone strings are
 * converted with the same table, with empty entries left at 0. A parameterless constructor gives a
 * default item, and the (int, string) constructor stores a ready-made offset and area name.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 特権タイムゾーン区分定義
    /// </summary>
    public enum TimeZoneType
    {
        /// <summary>
        /// 通常
        /// </summary>
        Normal,
        /// <summary>
        /// ベネズエラ
        /// </summary>
        Venezuela,
        // Other spelling used by the NV200 answer analyser (033): the usual zone.
        Summer = Normal,
    }

    /// <summary>
    /// サマータイム情報通知
    /// </summary>
    public class SummerInfoItem
    {
        #region メンバ
        /// <summary>
        /// Minutes of offset as produced by the lookup tables, so both a zone at offset 0 and a
        /// default item read 0.
        /// </summary>
        private int _timeZone;
        /// <summary>
        /// Only the (int, string) constructor sets the area; every other constructor leaves it
        /// empty.
        /// </summary>
        private string _timeZoneArea = "";

        private SummertimeType _summertimeType;
        /// <summary>
        /// Array lengths come from CatalogInfoHelper constants, and the constructors read the input
        /// arrays up to those same limits, so shorter inputs throw IndexOutOfRangeException.
        /// </summary>
        private DateTime?[] _summertimeOnDateTimes = new DateTime?[CatalogInfoHelper.MaxSummertimeNumber];
        private DateTime?[] _summertimeOffDateTimes = new DateTime?[CatalogInfoHelper.MaxSummertimeNumber];
        private int[] _cameraTimeZones = new int[CatalogInfoHelper.MaxChannels];
        #endregion

        #region プロパティ
        /// <summary>
        /// タイムゾーンオフセット値を取得する。
        /// </summary>
        public int TimeZone
        {
            get { return this._timeZone; }
        }
        /// <summary>
        /// タイムゾーンエリアを取得する。
        /// </summary>
        public string TimeZoneArea
        {
            get { return this._timeZoneArea; }
        }
        /// <summary>
        /// サマータイム状態を取得する。
        /// </summary>
        public SummertimeType SummertimeType
        {
            get { return this._summertimeType; }
        }
        /// <summary>
        /// サマータイム切り替え時刻（On）を取得する。
        /// </summary>
        /// <returns></returns>
        public DateTime?[] GetSummertimeOnDateTimes()
        {
            // Returns the internal array itself, so a caller that writes to it changes this item;
            // the other two getters do the same.
            return this._summertimeOnDateTimes;
        }
        /// <summary>
        /// サマータイム切り替え時刻（Off）を取得する。
        /// </summary>
        /// <returns></returns>
        public DateTime?[] GetSummertimeOffDateTimes()
        {
            return this._summertimeOffDateTimes;
        }
        /// <summary>
        /// タイムゾーン（カメラ/Ch）を取得する。
        /// </summary>
        /// <returns></returns>
        public int[] GetCameraTimeZones()
        {
            return this._cameraTimeZones;
        }
        #endregion

        #region コンストラクタ

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="timeZone">タイムゾーンオフセット値</param>
        /// <param name="summertime">サマータイム状態</param>
        /// <param name="summertimeOnData">サマータイム切り替え時刻（On）</param>
        /// <param name="summertimeOffData">サマータイム切り替え時刻（Off）</param>
        /// <param name="cameraTimeZone">タイムゾーン（カメラ/Ch）</param>
        public SummerInfoItem(string timeZone, string summertime, string[][] summertimeOnData, string[][] summertimeOffData, string[] cameraTimeZone)
        {
            //タイムゾーンオフセット値
            this._timeZone = ToTimeZone(timeZone);
            //サマータイム状態
            this._summertimeType = CatalogInfoHelper.ToSummertimeType(summertime);
            //サマータイム切り替え時刻（On/Off）
            for (int i = 0; i < CatalogInfoHelper.MaxSummertimeNumber; i++)
            {
                // A null switch entry throws NullReferenceException inside ToDateTime, while an
                // entry with an empty element or an unparsable or impossible date becomes null.
                this._summertimeOnDateTimes[i] = ToDateTime(summertimeOnData[i]);
                this._summertimeOffDateTimes[i] = ToDateTime(summertimeOffData[i]);
            }
            //タイムゾーン（カメラ/Ch）
            for (int i = 0; i < CatalogInfoHelper.MaxChannels; i++)
            {
                // Empty channel entries are skipped and keep 0, which equals the table value at
                // index 13, so an unset channel reads the same as a channel at offset 0.
                if (!string.IsNullOrEmpty(cameraTimeZone[i]))
                {
                    // A non-numeric or too-large index throws ArgumentException out of the
                    // constructor, so no item is created.
                    this._cameraTimeZones[i] = ToTimeZone(cameraTimeZone[i]);
                }
            }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="timeZone">タイムゾーンオフセット値</param>
        /// <param name="summertime">サマータイム状態</param>
        /// <param name="summertimeOnData">サマータイム切り替え時刻（On）</param>
        /// <param name="summertimeOffData">サマータイム切り替え時刻（Off）</param>
        /// <param name="cameraTimeZone">タイムゾーン（カメラ/Ch）</param>
        /// <param name="timeZoneType">特権タイムゾーン区分</param>
        public SummerInfoItem(string timeZone, string summertime, string[][] summertimeOnData, string[][] summertimeOffData, string[] cameraTimeZone, TimeZoneType timeZoneType)
        {
            //タイムゾーンオフセット値
            if (timeZoneType == TimeZoneType.Venezuela)
            {
                // ベネズエラ
                this._timeZone = ToTimeZone430(timeZone);
            }
            else
            {
                // 特権以外
                this._timeZone = ToTimeZone(timeZone);
            }
            //サマータイム状態
            this._summertimeType = CatalogInfoHelper.ToSummertimeType(summertime);
            //サマータイム切り替え時刻（On/Off）
            for (int i = 0; i < CatalogInfoHelper.MaxSummertimeNumber; i++)
            {
                this._summertimeOnDateTimes[i] = ToDateTime(summertimeOnData[i]);
                this._summertimeOffDateTimes[i] = ToDateTime(summertimeOffData[i]);
            }
            //タイムゾーン（カメラ/Ch）
            for (int i = 0; i < CatalogInfoHelper.MaxChannels; i++)
            {
                if (!string.IsNullOrEmpty(cameraTimeZone[i]))
                {
                    // The zone type is checked again for each channel, so the Venezuela table
                    // applies to every channel offset as well as to the recorder offset.
                    if (timeZoneType == TimeZoneType.Venezuela)
                    {
                        // ベネズエラ
                        this._cameraTimeZones[i] = ToTimeZone430(cameraTimeZone[i]);
                    }
                    else
                    {
                        // 特権以外
                        this._cameraTimeZones[i] = ToTimeZone(cameraTimeZone[i]);
                    }
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SummerInfoItem()
        {
            //タイムゾーンオフセット値
            this._timeZone = 0;
            //サマータイム状態
            this._summertimeType = SummertimeType.Out;
            //サマータイム切り替え時刻（On/Off）
            for (int i = 0; i < CatalogInfoHelper.MaxSummertimeNumber; i++)
            {
                // Writes the same nulls and zeros the array initializers already left there; the
                // summer-time state is set to Out.
                this._summertimeOnDateTimes[i] = null;
                this._summertimeOffDateTimes[i] = null;
            }
            //タイムゾーン（カメラ/Ch）
            for (int i = 0; i < CatalogInfoHelper.MaxChannels; i++)
            {
                this._cameraTimeZones[i] = 0;
            }
        }
    #endregion
        #endregion

        
        #region メソッド
        /// <summary>
        /// バイトコード（yymmdd, mm, hh）から日時（nullは0表記）へ変換する。
        /// </summary>
        /// <param name="summers">配列</param>
        /// <returns>日時（nullは0表記）</returns>
        private static DateTime? ToDateTime(string[] summers) {
            //2000/1/1 00:00固定の日時を表示する場合は、nullなので戻り値を返さない
            for (int k = 0; k < summers.Length; k++)
            {
                // Any null or empty element makes the whole switch time null; this check runs
                // before parsing, so a partly filled entry never becomes a date.
                if (string.IsNullOrEmpty(summers[k]))
                {
                    return null;
                }
            }
            int year, month, day, hour, minute;
            // The five elements are read in a fixed order: year, month, day, hour and minute.
            // TryParse with default settings allows a leading sign and surrounding white space.
            if (Int32.TryParse(summers[0], out year) && Int32.TryParse(summers[1], out month) &&
                Int32.TryParse(summers[2], out day) && Int32.TryParse(summers[3], out hour) &&
                Int32.TryParse(summers[4], out minute))
            {
                // Values out of range, such as month 13, give null.
                try
                {
                    // The year element is added to 2000 and seconds are always 0; invalid
                    // combinations such as hour 24 or day 31 in a 30-day month go to the catch
                    // below.
                    return new DateTime(2000 + year, month, day, hour, minute, 0);
                }
                catch (ArgumentOutOfRangeException)
                {
                    return null;
                }
            }
            //取得できない日時が存在（日付が不正etc）する場合はnull
            return null;
        }

        /// <summary>
        /// GM時差（HH:mm）を分に直す
        /// </summary>
        /// <param name="timeZone">バイトコード「符号（-以外と-の2バイト）/HHmm」</param>
        /// <returns>分に直す</returns>
        private static int ToTimeZone(string timeZone)
        {
            int result;
            //サーバ設定画面していたので、プルダウン表記に変更する。
            var list = new int[]{-12*60, -11*60, -10*60, -9*60, -8*60, -7*60, -6*60, -5*60, -4*60, -3*60-30, -3*60, -2*60, -1*60, 
                                 0, 1*60, 2*60, 3*60, 3*60+30, 4*60, 4*60+30, 5*60, 5*60+30, 5*60+45, 6*60, 6*60+30, 7*60,
                                 8*60, 9*60, 9*60+30, 10*60, 11*60, 12*60, 13*60};
            // The string is an index into the table, not an offset: index 0 gives -720 minutes,
            // index 13 gives 0 and index 17 gives 210. A negative index passes the length check,
            // and the array access then throws IndexOutOfRangeException.
            if (Int32.TryParse(timeZone, out result) && result < list.Length)
            {
                return list[result];
            }
            // Non-numeric text, null, or an index at or past the table length ends here.
            throw new ArgumentException("カメラタイムゾーン:" + timeZone + "不正");
        }

        /// <summary>
        /// ベネズエラ用 GM時差（HH:mm）を分に直す
        /// </summary>
        /// <param name="timeZone">バイトコード「符号（-以外と-の2バイト）/HHmm」</param>
        /// <returns>分に直す</returns>
        private static int ToTimeZone430(string timeZone)
        {
            int result;
            //ベネズエラ用リストにする
            var list430 = new int[]{-12 * 60, -11 * 60, -10 * 60, -9 * 60, -8 * 60, -7 * 60, -6 * 60, -5 * 60, -4 * 60 - 30, -4 * 60, -3 * 60 - 30, -3 * 60, -2 * 60, -1 * 60,
                                 0, 1 * 60,  2 * 60,  3 * 60, 3 * 60 + 30, 4 * 60, 4 * 60 + 30, 5 * 60, 5 * 60 + 30, 5 * 60 + 45, 6 * 60, 6 * 60 + 30, 7 * 60,
                                 8 * 60, 9 * 60, 9 * 60 + 30, 10 * 60, 11 * 60, 12 * 60, 13 * 60};
            // Same scheme with a 34-entry table that inserts -270 at index 8, so every entry from
            // index 8 on is shifted by one. For example, index 8 gives -270 here but -240 in
            // ToTimeZone, and 0 sits at index 14 instead of 13.
            if (Int32.TryParse(timeZone, out result) && result < list430.Length)
            {
                return list430[result];
            }
            throw new ArgumentException("カメラタイムゾーン:" + timeZone + "不正");
        }

        /// <summary>
        /// Stores the offset and area as given, without any table lookup; the summer-time state
        /// keeps its enum default and the arrays keep their initial nulls and zeros.
        /// </summary>
        public SummerInfoItem(int timeZone, string timeZoneArea)
        {
            this._timeZone = timeZone;
            this._timeZoneArea = timeZoneArea;
        }

        
        #endregion
    }
}
