namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.DateTimeControl.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.DateTimeControl.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap DateTimeIcon {
            get {
                object obj = ResourceManager.GetObject("DateTimeIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   「ABSOLUTE」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_ABSOLUTE {
            get {
                return ResourceManager.GetString("STR_ABSOLUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「EndDateFilter」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_ABSOLUTE_END_DATE {
            get {
                return ResourceManager.GetString("STR_ABSOLUTE_END_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「EndTimeFilter」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_ABSOLUTE_END_TIME {
            get {
                return ResourceManager.GetString("STR_ABSOLUTE_END_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Start」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_ABSOLUTE_FROM {
            get {
                return ResourceManager.GetString("STR_ABSOLUTE_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「StartDateFilter」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_ABSOLUTE_START_DATE {
            get {
                return ResourceManager.GetString("STR_ABSOLUTE_START_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「StartTimeFilter」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_ABSOLUTE_START_TIME {
            get {
                return ResourceManager.GetString("STR_ABSOLUTE_START_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「End」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_ABSOLUTE_TO {
            get {
                return ResourceManager.GetString("STR_ABSOLUTE_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「RELATIVE」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_RELATIVE {
            get {
                return ResourceManager.GetString("STR_RELATIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ALL」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_RELATIVE_DATE_RANGE_ALL {
            get {
                return ResourceManager.GetString("STR_RELATIVE_DATE_RANGE_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Last 12 Hours」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_RELATIVE_DATE_RANGE_LAST_12HOUR {
            get {
                return ResourceManager.GetString("STR_RELATIVE_DATE_RANGE_LAST_12HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Last 1 Hour」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_RELATIVE_DATE_RANGE_LAST_1HOUR {
            get {
                return ResourceManager.GetString("STR_RELATIVE_DATE_RANGE_LAST_1HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Last 7 Days」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_RELATIVE_DATE_RANGE_LAST_7DAYS {
            get {
                return ResourceManager.GetString("STR_RELATIVE_DATE_RANGE_LAST_7DAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Today」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_RELATIVE_DATE_RANGE_TODAY {
            get {
                return ResourceManager.GetString("STR_RELATIVE_DATE_RANGE_TODAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Yesterday」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_RELATIVE_DATE_RANGE_YESTERDAY {
            get {
                return ResourceManager.GetString("STR_RELATIVE_DATE_RANGE_YESTERDAY", resourceCulture);
            }
        }
    }
}
