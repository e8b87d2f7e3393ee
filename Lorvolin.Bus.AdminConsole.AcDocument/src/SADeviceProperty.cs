/*
 * Holds one managed device's settings in a slot array indexed by a property type id. Typed
 * accessors read and write whole slots or single elements, and once Initialize has run, each
 * SetValue also calls AdjustProperties. Values convert to and from display wordings through a
 * static table keyed by device type, then property id, then stored value. Attribute and option
 * lookups return packed codes with a class in the upper 16 bits and a detail in the lower 16,
 * tested against one success class. Static tables map device types and model numbers to
 * version-keyed control classes and model names. Most base members return fixed defaults (no
 * support, empty strings, -1) for a derived class to replace.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using Lorvolin.Bus.AdminConsole.AcCommon;
    using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
    
#region //所属機器別の各クラス基本情報_親クラス（Parent class of the various classes basic information by owned equipment）

    /// <summary>
    /// 所属機器別の各クラス基本情報_親クラス
    /// </summary>
    public class SADeviceProperty
    {
        #region 

        /// <summary>
        /// How a device entry came to exist. The base CreateType property reports Unknown and
        /// discards assignments, so these values matter only where a derived class stores them.
        /// </summary>
        public enum CreateTypes
        {
            Unknown = 0,    //不明
            Manual = 1,     //ユーザーによる手動登録
            Detect = 2,     //アドレス自動検出による登録
        }

        /// <summary>
        /// 機器情報の状態
        /// </summary>
        public enum DeviceStates
        {
            New = 0,                     //未設定（New）
            Ok,                             //正常
            SemiOk,                         //正常だが一部機能が使用できない
            Deleted,                        //システム上で未登録だが経歴情報としてＤＢに存在
            ErrorPing,                   //Ping不通
            ErrorModel,                //モデル不一致
            ErrorNotSupported, //未サポートバージョン
            ErrorTimeout,             //ＷＥＢＡＰＩタイムアウト
            ErrorUserAccount,     //ユーザーアカウントエラー
            ErrorDuplicateIPAddress,     // Duplicate IP address.
            /// <summary>
            /// Placed after every real state, so it can serve as their count.
            /// </summary>
            Max
        }

        /// <summary>
        /// DLL戻り値のエラークラス
        /// </summary>
        protected enum InternalReturnValue : int
        {
            /// <summary>
            /// These small numbers are returned as they are, not packed by MakeDllRetCode, so their
            /// upper 16 bits are zero. A value such as ErrorNotSupport therefore fails every
            /// comparison against the success class, which is how callers of GetOption see the base
            /// result as a failure.
            /// </summary>
            Ok = 0,
            ErrorUnknown,                       //該当エラー無しエラー（規定外の場合はこれを返す）
            ErrorBadParm,                       //引数変数不正エラー
            ErrorNotSupport,                    //未サポートエラー
            ErrorImplemented,                   //防護メカニズムエラー
        }

        /// <summary>
        /// Chooses what FindCtrlClass does when no table entry matches the requested minor version.
        /// IsMatch then gives false. IsMatchOrLater keeps the highest minor registered under the
        /// same major, and then accepts it only if the requested minor is not below it.
        /// </summary>
        public enum FindVersion
        {
            IsMatch,            //マッチするバージョン指定
            IsMatchOrLater,     //バージョンが大きくマッチする指定
        }

        /// <summary>
        /// 各所属機器の設定項目タイプ
        /// </summary>
        public enum DeviceProperty
        {
            /**
             * 各デバイスの設定項目を列挙定義
             */
            Dummy = 0,
        }


        /// <summary>
        /// Several members share a value (0 and 26), so they are aliases. Converting one of them
        /// back to a name may give either of its aliases.
        /// </summary>
        protected enum eDefaultValue
        {
            eLineSpeed = 0,
            eNtpPollingTime = 4,
            eFmtViewDate = 0,
            eFmtViewTime = 1,
            eTimeZoneJP = 26,
            eTimeZoneOTHERS = 26,
        }

#endregion

        /// <summary>
        /// DLL戻り値の成功クラス
        /// </summary>
        private const int RetClassSucceeded = 19000 << 16;

        /// <summary>
        /// モデル以下に行く切るまでのサポートするコントロールクラスタイプ（Support control class type until cutting down under the model）
        /// </summary>
        static private Dictionary<int, Dictionary<string, Type>>[] m_SupportedCtrlClassTypes = null;

        /// <summary>
        /// Nwidsの対応モデルNo.配列（Support model No. sequence of NWDR）
        /// </summary>
        static private ModelRecorder[] m_ModelNwdrs = { ModelRecorder.KX600, ModelRecorder.Unknown, ModelRecorder.seqrec, ModelRecorder.nokton };

        /// <summary>
        /// Encoderの対応モデルNo.配列（Support model No. sequence of Encoder）
        /// </summary>
        static private ModelCamera[] m_ModelEncoders = {
                                                           ModelCamera.EncoderOLD, ModelCamera.IPELAN, ModelCamera.GP8, ModelCamera.GP9, 
                                                           ModelCamera.IPELAN2, ModelCamera.IPELAN3, ModelCamera.IPELAN4, ModelCamera.IPELAN5,
                                                       };

        /// <summary>
        ///  機器情報:識別番号
        /// </summary>
        private int m_seqNo = 0;

        /// <summary>
        ///  機器情報:機種No.
        /// </summary>
        protected int m_nModelNo;

        /// <summary>
        ///  機器情報:モデル名
        /// </summary>
        protected string m_strModelName;

        /// <summary>
        ///  機器情報:fabric共通サブネットリスト(優先アドレスとして先頭に記録)
        /// </summary>
        protected InfoIpAddr m_SameSubnet = null;

        /// <summary>
        ///  機器情報:設定情報(各nwidg,encoderで添え字を変える)
        /// </summary>
        protected object[] m_PropertyValue;

        /// <summary>
        /// 送信対象項目
        /// </summary>
        protected bool[] m_uploadTargetFlag = null;

        /// <summary>
        ///  デバイスプロパティ定義が利用するため、実装クラスにて初期化が必要（Stringless translation collection, necessary to be initialized by the mounting class）
        /// </summary>
        protected static Hashtable m_PropertyStringHash = null;

        /// <summary>
        /// モデル名ハッシュ
        /// </summary>
        protected static Hashtable m_modelNameHash = CreateModelNameHash();

        /// <summary>
        ///  各プロパティのメタ情報を格納するハッシュ（Meta information property of each hash contained）
        /// </summary>
        protected Dictionary<int, DevicePropertyAttribute> m_PropertyAttributeHash = null;

        /// <summary>
        /// Set only by Initialize, and reset to false by both constructors. While it is false,
        /// SetValue stores values without calling AdjustProperties, so a derived class can fill its
        /// defaults without triggering its own adjustment rules.
        /// </summary>
        protected bool m_bInitialized = false;

#region //プロパティ

        /// <summary>
        /// The base getter always reads New and the setter discards the value. The constructors'
        /// assignment of New therefore has an effect only when a derived class overrides this
        /// property with real storage.
        /// </summary>
        public virtual DeviceStates DeviceStatus
        {
            get { return DeviceStates.New; }
            set { }
        }

        /// <summary>
        /// 作成タイプ.
        /// </summary>
        public virtual CreateTypes CreateType
        {
            // Base getter returns Unknown whatever was assigned, and the setter does nothing.
            get { return CreateTypes.Unknown; }
            set { }
        }

        /// <summary>
        /// 機器情報:fabric共通サブネットリスト(優先アドレスとして先頭に記録)
        /// </summary>
        public virtual InfoIpAddr SameSubnet
        {
            // Backed by m_SameSubnet, which both constructors set to a new InfoIpAddr. It stays
            // non-null unless a caller assigns null through this setter.
            get { return m_SameSubnet; }
            set { m_SameSubnet = value; }
        }

        /// <summary>
        /// デバイスタイプ
        /// </summary>
        public virtual eSaDeviceKinds DeviceType
        {
            // The base value is not a named member of the enum. GetValueToString and
            // GetStringToValue use DeviceType as a Hashtable key into m_PropertyStringHash, so
            // with this value they find no table unless one was stored under that exact boxed enum
            // value.
            get { return (eSaDeviceKinds)(-1); }
            protected set { }
        }

        /// <summary>
        /// モデル No.
        /// </summary>
        public virtual int ModelNo
        {
            // The base getter ignores m_nModelNo and returns -1, while the setter still stores
            // into m_nModelNo. GetOption(propertyType, ...), IsValidPropertyValue,
            // IsValidPropertyRange and Dump all read this getter, so they see -1 unless a derived
            // class overrides it.
            get { return -1; }
            set { m_nModelNo = value; }
        }

        /// <summary>
        /// モデル名
        /// </summary>
        public virtual string ModelName
        {
            get { return m_strModelName; }
            set { m_strModelName = value; }
        }

        /// <summary>
        /// Version, SerialNo and the two login properties are placeholders in the base: reads give
        /// an empty string and writes are discarded. Dump reads them through these virtual getters,
        /// so an override's values appear in the dump.
        /// </summary>
        public virtual string Version
        {
            get { return string.Empty; }
            set { }
        }

        public virtual string SerialNo
        {
            get { return string.Empty; }
            set { }
        }

        public virtual string LoginAdminUserName
        {
            get { return string.Empty; }
            set { }
        }

        public virtual string LoginAdminPassword
        {
            get { return string.Empty; }
            set { }
        }


        /// <summary>
        /// 送信対象項目
        /// </summary>
        public bool[] UploadTargetFlag
        {
            // Returns the field's array itself, so changes a caller makes to its elements are seen
            // by this object, and an assigned array replaces the one sized by the constructor.
            get { return m_uploadTargetFlag; }
            set { m_uploadTargetFlag = value; }
        }

        public int SeqNo
        {
            get { return m_seqNo; }
            set { m_seqNo = value; }
        }


        /// <summary>
        /// Used to size m_uploadTargetFlag in the constructors and the all-true mask in
        /// SetValue(SADeviceProperty). With the base value 0, the flag array stays null and the
        /// mask is empty.
        /// </summary>
        public virtual int NoOfProperty
        {
            get { return 0; }
        }


        /// <summary>
        /// The marshalling attribute makes the flag a one-byte value when it crosses into native
        /// code.
        /// </summary>
        protected bool IsInitialized { [return: MarshalAs(UnmanagedType.U1)] get { return m_bInitialized; } }

#endregion

        /// <summary>
        /// コンストラクタ（Constructor）
        /// </summary>
        /// <param name="modelNo">対象機器モデルNo.</param>
        public SADeviceProperty(int modelNo)
        {
            m_SameSubnet = new InfoIpAddr();

            // NoOfProperty is virtual and is read here during construction, so a derived override
            // runs before that derived class's own constructor body. A zero or negative count
            // leaves m_uploadTargetFlag null.
            if (0 < NoOfProperty)
            {
                //送信対象項目配列初期化
                m_uploadTargetFlag = new bool[NoOfProperty];
            }

            // With the base count of 0, m_PropertyValue stays null until a derived override
            // returns a positive count. Every value accessor reads its Length before doing
            // anything else.
            int propertyElementNum = GetMaximumPropertyTypeCount();

            if (0 < propertyElementNum)
            {
                //プロパティ配列初期化
                m_PropertyValue = new object[propertyElementNum];
            }

            //モデルNo
            ModelNo = modelNo;

            //初期ステイトを[New]にしておく
            DeviceStatus = DeviceStates.New;

            //初期化プロセスの完了状況
            m_bInitialized = false;
        }

        /// <summary>
        /// Performs the same setup as the other constructor except that ModelNo is not assigned, so
        /// m_nModelNo keeps its default of 0.
        /// </summary>
        public SADeviceProperty()
        {
            m_SameSubnet = new InfoIpAddr();

            if (0 < NoOfProperty)
            {
                //送信対象項目配列初期化
                m_uploadTargetFlag = new bool[NoOfProperty];
            }

            int propertyElementNum = GetMaximumPropertyTypeCount();

            if (0 < propertyElementNum)
            {
                //プロパティ配列初期化
                m_PropertyValue = new object[propertyElementNum];
            }

            //初期ステイトを[New]にしておく
            DeviceStatus = DeviceStates.New;

            //初期化プロセスの完了状況
            m_bInitialized = false;
        }

        /// <summary>
        /// 静的変数を生成する
        /// </summary>
        /// <param name="wordControl">文言コントロールクラスインスタンス</param>
        /// <returns>処理結果を返却</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool CreateStaticVariableData(WordingCtrl wordControl)
        {
            // Only checks the argument for null and reports success. Nothing static is built here,
            // and m_PropertyStringHash is left as it was.
            if (null == wordControl)
                throw new ArgumentNullException("wordControl");

            return true;
        }

        /// <summary>
        /// 指定したデバイスを削除する
        /// </summary>
        /// <param name="deviceType">対象デバイスのデバイスタイプ</param>
        /// <param name="modelNo">対象デバイスのモデルNo</param>
        /// <returns>処理結果を返却</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool RemoveModel(eSaDeviceKinds deviceType, int modelNo)
        {
            // Returns false only when the whole table or this device's slot is missing. Removing a
            // model number that was never registered still returns true, so the result does not
            // tell whether anything was removed.
            bool bResult = true;

            if (null == m_SupportedCtrlClassTypes)
            {
                return false;
            }

            if (null == m_SupportedCtrlClassTypes[(int)deviceType])
            {
                return false;
            }

            if (true == m_SupportedCtrlClassTypes[(int)deviceType].ContainsKey(modelNo))
            {
                m_SupportedCtrlClassTypes[(int)deviceType].Remove(modelNo);
            }

            return (bResult);
        }

        /// <summary>
        /// 機器情報:指定した設定項目の情報を取得する
        /// </summary>
        /// <param name="propertyType">機器情報の設定項目タイプ</param>
        /// <param name="index">取得する設定の番号</param>
        /// <returns>項目に格納されている情報</returns>
        /// <exception cref="System.InvalidCastException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public virtual object GetValue(int propertyType, int index)
        {
            // Only a propertyType at or above the slot count gets ArgumentOutOfRangeException from
            // this check, because the check sits outside the try.
            if (propertyType >= m_PropertyValue.Length)
            {
                throw new ArgumentOutOfRangeException("propertyType");
            }

            object pty = null;
            // Every exception raised inside this try, including the ArgumentOutOfRangeException
            // thrown for a too-large index, is caught below and replaced by a bare
            // InvalidCastException. Callers therefore see InvalidCastException for a bad element
            // index.
            try
            {
                var pv = m_PropertyValue[propertyType];
                if (null == pv)
                {
                    // An unset slot reads as null rather than failing.
                    return null;
                }

                // Each slot holds a whole array for one property type. The exact runtime type of
                // that array picks the branch, and the chosen element is returned boxed. For
                // example, an int[] slot {5, 7} read at index 1 gives a boxed 7.
                if (typeof(int[]) == pv.GetType())
                {
                    var pvValue = (int[])m_PropertyValue[propertyType];

                    if (null == pvValue)
                    {
                        return null;
                    }

                    if (index >= pvValue.Length)
                    {
                        throw new ArgumentOutOfRangeException("index");
                    }

                    pty = pvValue[index];

                }
                else if (typeof(bool[]) == m_PropertyValue[propertyType].GetType())
                {
                    var pvValue = (bool[])m_PropertyValue[propertyType];

                    if (null == pvValue)
                    {
                        return null;
                    }

                    if (index >= pvValue.Length)
                    {
                        throw new ArgumentOutOfRangeException("index");
                    }

                    pty = pvValue[index];
                }
                else
                {
                    // Any other array is first read as object[]. Through array covariance this
                    // cast also succeeds for arrays of reference types, so a string[] slot {"a",
                    // "b"} at index 1 gives "b". If the cast fails, the catch reads the slot as
                    // int[].
                    try
                    {
                        var pvValue = (object[])m_PropertyValue[propertyType];

                        if (null == pvValue)
                        {
                            return null;
                        }

                        if (index >= pvValue.Length)
                        {
                            throw new ArgumentOutOfRangeException("index");
                        }

                        pty = pvValue[index];
                    }
                    catch (InvalidCastException)
                    {
                        var pvIntValue = (int[])m_PropertyValue[propertyType];
                        if (null == pvIntValue)
                        {
                            return null;
                        }

                        if (index >= pvIntValue.Length)
                        {
                            throw new ArgumentOutOfRangeException("index");
                        }

                        pty = pvIntValue[index];
                    }
                }
            }
            catch (Exception)
            {
                // The original exception is dropped, so the caller gets no inner exception or
                // message describing which step failed.
                throw new InvalidCastException();
            }

            return pty;
        }

        /// <summary>
        /// 機器情報:指定した設定項目の情報を取得する
        /// </summary>
        /// <param name="propertyType">機器情報の設定項目タイプ</param>
        /// <returns>項目に格納されている情報を返却する。</returns>
        public virtual object GetValue(int propertyType)
        {
            // Reads a scalar slot. Unlike the indexed overload, exceptions here are not rewrapped
            // and reach the caller as thrown.
            var values = m_PropertyValue;
            if (propertyType >= values.Length)
            {
                throw new ArgumentOutOfRangeException("propertyType");
            }

            // If the slot holds an array, the array itself is returned rather than one of its
            // elements.
            var pty = values[propertyType];
            if (null == pty)
            {
                return null;
            }

            if (typeof(int) == pty.GetType()) return (int)pty;
            if (typeof(bool) == pty.GetType()) return (bool)pty;
            if (typeof(string) == pty.GetType()) return (string)pty;

            return pty;
        }

        /// <summary>
        /// 設定値を複製する
        /// </summary>
        /// <param name="srcProperty">コピー先</param>
        /// <param name="copyKinds">設定情報コピー対象項目</param>
        public virtual void SetValue(SADeviceProperty srcProperty, bool[] copyKinds)
        {
        }

        /// <summary>
        /// 設定値を複製する
        /// </summary>
        /// <param name="srcProperty">コピー先</param>
        public virtual void SetValue(SADeviceProperty srcProperty)
        {
            // Builds a mask with every property kind marked and passes it to the masked overload.
            // That overload does nothing in the base, so values are copied only by a derived
            // override.
            if (null == srcProperty)
            {
                throw new ArgumentNullException("srcProperty");
            }

            //プロパティの全種類を対象とするように配列サイズを用意する
            int propertyNum = NoOfProperty;
            // The mask has one entry per NoOfProperty. For example, NoOfProperty 3 gives {true,
            // true, true}. The do-while is guarded because with a count of 0 its first pass would
            // write index 0 of an empty array.
            bool[] numOfTypes = new bool[propertyNum];

            //配列の初期化
            int index = 0;
            if (0 < propertyNum)
            {
                do
                {
                    numOfTypes[index] = true;
                    index++;
                } while (index < propertyNum);
            }

            SetValue(srcProperty, numOfTypes);
            return;
        }

        /// <summary>
        /// 機器情報:指定した設定項目の値を設定する
        /// </summary>
        /// <param name="propertyType">機器情報の設定項目タイプ</param>
        /// <param name="index">設定する設定の番号</param>
        /// <param name="propertyValue">項目に格納する情報</param>
        /// <exception cref="System.InvalidCastException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="System.InvalidCastException"></exception>
        public virtual void SetValue(int propertyType, int index, object propertyValue)
        {

            // The same bound rule applies as in GetValue. Every failure inside the following try
            // becomes InvalidCastException. This includes the ArgumentOutOfRangeException for
            // index and the exception raised when the slot is still null.
            if (propertyType >= m_PropertyValue.Length)
            {
                throw new ArgumentOutOfRangeException("propertyType");
            }

            try
            {
                if (typeof(int[]) == m_PropertyValue[propertyType].GetType())
                {
                    var pty = (int[])m_PropertyValue[propertyType];

                    if (index >= pty.Length)
                    {
                        throw new ArgumentOutOfRangeException("index");
                    }

                    // (int)propertyValue unboxes, so the value must be a boxed int or an enum
                    // whose underlying type is int. A boxed long or short throws, and the catch
                    // reports that as InvalidCastException.
                    pty[index] = (int)propertyValue;

                }
                else if (typeof(bool[]) == m_PropertyValue[propertyType].GetType())
                {
                    var pty = (bool[])m_PropertyValue[propertyType];

                    if (index >= pty.Length)
                    {
                        throw new ArgumentOutOfRangeException("index");
                    }

                    pty[index] = (bool)propertyValue;

                }
                else
                {
                    // Other slots are tried as int[] first and then as object[]. An object[] slot
                    // takes any value. A covariant typed array such as string[] rejects a value of
                    // another type with ArrayTypeMismatchException, which the outer catch also
                    // turns into InvalidCastException.
                    try
                    {
                        var pty = (int[])m_PropertyValue[propertyType];

                        if (index >= pty.Length)
                        {
                            throw new ArgumentOutOfRangeException("index");
                        }

                        pty[index] = (int)propertyValue;

                    }
                    catch (InvalidCastException)
                    {
                        var pty = (object[])m_PropertyValue[propertyType];

                        if (index >= pty.Length)
                        {
                            throw new ArgumentOutOfRangeException("index");
                        }

                        pty[index] = propertyValue;
                    }
                }

                //初期化プロセスが完了している場合に判定処理を実施する
                if (m_bInitialized)
                {
                    // Runs only after Initialize. It sits inside the try, so an exception thrown
                    // by an override of AdjustProperties also reaches the caller as
                    // InvalidCastException.
                    AdjustProperties(propertyType, index);
                }
            }
            catch (Exception)
            {
                throw new InvalidCastException();
            }
        }

        /// <summary>
        /// 機器情報:指定した設定項目の値を設定する
        /// </summary>
        /// <param name="propertyType">機器情報の設定項目タイプ</param>
        /// <param name="propertyValue">項目に格納する情報</param>
        /// <exception cref="System.InvalidCastException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="System.InvalidCastException"></exception>
        public virtual void SetValue(int propertyType, object propertyValue)
        {

            // Replaces the whole slot with no check on the type. This is also how an array is
            // installed for the indexed accessors to read and write afterwards.
            var values = m_PropertyValue;
            if (propertyType >= values.Length)
            {
                throw new ArgumentOutOfRangeException("propertyType");
            }

            values[propertyType] = propertyValue;

            //初期化プロセスが完了している場合に判定処理を実施する
            if (m_bInitialized)
            {
                // Unlike the indexed overload, an exception from an AdjustProperties override
                // propagates unchanged.
                AdjustProperties(propertyType);
            }
        }

        /// <summary>
        /// The base returns the raw ErrorNotSupport value and leaves op untouched. That value fails
        /// the success-class test, so IsValidPropertyValue, IsValidPropertyRange and the IntRange
        /// path of GetStringToValue all refuse until a derived class supplies options.
        /// </summary>
        public virtual int GetOption(int modelNo, int propertyType, ref ReadOnlyCollection<int> op)
        {
            return (int)InternalReturnValue.ErrorNotSupport;
        }

        public virtual int GetOption(int propertyType, ref ReadOnlyCollection<int> op)
        {
            // Passes the virtual ModelNo, which is -1 in the base whatever number the constructor
            // was given.
            return GetOption(ModelNo, propertyType, ref op);
        }

        /// <summary>
        /// 機器情報:指定された項目のデータを文字列変換して返却します
        /// </summary>
        /// <param name="propertyType">機器情報の設定項目タイプ</param>
        /// <param name="indexNo">文字列変換する情報の番号</param>
        /// <returns>指定された項目のデータを文字列変換して返却</returns>
        /// <exception cref="AdminConsoleException">初期化が行われていない場合に発生</exception>
        /// <exception cref="AdminConsoleException">機器情報設定項目が所属機器にサポートしていない場合</exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public virtual string GetValueToString(int propertyType, int indexNo)
        {

            string strValue = null;
            Hashtable PropertyStringTable = null;
            Hashtable hash = null;
            DevicePropertyAttribute propertyAttribute = null;

            strValue = string.Empty;

            //映像で機器情報の設定項目タイプをサポートしているかを調べる
            if (false == IsSupportProperty(propertyType))
            {
                return (SharedInstance.Wording.GetWord(110000003)); // [--]
            }

            /*
             * Hashtabe[所属機器][設定項目IDx][設定値] = 文言	
             */
            if (null == m_PropertyStringHash)
            {
                // m_PropertyStringHash is static and shared by every instance. It has to be filled
                // before any conversion, otherwise this overload throws code 1.
                throw new AdminConsoleException(1);
            }

            // Keys are boxed eSaDeviceKinds values. Hashtable compares them with Equals, so an
            // entry stored under a plain int of the same number would not match and would lead to
            // code 3.
            if (false == m_PropertyStringHash.ContainsKey(DeviceType))
            {
                throw new AdminConsoleException(3);
            }

            propertyAttribute = null;
            // The attribute decides how the value is rendered. A result whose upper 16 bits are
            // not the success class is thrown as the exception code itself, keeping its detail
            // half.
            int nDllResult = GetPropertyAttribute(propertyType, ref propertyAttribute);

            // 0xFFFF0000 is a uint literal, so the int result and the mask are both widened to
            // long for the &. The upper-16-bit test still gives the same answer as IsSuccess.
            if (RetClassSucceeded != (nDllResult & 0xFFFF0000))
            {
                //エラー発生/検知
                throw new AdminConsoleException(nDllResult);
            }

            PropertyStringTable = (Hashtable)m_PropertyStringHash[DeviceType];
            if (null == PropertyStringTable)
            {
                //初期化されていない設定情報の所属機器である
                throw new AdminConsoleException(4);
            }

            //対象Indexの値を取得
            var value = GetValue(propertyType, indexNo);

            // An unset slot, or a null element inside an object array, shows as empty text rather
            // than as a wording.
            if (null == value)
            {
                return string.Empty;
            }

            // StringArray elements are shown as stored. An element of any other type makes this
            // cast throw InvalidCastException, which is not caught here.
            if (DevicePropertyAttribute.Attributes.StringArray == propertyAttribute.Attribute)
            {
                strValue = (string)value;
            }
            else if (DevicePropertyAttribute.Attributes.IntArray == propertyAttribute.Attribute)
            {
                if (false == PropertyStringTable.ContainsKey(propertyType))
                {
                    //不正な設定項目IDを指定された
                    throw new AdminConsoleException(3);
                }

                // Worked example for IntArray: with a wording table {2 → "Auto"} for this
                // property, element value 2 gives "Auto", while element value 7 has no entry and
                // gives "7".
                hash = (Hashtable)PropertyStringTable[propertyType];
                if (null == hash)
                {
                    //生成できていない設定情報テーブルを使用している
                    throw new AdminConsoleException(4);
                }

                // Hashtable keys match only by Equals on the boxed value, so the lookup is
                // repeated with the value read as a plain int. If neither lookup matches, the
                // number itself is shown.
                if (false == hash.ContainsKey(value))
                {
                    //文言テーブルに対応文言がない場合は、値を文字列に変換する
                    if (false == hash.ContainsKey((int)value))
                    {
                        strValue = ((int)value).ToString();
                    }
                    else
                    {
                        strValue = (string)hash[(int)value];
                    }
                }
                else
                {
                    strValue = (string)hash[value];
                }
            }
            else if (DevicePropertyAttribute.Attributes.BoolArray == propertyAttribute.Attribute)
            {
                if (false == PropertyStringTable.ContainsKey(propertyType))
                {
                    //不正な設定項目IDを指定された
                    throw new AdminConsoleException(3);
                }

                hash = (Hashtable)PropertyStringTable[propertyType];
                if (null == hash)
                {
                    //生成できていない設定情報テーブルを使用している
                    throw new AdminConsoleException(4);
                }

                // A bool without a wording falls back to the framework text of the bool.
                if (false == hash.ContainsKey(value))
                {
                    strValue = ((bool)value).ToString();
                }
                else
                {
                    // (bool)value unboxes and reboxes the same bool, so this reads the entry that
                    // ContainsKey has just found.
                    strValue = (string)hash[(bool)value];
                }
            }
            else
            {
                bool bResult = false;
                // Any property kind that is not covered above is treated as an int lookup. Any
                // failure, including a value that cannot be read as int, is reported as
                // AdminConsoleException(3).
                try
                {
                    if (false == PropertyStringTable.ContainsKey(propertyType))
                    {
                        //不正な設定項目IDを指定された
                        throw new AdminConsoleException(3);
                    }

                    hash = (Hashtable)PropertyStringTable[propertyType];
                    // This throw of code 4 is inside the try, so the catch below replaces it with
                    // code 3. The caller of this branch never sees code 4.
                    if (null == hash)
                    {
                        //生成できていない設定情報テーブルを使用している
                        throw new AdminConsoleException(4);
                    }

                    //文言テーブルに対応文言がない場合は、値を文字列に変換する
                    if (false == hash.ContainsKey(value))
                    {
                        if (false == hash.ContainsKey((int)value))
                        {
                            strValue = ((int)value).ToString();
                        }
                        else
                        {
                            strValue = (string)hash[(int)value];
                        }
                    }
                    else
                    {
                        strValue = (string)hash[value];
                    }

                    bResult = true;
                }
                catch (Exception)
                {
                    bResult = false;
                }

                if (false == bResult)
                {
                    //設定情報のタイプに異常があった
                    throw new AdminConsoleException(3);
                }
            }

            return (strValue);
        }

        /// <summary>
        /// 機器情報:指定された情報を文字列変換して返却します
        /// </summary>
        /// <param name="propertyType">機器情報の設定項目タイプ</param>
        /// <param name="propertyValue">文字列変換する情報</param>
        /// <returns>指定された項目のデータを文字列変換して返却</returns>
        /// <exception cref="AdminConsoleException">初期化が行われていない場合に発生</exception>
        /// <exception cref="AdminConsoleException">機器情報設定項目が所属機器にサポートしていない場合</exception>
        public virtual string GetValueToString(int propertyType, object propertyValue)
        {
            // Converts a value supplied by the caller rather than one read from a slot. There is
            // no support check and no attribute lookup, only the wording tables.
            string strValue = string.Empty;

            /*
             * Hashtabe[所属機器][設定項目IDx][設定値] = 文言	
             */
            if (null == m_PropertyStringHash)
            {
                throw new AdminConsoleException(1);
            }

            if (false == m_PropertyStringHash.ContainsKey(DeviceType))
            {
                throw new AdminConsoleException(3);
            }

            Hashtable PropertyStringTable = (Hashtable)m_PropertyStringHash[DeviceType];
            if (null == PropertyStringTable)
            {
                //初期化されていない設定情報の所属機器である
                throw new AdminConsoleException(4);
            }

            // For a property with no wording table, a boxed int is shown as digits. Any other type
            // throws code 3. A null value throws from GetType before that point.
            if (false == PropertyStringTable.ContainsKey(propertyType))
            {
                //プロパティ定義にない場合、値を文字列として表示する
                if (typeof(int) == propertyValue.GetType())
                {
                    return (((int)propertyValue).ToString());
                }

                //不正な設定項目IDを指定された
                throw new AdminConsoleException(3);
            }

            Hashtable hash = (Hashtable)PropertyStringTable[propertyType];
            if (null == hash)
            {
                //生成できていない設定情報テーブルを使用している
                throw new AdminConsoleException(4);
            }

            //文言テーブルに対応文言がない場合は、値をそのまま出力する
            if (false == hash.ContainsKey(propertyValue))
            {
                // The (int) unbox means a non-int value with no exact entry throws
                // InvalidCastException instead of reaching ToString. This overload does not rewrap
                // that exception.
                if (false == hash.ContainsKey((int)propertyValue))
                {
                    strValue = propertyValue.ToString();
                }
                else
                {
                    strValue = (string)hash[(int)propertyValue];
                }
            }
            else
            {
                strValue = (string)hash[propertyValue];
            }

            return (strValue);
        }

        /// <summary>
        /// 機器情報:指定された設定項目のデータを文字列変換して返却します
        /// </summary>
        /// <param name="propertyType">機器情報の設定項目タイプ</param>
        /// <returns>指定された項目のデータを文字列変換して返却</returns>
        /// <exception cref="AdminConsoleException">初期化が行われていない場合に発生</exception>
        /// <exception cref="AdminConsoleException">機器情報設定項目が所属機器にサポートしていない場合</exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public virtual string GetValueToString(int propertyType)
        {
            // Same order of checks as the indexed overload: support, the static table, the device
            // entry, the attribute, the per-device table, and then the slot's scalar value.
            string strValue = null;
            Hashtable PropertyStringTable = null;
            Hashtable hash = null;
            DevicePropertyAttribute propertyAttribute = null;

            strValue = string.Empty;

            //映像で機器情報の設定項目タイプをサポートしているかを調べる
            if (false == IsSupportProperty(propertyType))
            {
                return (SharedInstance.Wording.GetWord(110000003)); // [--]
            }

            /*
             * Hashtabe[所属機器][設定項目IDx][設定値] = 文言	
             */
            if (null == m_PropertyStringHash)
            {
                throw new AdminConsoleException(1);
            }

            if (false == m_PropertyStringHash.ContainsKey(DeviceType))
            {
                throw new AdminConsoleException(3);
            }

            propertyAttribute = null;
            int nDllResult = GetPropertyAttribute(propertyType, ref propertyAttribute);

            if (RetClassSucceeded != (nDllResult & 0xFFFF0000))
            {
                //エラー発生/検知
                throw new AdminConsoleException(nDllResult);
            }

            PropertyStringTable = (Hashtable)m_PropertyStringHash[DeviceType];
            if (null == PropertyStringTable)
            {
                //初期化されていない設定情報の所属機器である
                throw new AdminConsoleException(4);
            }

            //対象Indexの値を取得
            var value = GetValue(propertyType);
            if (null == value)
            {
                return string.Empty;
            }

            // This overload tests the scalar attributes. A property with an array attribute falls
            // into the final branch and is handled as an int lookup.
            if (DevicePropertyAttribute.Attributes.String == propertyAttribute.Attribute)
            {
                strValue = (string)value;
            }
            else if (DevicePropertyAttribute.Attributes.Int == propertyAttribute.Attribute)
            {
                // For Int, a missing or null wording table shows the number as digits. The indexed
                // overload throws in the same situation.
                if (false == PropertyStringTable.ContainsKey(propertyType))
                {
                    return ((int)value).ToString();
                }

                hash = (Hashtable)PropertyStringTable[propertyType];
                if (null == hash)
                {
                    return ((int)value).ToString();
                }

                if (false == hash.ContainsKey(value))
                {
                    //文言テーブルに対応文言がない場合は、値を文字列に変換する
                    if (false == hash.ContainsKey((int)value))
                    {
                        strValue = ((int)value).ToString();
                    }
                    else
                    {
                        strValue = (string)hash[(int)value];
                    }
                }
                else
                {
                    strValue = (string)hash[value];
                }
            }
            else if (DevicePropertyAttribute.Attributes.IntRange == propertyAttribute.Attribute)
            {
                // IntRange values are always shown as plain digits, and the wording table is not
                // consulted. For example, a stored 15 gives "15".
                int nVal = (int)value;
                strValue = nVal.ToString();
            }
            else if (DevicePropertyAttribute.Attributes.Bool == propertyAttribute.Attribute)
            {
                // A Bool property must have a wording table: a missing one gives code 3 and a null
                // one gives code 4. A missing entry falls back to the framework's text for the
                // bool.
                if (false == PropertyStringTable.ContainsKey(propertyType))
                {
                    //不正な設定項目IDを指定された
                    throw new AdminConsoleException(3);
                }

                hash = (Hashtable)PropertyStringTable[propertyType];
                if (null == hash)
                {
                    //生成できていない設定情報テーブルを使用している
                    throw new AdminConsoleException(4);
                }

                if (false == hash.ContainsKey(value))
                {
                    strValue = ((bool)value).ToString();
                }
                else
                {
                    strValue = (string)hash[(bool)value];
                }
            }
            else if (DevicePropertyAttribute.Attributes.Bool == propertyAttribute.Attribute)
            {
                if (false == PropertyStringTable.ContainsKey(propertyType))
                {
                    //不正な設定項目IDを指定された
                    throw new AdminConsoleException(3);
                }

                hash = (Hashtable)PropertyStringTable[propertyType];
                if (null == hash)
                {
                    //生成できていない設定情報テーブルを使用している
                    throw new AdminConsoleException(4);
                }

                if (false == hash.ContainsKey(value))
                {
                    strValue = ((bool)value).ToString();
                }
                else
                {
                    strValue = (string)hash[(bool)value];
                }
            }
            else
            {
                // Same int lookup as in the indexed overload. A code 4 thrown inside this try also
                // comes out as code 3.
                bool bResult = false;
                try
                {
                    if (false == PropertyStringTable.ContainsKey(propertyType))
                    {
                        //不正な設定項目IDを指定された
                        throw new AdminConsoleException(3);
                    }

                    hash = (Hashtable)PropertyStringTable[propertyType];
                    if (null == hash)
                    {
                        //生成できていない設定情報テーブルを使用している
                        throw new AdminConsoleException(4);
                    }

                    //文言テーブルに対応文言がない場合は、値を文字列に変換する
                    if (false == hash.ContainsKey(value))
                    {
                        if (false == hash.ContainsKey((int)value))
                        {
                            strValue = ((int)value).ToString();
                        }
                        else
                        {
                            strValue = (string)hash[(int)value];
                        }
                    }
                    else
                    {
                        strValue = (string)hash[value];
                    }

                    bResult = true;
                }
                catch (Exception)
                {
                    bResult = false;
                }

                if (false == bResult)
                {
                    //設定情報のタイプに異常があった
                    throw new AdminConsoleException(3);
                }
            }

            return (strValue);
        }

        /// <summary>
        /// Reverse of GetValueToString. It returns a packed code and writes propertyValue only on
        /// success. Properties without a wording table accept either free text (String) or a number
        /// within the option range (IntRange). Every other property must match a wording exactly.
        /// </summary>
        public virtual int GetStringToValue(int propertyType, string propertyString, ref object propertyValue)
        {
            DevicePropertyAttribute propertyAttribute = null;

            ReadOnlyCollection<int> opList = null;

            //映像で機器情報の設定項目タイプをサポートしているかを調べる
            if (false == IsSupportProperty(propertyType))
            {
                // Every failure returns class 19003 and leaves propertyValue untouched. Detail
                // 19004 comes from the support, table and attribute checks, and detail 19007 from
                // option and matching failures.
                return (MakeDllRetCode(19003, 19004));
            }

            // m_PropertyStringHash must already be built by a derived class before this is called.
            if (false == m_PropertyStringHash.ContainsKey(DeviceType))
            {
                //DLL内部エラー
                return (MakeDllRetCode(19003, 19004));
            }

            Hashtable PropertyStringTable = (Hashtable)m_PropertyStringHash[DeviceType];

            // The attribute is looked up only on this path. Properties that have a wording table
            // are matched by text below without consulting their attribute.
            if (false == PropertyStringTable.ContainsKey(propertyType))
            {
                propertyAttribute = null;
                int nDllResult = GetPropertyAttribute(propertyType, ref propertyAttribute);

                if (RetClassSucceeded != (nDllResult & 0xFFFF0000))
                {
                    //エラー発生/検知
                    return (MakeDllRetCode(19003, 19004));
                }

                if (DevicePropertyAttribute.Attributes.String == propertyAttribute.Attribute)
                {
                    propertyValue = propertyString;
                    return (MakeDllRetCode(19000, 19000));
                }
                else if (DevicePropertyAttribute.Attributes.IntRange == propertyAttribute.Attribute)
                {
                    opList = null;
                    nDllResult = GetOption(propertyType, ref opList);

                    if (RetClassSucceeded != (nDllResult & 0xFFFF0000))
                    {
                        //エラー発生/検知
                        return (MakeDllRetCode(19003, 19007));
                    }

                    // For an IntRange property, options 0 and 1 are read as the inclusive minimum
                    // and maximum.
                    if (2 > opList.Count)
                    {
                        //エラー発生/検知
                        return (MakeDllRetCode(19003, 19007));
                    }

                    int nVal = 0;

                    // Text that does not parse as a number is refused like a number out of range.
                    if (true == int.TryParse(propertyString, out nVal))
                    {
                        // Worked example: with options {0, 100}, "42" stores a boxed 42 and
                        // returns the success code, while "101" or "abc" returns 19003 with detail
                        // 19007.
                        if ((opList[0] <= nVal) && (opList[1] >= nVal))
                        {
                            propertyValue = nVal;
                        }
                        else
                        {
                            return (MakeDllRetCode(19003, 19007));
                        }
                    }
                    else
                    {
                        return (MakeDllRetCode(19003, 19007));
                    }

                    return (MakeDllRetCode(19000, 19000));
                }
                else
                {
                    return (MakeDllRetCode(19003, 19004));
                }
            }

            var PropertyStringHash = (Hashtable)PropertyStringTable[propertyType];

            // The search is case-sensitive and the first matching wording wins. Hashtable order is
            // unspecified, so two values sharing one wording may resolve to either value.
            var PropertyStringEnum = PropertyStringHash.GetEnumerator();

            if (true == PropertyStringEnum.MoveNext())
            {
                do
                {
                    // String.Compare with ignoreCase false compares under the current culture
                    // rather than ordinally. Each Value must be a string, or this cast throws.
                    if (0 != String.Compare(propertyString, (string)PropertyStringEnum.Value, false))
                    {
                        continue;
                    }

                    // The stored key is returned as it was boxed in the table. For example, an int
                    // key 3 with the wording "Auto" gives a boxed 3 for the input "Auto".
                    propertyValue = PropertyStringEnum.Key;
                    return (MakeDllRetCode(19000, 19000));

                } while (PropertyStringEnum.MoveNext());
            }

            // No wording matched, which is reported as class 19003 with detail 19007.
            return (MakeDllRetCode(19003, 19007));
        }

        /// <summary>
        /// 指定IDの設定値プロパティを取得する
        /// </summary>
        /// <param name="propertyType">ＩＤ</param>
        /// <returns>処理結果</returns>
        public virtual int GetPropertyAttribute(int propertyType, ref DevicePropertyAttribute propertyAttribute)
        {
            // Writes propertyAttribute only on success; on failure the caller's reference is left
            // as passed. Before Initialize the hash is null and the result is class 19004 with
            // detail 19002. After Initialize, an id not in the hash gives detail 19004.
            var hash = m_PropertyAttributeHash;

            if (null == hash)
            {
                return MakeDllRetCode(19004, 19002);
            }


            if (false == hash.ContainsKey(propertyType))
            {
                //機器情報エラー:指定した機器情報の設定項目が機器に存在しない/あり得ないタイプ
                return (MakeDllRetCode(19004, 19004));
            }

            propertyAttribute = m_PropertyAttributeHash[propertyType];

            return (MakeDllRetCode(19000, 19000));
        }

        /// <summary>
        /// 指定した設定項目の相関関係から設定項目を調整する.
        /// </summary>
        /// <param name="adjustTriggerPropertyType">判定要求元設定項目</param>
        /// <param name="index">配列の対象Index</param>
        public virtual void AdjustProperties(int adjustTriggerPropertyType, int index)
        {

        }

        /// <summary>
        /// 指定した設定項目の相関関係から設定項目を調整する.
        /// </summary>
        /// <param name="adjustTriggerPropertyType">判定要求元設定項目</param>
        public virtual void AdjustProperties(int adjustTriggerPropertyType)
        {

        }

        /// <summary>
        /// プロパティの相関関係から設定項目を調整する.
        /// </summary>
        public virtual void AdjustProperties()
        {
            // -1 is passed as the trigger id; it is outside every property array.
            AdjustProperties(-1);
        }

#region //静的メソッド

        /// <summary>
        /// Adds a version test to the model test. The version string is split into numbers that
        /// must select a control class through FindCtrlClass. For example, "2.5" is read as major 2
        /// and minor 50. A part with no digits leaves that number at 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsSupportModel(eSaDeviceKinds deviceType, int nModelNo, FindVersion findVer, string strVer)
        {
            int nVerMinor = 0, nVerMajor = 0;
            Type ctlClass = null;

            if (false == IsSupportModel(deviceType, nModelNo)) return (false);

            SplitVer(strVer, ref nVerMajor, ref nVerMinor);

            ctlClass = null;
            return (true == FindCtrlClass(deviceType, nModelNo, findVer, nVerMajor, nVerMinor, ref ctlClass) ? true : false);
        }

        /// <summary>
        /// 指定した機種依存クラスのサポート有無を返却する
        /// </summary>
        /// <param name="deviceType">データを取得する対象デバイスのデバイスタイプ</param>
        /// <param name="nModelNo">機種No</param>
        /// <returns>機種依存クラスのサポート有無</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsSupportModel(eSaDeviceKinds deviceType, int nModelNo)
        {
            // The device type is used as an index into the table, so a type beyond the array gives
            // false. The table must already exist and that device slot must not be null.
            if (m_SupportedCtrlClassTypes.Length <= (int)deviceType) return (false);

            return (true == m_SupportedCtrlClassTypes[(int)deviceType].ContainsKey(nModelNo) ? true : false);
        }

        /// <summary>
        /// 機器情報:デバイスタイプ、モデルNo、設定項目（IDに該当）をサポートしているか調べる
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSupportProperty(int modelNo, int propertyType)
        {
            // The base supports no property. GetValueToString therefore returns the placeholder
            // wording, and GetStringToValue and the validity checks refuse every value until a
            // derived class overrides these checks.
            return false;
        }

        /// <summary>
        /// 機器情報:設定項目（IDに該当）をサポートしているか調べる
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSupportProperty(int propertyType)
        {
            return false;
        }

        /// <summary>
        /// 機器情報:機器情報の設定項目が指定した設定値に適合するかを判定する
        /// </summary>
        /// <param name="propertyType">機器情報の設定項目タイプ</param>
        /// <param name="nValue">機器情報の設定項目が取得できる値のうち、適合しているか判断したい値</param>
        /// <returns>true[対応している場合] false[対応していない場合]</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsValidPropertyValue(int propertyType, int nValue)
        {
            // Accepts nValue only when it equals one of the listed options, scanned in list order.
            // A null or empty list gives false. For example, options {0, 5, 10} accept 5 and
            // refuse 7.
            int nCount, i;
            ReadOnlyCollection<int> opList = null;

            //サポートしていない場合は、処理しない
            if (false == IsSupportProperty(this.ModelNo, propertyType)) return (false);

            opList = null;
            if (RetClassSucceeded != (GetOption(this.ModelNo, propertyType, ref opList) & 0xFFFF0000))
            {
                //指定した機器情報の設定項目の適合要求に失敗
                return (false);
            }

            if (null == opList)
            {
                return (false);
            }

            nCount = opList.Count;
            if (0 < nCount)
            {
                for (i = 0; i < nCount; i++)
                {
                    if (nValue == opList[i])
                    {
                        //選択肢を発見
                        return (true);
                    }
                }
            }

            return (false);
        }

        /// <summary>
        /// Reads options 0 and 1 as an inclusive minimum and maximum and ignores any further
        /// entries. For example, {10, 20} accepts 10 and 20 and refuses 9 and 21. A list of fewer
        /// than two options gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsValidPropertyRange(int propertyType, int nValue)
        {
            ReadOnlyCollection<int> opList = null;

            //サポートしていない場合は、処理しない
            if (false == IsSupportProperty(this.ModelNo, propertyType)) return (false);

            opList = null;
            if (RetClassSucceeded != (GetOption(this.ModelNo, propertyType, ref opList) & 0xFFFF0000))
            {
                //指定した機器情報の設定項目の適合要求に失敗
                return (false);
            }

            if (null == opList)
            {
                return (false);
            }

            if (2 > opList.Count)
            {
                return (false);
            }

            if (nValue < opList[0])
                return false;

            return (nValue <= opList[1]) ? true : false;
        }

        /// <summary>
        /// 機器情報:機器情報の設定項目文字列を受け付けられるかを判定する
        /// </summary>
        /// <param name="propertyType">機器情報の設定項目タイプ</param>
        /// <param name="propertyString">判断したい設定項目文字列</param>
        /// <returns>true[対応している場合] false[対応していない場合]</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsValidPropertyString(int propertyType, string propertyString)
        {
            // The base accepts no string.
            return false;
        }


        /// <summary>
        /// 機器情報:DLLの戻り値からエラー区分を取得する
        /// </summary>
        /// <param name="nRetCode">機器情報が返したDLLの戻り値</param>
        /// <returns>DLLの戻り値からエラー区分を返却</returns>
        public static int GetDllErrClass(int nRetCode)
        {
            // The shift is applied to the unsigned value, so the class comes back between 0 and
            // 65535 even when bit 31 is set. For example, the code from MakeDllRetCode(19003,
            // 19007) gives 19003.
            return (int)((uint)nRetCode >> 16);
        }

        /// <summary>
        /// 機器情報:DLLの戻り値からエラー詳細を取得する
        /// </summary>
        /// <param name="nRetCode">機器情報が返したDLLの戻り値</param>
        /// <returns>DLLの戻り値からエラー詳細を返却</returns>
        public static int GetDllErrDetail(int nRetCode)
        {
            // Keeps the lower 16 bits. For example, 1245203000 gives 19000.
            return (nRetCode & 0xFFFF);
        }

        /// <summary>
        /// 成功判定
        /// </summary>
        /// <param name="nRetCode">DLLの戻り値</param>
        /// <returns>対象が成功値であればtrue。 対象が失敗値であればfalseを返却する。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsSuccess(int nRetCode)
        {
            // Only the class half is compared, so any detail paired with class 19000 counts as
            // success.
            return (RetClassSucceeded == (nRetCode & unchecked((int)0xFFFF0000)) ? true : false);
        }

#endregion

        /// <summary>
        /// Builds the attribute table first and only then sets the flag. From that point, SetValue
        /// starts calling AdjustProperties. The model number is not used here.
        /// </summary>
        public virtual void Initialize(int modelNo)
        {
            //プロパティの属性テーブルを作成する
            CreatePropertyAttributeTable();

            //初期化完了フラグを立てる
            m_bInitialized = true;
        }

        /// <summary>
        /// Passes -1, which the base Initialize(int) does not read.
        /// </summary>
        public virtual void Initialize()
        {
            Initialize(-1);
        }


#region static

        /// <summary>
        /// Linear membership test against the fixed recorder model list. An empty list would give
        /// false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsNwdrModel(ModelRecorder modelNo)
        {
            int nIndexLoop;
            int nNumOfArray;

            var target = m_ModelNwdrs;
            nNumOfArray = target.Length;
            nIndexLoop = 0;
            if (0 < nNumOfArray)
            {
                do
                {
                    if (target[nIndexLoop] == modelNo)
                    {
                        //NWDR対応モデルであることを確認
                        return true;
                    }
                    nIndexLoop++;

                } while (nIndexLoop < nNumOfArray);
            }

            return false;
        }

        /// <summary>
        /// Linear membership test against the fixed encoder model list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsEncoderModel(ModelCamera modelNo)
        {
            int nIndexLoop;
            int nNumOfArray;

            var target = m_ModelEncoders;
            nNumOfArray = target.Length;
            nIndexLoop = 0;
            if (0 < nNumOfArray)
            {
                do
                {
                    if (target[nIndexLoop] == modelNo)
                    {
                        //Encoder対応モデルであることを確認
                        return true;
                    }
                    nIndexLoop++;
                } while (nIndexLoop < nNumOfArray);
            }

            return (false);
        }

#endregion

        /// <summary>
        /// 機器情報:同じロットの機種を追加するときに、既存の配列数を取得する
        /// </summary>
        /// <param name="propertyType">機器情報の設定項目タイプ</param>
        /// <returns>取得できない場合はマイナスの値を返却</returns>
        public virtual int GetMaximumPropertyItemCount(int propertyType)
        {
            // A negative result means no count is available, and the base always gives -1.
            return -1;
        }

        /// <summary>
        /// 指定したデバイスの指定したモデルNoに該当する名前を返却する
        /// </summary>
        /// <param name="deviceType">デバイスタイプ</param>
        /// <param name="modelNo">モデルNo</param>
        /// <returns>
        /// モデル名
        /// </returns>
        public static string GetModelName(eSaDeviceKinds deviceType, int modelNo)
        {
            // Any missing level, whether the table, the device type or the model, gives an empty
            // string rather than an error.
            Hashtable modelNoHash = null;

            if (null == m_modelNameHash)
            {
                return string.Empty;
            }
            if (false == m_modelNameHash.ContainsKey(deviceType))
            {
                return string.Empty;
            }
            modelNoHash = (Hashtable)m_modelNameHash[deviceType];
            if (null == modelNoHash)
            {
                return string.Empty;
            }
            if (false == modelNoHash.ContainsKey(modelNo))
            {
                return string.Empty;
            }

            return ((string)modelNoHash[modelNo]);
        }

        ///<summary>
        ///モデル名ハッシュを返却します
        ///</summary>
        ///<returns>モデル名ハッシュ</returns>
        public static Hashtable CloneModelNameHash()
        {
            // Hashtable.Clone is shallow, so the per-device inner tables are shared with the
            // original.
            return ((Hashtable)m_modelNameHash.Clone());
        }

        /// <summary>
        /// モデル名ハッシュ（機器種別 → 機種No → モデル名）を機種Noの列挙から作る
        /// </summary>
        private static Hashtable CreateModelNameHash()
        {
            // Runs once, from the static initializer of m_modelNameHash, so the names are built
            // from the enums when the class is first used and not at run time.
            Hashtable modelNameHash = new Hashtable();
            // Each device type gets names only for the closed range between its two bounds. The
            // Camera range stops one below MC_OTHER and the Decoder range one below
            // NoOfDecoderModels, so those two values get no name.
            modelNameHash[eSaDeviceKinds.Recorder] = CreateModelNoHash(typeof(ModelRecorder), "MODEL_", (int)ModelRecorder.MODEL_PT400, (int)ModelRecorder.KX600);
            modelNameHash[eSaDeviceKinds.Camera] = CreateModelNoHash(typeof(ModelCamera), "MC_", 0, (int)ModelCamera.MC_OTHER - 1);
            modelNameHash[eSaDeviceKinds.Decoder] = CreateModelNoHash(typeof(ModelDecoder), string.Empty, 0, (int)ModelDecoder.NoOfDecoderModels - 1);
            return modelNameHash;
        }

        /// <summary>
        /// first ～ last の機種No → モデル名（列挙名から prefix を除き '_' を '-' に：MC_NT304_1 は NT304-1）。
        /// 同じ番号の別名（IPELAN など prefix の無い名前）より prefix の付いた名前を採る
        /// </summary>
        private static Hashtable CreateModelNoHash(Type models, string prefix, int first, int last)
        {
            Hashtable modelNoHash = new Hashtable();
            foreach (string name in Enum.GetNames(models))
            {
                // Enum.Parse returns the member for the name, and Convert.ToInt32 reads its
                // numeric value. Aliases that share a number therefore meet on the same key.
                int modelNo = Convert.ToInt32(Enum.Parse(models, name));
                bool prefixed = name.StartsWith(prefix, StringComparison.Ordinal);
                // A prefixed name always overwrites the entry, while an unprefixed one is stored
                // only if the number has none yet, so the result favours prefixed names whatever
                // order GetNames uses. With an empty prefix every name counts as prefixed, and the
                // alias later in GetNames order wins.
                if (first <= modelNo && modelNo <= last && (prefixed || !modelNoHash.ContainsKey(modelNo)))
                {
                    modelNoHash[modelNo] = (prefixed ? name.Substring(prefix.Length) : name).Replace('_', '-');
                }
            }
            return modelNoHash;
        }

        /// <summary>
        /// Virtual, so a derived class can return a default login name for its model in place of
        /// this fixed one.
        /// </summary>
        public virtual string GetDefaultAdminUserName()
        {
            return "admin";
        }

        public virtual string GetDefaultAdminPassword()
        {
            return "12345";
        }

        /// <summary>
        /// 文字列バージョンをPrimary versionとSecondary versionに分解
        /// </summary>
        /// <param name="strVer">対象バージョン</param>
        /// <param name="strMajor">Primary version</param>
        /// <param name="strMinor">Secndary version</param>
        public static void SplitVer(string strVer, ref string strMajor, ref string strMinor)
        {
            // On null or empty input neither output is written, so both keep whatever values the
            // caller passed in.
            if (string.IsNullOrEmpty(strVer))
            {
                return;
            }

            // Only the first two dot-separated parts are used. For example, "1.02.3" gives major
            // "1" and minor "02".
            string[] ver = strVer.Split(new char[] { '.' });

            if (1 == ver.Length)
            {
                // Non-digits are stripped from the major part only. A version without a dot sets
                // the minor to empty text, and the numeric overload then leaves the caller's minor
                // unchanged.
                strMajor = RemoveCharExceptForNumeric(ver[0]);
                strMinor = "";
            }
            else
            {
                strMajor = RemoveCharExceptForNumeric(ver[0]);

                var minor_ver = ver[1];
                strMinor = minor_ver;
                if (null == minor_ver)
                {
                    strMinor = "0";
                }
                else
                {
                    // A single digit is taken as tenths, so ".5" compares like ".50". A lone '*'
                    // is kept as is so that it can still act as a wildcard.
                    if (1 == strMinor.Length)
                    {
                        if ('*' != strMinor[0])
                        {
                            strMinor = strMinor.Substring(0, 1) + "0";
                        }
                    }
                    else if (2 <= strMinor.Length)
                    {
                        // The minor is kept as text, so letters survive here: "1.2a" gives "2a",
                        // and "1.234" is cut to "23". A minor of "1*" is kept as it is for
                        // wildcard matching.
                        strMinor = strMinor.Substring(0, 2);
                    }
                }
            }
        }

        /// <summary>
        /// 文字列バージョンをPrimary versionとSecondary versionに分解
        /// </summary>
        /// <param name="strVer">対象バージョン</param>
        /// <param name="nMajor">Primary version</param>
        /// <param name="nMinor">Secndary version</param>
        /// <exception cref="OverflowException"></exception>
        public static void SplitVer(string strVer, ref int nMajor, ref int nMinor)
        {
            string strTmp = null;
            string strMajor = null, strMinor = null;

            strMajor = null;
            strMinor = string.Empty;

            // Both strings start empty, so when SplitVer leaves them untouched for a null or empty
            // version, nothing is parsed and both numbers keep the caller's values.
            strMajor = string.Empty;
            strMinor = string.Empty;

            SplitVer(strVer, ref strMajor, ref strMinor);

            strTmp = RemoveCharExceptForNumeric(strMajor);

            if (0 < strTmp.Length)
            {
                // Convert.ToInt32 throws OverflowException when the digit run is beyond the range
                // of int, such as a major of eleven nines.
                nMajor = Convert.ToInt32(strTmp);
            }

            // Stripping non-digits here reads a minor of "2a" as 2. A lone "*" contributes
            // nothing, so nMinor keeps the value passed in, which is 0 when called from
            // IsSupportModel.
            strTmp = RemoveCharExceptForNumeric(strMinor);

            if (0 < strTmp.Length)
            {
                nMinor = Convert.ToInt32(strTmp);
            }

            return;
        }

        /// <summary>
        /// クラスのダンプ情報を出力する
        /// </summary>
        /// <param name="dump">ダンプ情報</param>
        /// <returns>ダンプ情報の取得処理結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Dump(ref string dump)
        {
            bool bResult = false;

            Exception e = null;

            try
            {
                #region dump
                // The output is cleared first, so the catch logs only what was built before the
                // failure.
                dump = string.Empty;

                bool bTmp = m_bInitialized;
                dump += string.Format("IsInitialized:" + "{0}\n", bTmp.ToString());

                dump += string.Format("Device type:" + "{0}\n", DeviceType);

                dump += string.Format("Model no:" + "{0}\n", ModelNo);

                dump += string.Format("Model name:" + "{0}\n", ModelName);

                dump += string.Format("Version:" + "{0}\n", Version);

                dump += string.Format("Serial no:" + "{0}\n", SerialNo);

                dump += string.Format("Login user name:" + "{0}\n", LoginAdminUserName);

                // The password line always shows a fixed mask, and LoginAdminPassword is not read
                // for it.
                dump += string.Format("Login password:" + "{0}\n", "********");


                #endregion dump

                bResult = true;
            }
            catch (Exception ex)
            {
                e = ex;
                bResult = false;
                // An exception from any virtual getter is logged along with the partial dump and
                // reported as false instead of propagating.
                SharedInstance.AppLog.Write(e.ToString() + "\n" + dump);
            }

            return (bResult);
        }

        /// <summary>
        /// Size of the property slot array. The constructor calls it before derived fields are set,
        /// so an override should return a constant.
        /// </summary>
        protected virtual int GetMaximumPropertyTypeCount()
        {
            return (0);
        }

        /// <summary>
        /// Packs the class into the upper 16 bits and the detail into the lower 16. For example,
        /// (19000, 19000) gives 19000 * 65536 + 19000 = 1245203000. A detail of 65536 or more would
        /// spill into the class bits.
        /// </summary>
        protected virtual int MakeDllRetCode(int nRetClass, int nRetDetail)
        {
            return ((int)((nRetClass << 16) | nRetDetail));
        }

        /// <summary>
        /// 機種依存クラスインスタンスを取得する
        /// </summary>
        /// <param name="deviceType">データを取得する対象デバイスのデバイスタイプ</param>
        /// <param name="nModelNo">機種No</param>
        /// <param name="findVer">バージョンの検索方法</param>
        /// <param name="nVerMajor">メジャーバージョン</param>
        /// <param name="nVerMinor">マイナーバージョン</param>
        /// <param name="ctlClass">機種依存クラス</param>
        /// <returns>処理結果を返却する。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        protected static bool FindCtrlClass(eSaDeviceKinds deviceType, int nModelNo, FindVersion findVer, int nVerMajor, int nVerMinor, ref Type ctlClass)
        {
            // Chooses the control class for one model from the version-keyed table of
            // m_SupportedCtrlClassTypes. An exact or wildcard minor match on the same major
            // version wins at once. Otherwise, with IsMatchOrLater, the highest candidate
            // is kept and then checked against the requested version. Any exception while parsing
            // a table key is logged and yields false with ctlClass left null.
            const bool tr = true;
            string version = null, verMinor = null;
            IDictionaryEnumerator idEnumerator = null;
            Type ctlCls = null;
            int nFtMaj = 0, nFtMin_Real = 0, nFtMaj_Match = 0, nFtMin_Match = 0;
            Exception ex = null;
            string strStar = null;

            verMinor = null;
            idEnumerator = null;
            ex = null;
            ctlClass = null;

            // A model number that is not registered for this device type gives false before any
            // version string is parsed.
            if (false == m_SupportedCtrlClassTypes[(int)deviceType].ContainsKey(nModelNo))
            {
                return false;
            }

            // FindCtrlClass needs the device-type slot to be populated. The model check just above
            // already guarantees the model key exists.
            Dictionary<string, Type> find_list = m_SupportedCtrlClassTypes[(int)deviceType][nModelNo];

            // * 対応処理
            string strVer = string.Format("{0:d2}", nVerMinor);

            // strVer, built just above, is the requested minor with at least two digits: for
            // example, 5 becomes "05". This lines it up with the two-character minors that
            // SplitVer makes from the table keys.
            nFtMaj_Match = 0;
            nFtMin_Match = 0;
            ctlCls = null;
            try
            {
                version = null;
                strStar = null;
                verMinor = null;
                idEnumerator = (IDictionaryEnumerator)find_list.GetEnumerator();
                while (idEnumerator.MoveNext())
                {
                    version = (string)idEnumerator.Key;

                    // strStar receives the major part as digits only. A key whose major part has
                    // no digits makes Convert.ToInt32 throw, which ends the whole search through
                    // the catch.
                    SplitVer(version, ref strStar, ref verMinor);

                    nFtMaj = Convert.ToInt32(strStar);

                    //メジャーバージョンが合ったら、機種依存クラスの取り出し
                    if (nVerMajor != nFtMaj)
                    {
                        continue;
                    }

                    //マイナーバージョンに「*」のない完全一致の検索
                    if (tr == Regex.IsMatch(strVer, verMinor.Replace("*", "[0-9]")))
                    {
                        nFtMaj_Match = nVerMajor;
                        nFtMin_Match = nVerMinor;
                        ctlCls = (Type)idEnumerator.Value;
                        break;
                    }

                    //以降マッチ判定
                    if (findVer == FindVersion.IsMatchOrLater)
                    {
                        // For the "or later" search, a wildcard counts as its highest digit. For
                        // example, "1*" is compared as 19 and "2" (already padded to "20") as 20.
                        verMinor = verMinor.Replace("*", "9");
                        nFtMin_Real = Convert.ToInt32(verMinor);

                        //「*」がある中で、最大の機種依存クラスを取得する
                        if (nFtMaj_Match < nFtMaj || nFtMin_Match <= nFtMin_Real)
                        {
                            nFtMaj_Match = nFtMaj;
                            nFtMin_Match = nFtMin_Real;
                            ctlCls = (Type)idEnumerator.Value;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                ex = e;
                SharedInstance.AppLog.Write("Failed CreateInstance..." + ex.ToString());
                return false;
            }

            if (null == ctlCls)
            {
                //機種依存クラスが見つからない
                return (false);
            }

            // The best "or later" candidate is rejected if the requested version is below it. For
            // example, a request for 3.05 fails against a candidate of 3.19 when no entry matches
            // 3.05 itself; an exact or wildcard match holds the requested version and passes.
            if (findVer == FindVersion.IsMatchOrLater)
            {
                if (nVerMajor < nFtMaj_Match) return (false);
                if (nVerMinor < nFtMin_Match) return (false);
            }

            ctlClass = ctlCls;

            return tr;
        }

        /// <summary>
        /// 文字列から数値以外の文字を除いた文字列を取得する
        /// </summary>
        /// <param name="strText">除外する文字列</param>
        /// <returns>数値文字列を返す</returns>
        protected static string RemoveCharExceptForNumeric(string strText)
        {
            if (string.IsNullOrEmpty(strText))
            {
                return string.Empty;
            }

            var resBuf = new StringBuilder();

            int nNumOfArray = strText.Length;
            int nIndex = 0;
            if (0 < nNumOfArray)
            {
                do
                {
                    // char.IsDigit accepts any Unicode decimal digit, so such characters are kept.
                    // For example, "v1.2b" becomes "12". Convert.ToInt32 later rejects non-ASCII
                    // digits with FormatException.
                    if (true == char.IsDigit(strText[nIndex]))
                    {
                        resBuf.Append(strText[nIndex]);
                    }

                    nIndex++;
                } while (nIndex < nNumOfArray);
            }

            return resBuf.ToString();
        }


        /// <summary>
        /// 各プロパティのメタ情報を格納するハッシュを生成する.
        /// </summary>
        protected virtual void CreatePropertyAttributeTable()
        {
            // The base leaves this table empty. After Initialize, GetPropertyAttribute then
            // reports class 19004 with detail 19004 for every id, instead of detail 19002.
            m_PropertyAttributeHash = new Dictionary<int, DevicePropertyAttribute>();
        }

        /// <summary>
        /// Does nothing in the base.
        /// </summary>
        protected virtual void RemoveProperty(int devicePropertyType)
        {
        }

#region //private

        /// <summary>
        /// The first registration of a version string for a model wins, and later duplicates are
        /// ignored. Nothing is added while the table or the device-type slot is still null.
        /// </summary>
        private void AddDeviceCtrlClassTable(
            eSaDeviceKinds deviceType, int modelNo, Type ctlClsType, string deviceVersion)
        {
            if (null != m_SupportedCtrlClassTypes && null != m_SupportedCtrlClassTypes[(int)deviceType])
            {
                if (false == m_SupportedCtrlClassTypes[(int)deviceType].ContainsKey(modelNo))
                {
                    // The inner table for a model is created on first use. Its string keys are the
                    // version strings that FindCtrlClass later splits with SplitVer and compares
                    // against the requested version.
                    m_SupportedCtrlClassTypes[(int)deviceType][modelNo] = new Dictionary<string, Type>();
                }

                if (false == m_SupportedCtrlClassTypes[(int)deviceType][modelNo].ContainsKey(deviceVersion))
                {
                    m_SupportedCtrlClassTypes[(int)deviceType][modelNo].Add(deviceVersion, ctlClsType);
                }
            }
        }

#endregion
    }

#endregion
}
