/*
 * Shared helpers that turn a model's setting file into flat name/value records for CSV output.
 * ToFileAccess folds the AppErr codes returned by the loaders into the four eRetFileAccess
 * results. RecordingProperties builds a RecProperties of type T and rewrites its setter table so
 * that every SetValue a loader makes first passes through Record. Record appends one RecStructData
 * and then calls the original setter. Records therefore follow the order in which the loader sets
 * values. The loader must be given the object returned here, not a freshly created one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// 設定ファイル（.bin）→ CSV 変換の共通定義
    /// </summary>
    /// <remarks>
    /// LoadBinNv3 / LoadBinNd4 / LoadBinNx4 は各機種の既存の読み込み処理（サイズ・版数・チェックサムの確認と
    /// オフセット→プロパティ番号の対応）でファイルを読み、読んだ値を 1 値 1 件の RecStructData にする。
    /// 名称は PropRecKind の名前（配列は [添字] 付き）、値は文字列のまま、文言 ID・添字・形式は -1。
    /// </remarks>
    public static class DataFile
    {
        /// <summary>
        /// 変換用の読み込み結果
        /// </summary>
        public enum eRetFileAccess
        {
            /// <summary>正常</summary>
            OK = 0,
            /// <summary>ファイルサイズ不正</summary>
            ErrStructSize,
            /// <summary>内容不正（版数・チェックサム・設定値）</summary>
            ErrFileReadContents,
            /// <summary>変換できない（ファイルなし・読み込み失敗・この機種の配置がない）</summary>
            ErrConvert
        }

        /// <summary>
        /// RecStructData.Format1/Format2 のデータ形式（番号はコメントにあるもの）
        /// </summary>
        public enum eDataFormat
        {
#pragma warning disable 1591
            /// <summary>
            /// Values count up from 1, so TimeB is 2 and SpotEvent is 17; the later members fix
            /// their numbers explicitly and leave gaps between them.
            /// </summary>
            Time = 1, TimeB, TimeAndWeek, Selection, BoolAssigned, Password, AssignedIndex, Terminal, CMD,
            AssignedCameraInputport, ScreenDir, ScreenFile, ScreenName, SwitchScreen,
            AssignedNetworkPortNv3, AssignedNetworkPortNx4, SpotEvent,
            Assigned1UserLevel = 21,
            AssignedGroup = 27,
            AssignedDaysRecord = 31,
            AssignedNetworkPort = 41,
            AssignedUserLevel = 61,
#pragma warning restore 1591
        }

        /// <summary>
        /// 設定ファイル処理の結果コードを変換用の結果にする
        /// </summary>
        internal static int ToFileAccess(int ret)
        {
            // Checksum, version mismatch and bad setting values all collapse to
            // ErrFileReadContents; any code not listed here becomes ErrConvert.
            switch (ret)
            {
                case AppErr.ERR_SETUP_FILE_NORMAL:
                    return (int)eRetFileAccess.OK;
                case AppErr.ERR_SETUP_FILE_SIZE_INVALID:
                    return (int)eRetFileAccess.ErrStructSize;
                case AppErr.ERR_SETUP_FILE_CHECKSUM:
                case AppErr.ERR_SETUP_FILE_UNMATCH_VER:
                case AppErr.ERR_SETUP_FILE_INVALID_SETTING:
                    return (int)eRetFileAccess.ErrFileReadContents;
                default:
                    return (int)eRetFileAccess.ErrConvert;
            }
        }

        /// <summary>
        /// 読み込み処理が SetValue した値を、呼ばれた順（ファイルの並び）に list へ加える RecProperties を作る
        /// </summary>
        internal static T RecordingProperties<T>(List<RecStructData> list) where T : RecProperties, new()
        {
            T props = new T();
            // The setter table is read only after InitFuncs(false), so the wrappers below are
            // built over the setters it registered.
            props.InitFuncs(false);
            // Reads the private m_fSetValue Hashtable by reflection; keys are property numbers,
            // values are setter delegates, and each entry is overwritten in place below.
            Hashtable setters = (Hashtable)typeof(RecProperties).GetField("m_fSetValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(props);
            MethodInfo record = typeof(DataFile).GetMethod("Record", BindingFlags.NonPublic | BindingFlags.Static);
            // Keys are copied into an ArrayList first because assigning setters[kind] while
            // enumerating the Hashtable's own Keys would invalidate the enumerator.
            foreach (object kind in new ArrayList(setters.Keys))
            {
                Delegate setter = (Delegate)setters[kind];
                // One lambda parameter per parameter of the setter's Invoke method, so the wrapper
                // takes exactly the setter's arguments.
                ParameterExpression[] args = Array.ConvertAll(setter.GetType().GetMethod("Invoke").GetParameters(), p => Expression.Parameter(p.ParameterType));
                // The body boxes every argument into an object array and calls Record with the
                // list, the property number and the original setter as constants; a setter taking
                // (int index, string value) becomes Record(list, kind, setter, new object[] {
                // index, value }).
                Expression call = Expression.Call(record, Expression.Constant(list), Expression.Constant((int)kind),
                    Expression.Constant(setter, typeof(Delegate)),
                    Expression.NewArrayInit(typeof(object), Array.ConvertAll(args, a => (Expression)Expression.Convert(a, typeof(object)))));
                // Compiling with setter.GetType() gives the replacement the same delegate type as
                // the entry it overwrites.
                setters[kind] = Expression.Lambda(setter.GetType(), call, args).Compile();
            }
            return props;
        }

        /// <summary>
        /// 値（最後の引数）を添字（前の引数）付きの名前で記録し、元の設定処理に渡す
        /// </summary>
        private static int Record(List<RecStructData> list, int kind, Delegate setter, object[] args)
        {
            // Falls back to the plain number when kind is not a PropRecKind member.
            StringBuilder name = new StringBuilder(Enum.GetName(typeof(RecProperties.PropRecKind), kind) ?? kind.ToString());
            // Every argument but the last is an index: args (2, 5, value) for SchCamTbl give the
            // name "SchCamTbl[2][5]".
            for (int i = 0; i < args.Length - 1; i++)
            {
                name.Append('[').Append(args[i]).Append(']');
            }
            object value = args[args.Length - 1];
            DateAndTime time = value as DateAndTime;
            // Byte arrays become hyphen-separated hex pairs, DateAndTime becomes "Y/M/D h:mm" with
            // minutes padded to two digits, and anything else is formatted with the invariant
            // culture so the result does not depend on the machine locale.
            string text = (value is byte[]) ? BitConverter.ToString((byte[])value)
                : (null != time) ? string.Format("{0}/{1}/{2} {3}:{4:D2}", time.TimeYear, time.TimeMonth, time.TimeDay, time.TimeHour, time.TimeMinute)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
            // The record is added before the original setter runs, so a value the setter then
            // rejects still appears in the list.
            list.Add(new RecStructData(name.ToString(), text, -1, -1, -1, -1, -1, -1, -1, -1));
            // The setter's int status is returned unchanged, so the loader sees the same result it
            // would without recording; an exception thrown by the setter arrives wrapped in
            // TargetInvocationException.
            return (int)setter.DynamicInvoke(args);
        }
    }
}
