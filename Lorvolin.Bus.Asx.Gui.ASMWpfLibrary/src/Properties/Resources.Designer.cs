namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.Properties
{
    /// <summary>
    ///  ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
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
        ///  このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対
        ///  する現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap base_01_f {
            get {
                object obj = ResourceManager.GetObject("base_01_f", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap base_01_n {
            get {
                object obj = ResourceManager.GetObject("base_01_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap base_02_f {
            get {
                object obj = ResourceManager.GetObject("base_02_f", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap base_02_n {
            get {
                object obj = ResourceManager.GetObject("base_02_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap base_time {
            get {
                object obj = ResourceManager.GetObject("base_time", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_01 {
            get {
                object obj = ResourceManager.GetObject("button_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_02 {
            get {
                object obj = ResourceManager.GetObject("button_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_03 {
            get {
                object obj = ResourceManager.GetObject("button_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_04 {
            get {
                object obj = ResourceManager.GetObject("button_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_05 {
            get {
                object obj = ResourceManager.GetObject("button_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_06 {
            get {
                object obj = ResourceManager.GetObject("button_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_07 {
            get {
                object obj = ResourceManager.GetObject("button_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_08 {
            get {
                object obj = ResourceManager.GetObject("button_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_09 {
            get {
                object obj = ResourceManager.GetObject("button_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_10 {
            get {
                object obj = ResourceManager.GetObject("button_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_11 {
            get {
                object obj = ResourceManager.GetObject("button_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_12 {
            get {
                object obj = ResourceManager.GetObject("button_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_13 {
            get {
                object obj = ResourceManager.GetObject("button_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_14 {
            get {
                object obj = ResourceManager.GetObject("button_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_15 {
            get {
                object obj = ResourceManager.GetObject("button_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_16 {
            get {
                object obj = ResourceManager.GetObject("button_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_17 {
            get {
                object obj = ResourceManager.GetObject("button_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_18 {
            get {
                object obj = ResourceManager.GetObject("button_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap button_19 {
            get {
                object obj = ResourceManager.GetObject("button_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap line_01 {
            get {
                object obj = ResourceManager.GetObject("line_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap line_02 {
            get {
                object obj = ResourceManager.GetObject("line_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap scrollbar {
            get {
                object obj = ResourceManager.GetObject("scrollbar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap slider_base {
            get {
                object obj = ResourceManager.GetObject("slider_base", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap slider_handle {
            get {
                object obj = ResourceManager.GetObject("slider_handle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap spot {
            get {
                object obj = ResourceManager.GetObject("spot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   24H のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_BTN_24H {
            get {
                return ResourceManager.GetString("STR_BTN_24H", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カレンダー のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_BTN_CALENDER {
            get {
                return ResourceManager.GetString("STR_BTN_CALENDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未来から のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_BTN_FUTURE {
            get {
                return ResourceManager.GetString("STR_BTN_FUTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次へ のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_BTN_NEXT {
            get {
                return ResourceManager.GetString("STR_BTN_NEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   過去から のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_BTN_PAST {
            get {
                return ResourceManager.GetString("STR_BTN_PAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前へ のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_BTN_PREV {
            get {
                return ResourceManager.GetString("STR_BTN_PREV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時間間隔 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_BTN_SCALE_CHANGE {
            get {
                return ResourceManager.GetString("STR_BTN_SCALE_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時刻 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_CAPTION_REC {
            get {
                return ResourceManager.GetString("STR_CAPTION_REC", resourceCulture);
            }
        }
    }
}
