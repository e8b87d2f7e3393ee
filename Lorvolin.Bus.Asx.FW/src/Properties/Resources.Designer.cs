namespace Lorvolin.Bus.Asx.FW.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.FW.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0001 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0001", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0002 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0002", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0003 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0003", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0004 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0004", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0005 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0005", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0006 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0006", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0007 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0007", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0008 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0008", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0009 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0009", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0010 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0010", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0011 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0011", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0012 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0012", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0013 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0013", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0014 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0014", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0015 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0015", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0016 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0016", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0017 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0017", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0018 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0018", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0019 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0019", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0020 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0020", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0021 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0021", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0022 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0022", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0023 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0023", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0024 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0024", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0025 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0025", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0026 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0026", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0027 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0027", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0028 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0028", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0029 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0029", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0030 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0030", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0031 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0031", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0032 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0032", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0033 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0033", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0034 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0034", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0035 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0035", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0036 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0036", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0037 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0037", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0038 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0038", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0039 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0039", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0040 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0040", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0041 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0041", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0042 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0042", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0043 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0043", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0044 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0044", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0045 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0045", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0046 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0046", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0047 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0047", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0048 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0048", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0049 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0049", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0050 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0050", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0051 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0051", resourceCulture);
            }
        }
        
        public static string EXTERNAL_RECEIVE_ERROR_MESSAGE_0052 {
            get {
                return ResourceManager.GetString("EXTERNAL_RECEIVE_ERROR_MESSAGE_0052", resourceCulture);
            }
        }
    }
}
