namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.ASMDownloadQueue.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   このプロパティを使用して、厳密に型指定されたこのリソース クラスを使用して
        ///   すべてのリソース検索を実行します。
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
        ///   「到着順」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_0001 {
            get {
                return ResourceManager.GetString("BTN_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「エラー順」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_0002 {
            get {
                return ResourceManager.GetString("BTN_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「再ダウンロード」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_0003 {
            get {
                return ResourceManager.GetString("BTN_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「処理中止」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_0004 {
            get {
                return ResourceManager.GetString("BTN_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「終了」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_0005 {
            get {
                return ResourceManager.GetString("BTN_0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「削除」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_0006 {
            get {
                return ResourceManager.GetString("BTN_0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「中止」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string DL_STATUS_CANCELED {
            get {
                return ResourceManager.GetString("DL_STATUS_CANCELED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「処理中」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string DL_STATUS_DOWNLOADING {
            get {
                return ResourceManager.GetString("DL_STATUS_DOWNLOADING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ＤＶＤ書込み失敗」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string DL_STATUS_FAILED_TO_BURN {
            get {
                return ResourceManager.GetString("DL_STATUS_FAILED_TO_BURN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「障害」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string DL_STATUS_NG {
            get {
                return ResourceManager.GetString("DL_STATUS_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「データ無」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string DL_STATUS_NODATA {
            get {
                return ResourceManager.GetString("DL_STATUS_NODATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「未処理」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string DL_STATUS_NOTYET {
            get {
                return ResourceManager.GetString("DL_STATUS_NOTYET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「完了」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string DL_STATUS_OK {
            get {
                return ResourceManager.GetString("DL_STATUS_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「メインソフトの起動に失敗しました。
        ///ソフトの再インストールを行ってください。」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_MSG_BOOT_0001 {
            get {
                return ResourceManager.GetString("ERR_MSG_BOOT_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ダウンロードキューの起動に失敗しました。
        ///ソフトの再インストールを行ってください。」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_MSG_BOOT_0002 {
            get {
                return ResourceManager.GetString("ERR_MSG_BOOT_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「エラー」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string ERR_MSG_TITLE_BOOT {
            get {
                return ResourceManager.GetString("ERR_MSG_TITLE_BOOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}ファイルが作成できませんでした。」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string FILE_SAVE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("FILE_SAVE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「エラー」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string FILE_SAVE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("FILE_SAVE_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「開始」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string HEADER_0001 {
            get {
                return ResourceManager.GetString("HEADER_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「機器名」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string HEADER_0002 {
            get {
                return ResourceManager.GetString("HEADER_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイル名」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string HEADER_0003 {
            get {
                return ResourceManager.GetString("HEADER_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ステータス」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string HEADER_0004 {
            get {
                return ResourceManager.GetString("HEADER_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ダウンロードキュー」 に類似した型の ローカライズされた文字列を検索します。
        /// </summary>
        public static string TITLE {
            get {
                return ResourceManager.GetString("TITLE", resourceCulture);
            }
        }
    }
}
