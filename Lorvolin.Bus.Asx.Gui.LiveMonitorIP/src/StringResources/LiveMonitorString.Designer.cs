namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.StringResources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder が ResGen
    // または Visual Studio のようなツールを使用して .ResX ファイルから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen を実行し直すか、
    // または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LiveMonitorString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LiveMonitorString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.LiveMonitorIP.StringResources.LiveMonitorString", typeof(LiveMonitorString).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドの CurrentUICulture プロパティをすべてのリソース・ルックアップに対してオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   「画像処理中です。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COM_MSG_VISIBILITY_ENHANCEMENT_TEXT {
            get {
                return ResourceManager.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ライブモニター」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_NOTING {
            get {
                return ResourceManager.GetString("LIV_MNU_NOTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「シーケンス再開」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_SEQUENCERESUMPTION {
            get {
                return ResourceManager.GetString("LIV_MNU_SEQUENCERESUMPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「シーケンス停止」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_SEQUENCESTOP {
            get {
                return ResourceManager.GetString("LIV_MNU_SEQUENCESTOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「BMP
        ///(*.bmp)|*.bmp||
        ///」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_ETC_BMPFILETYPE1 {
            get {
                return ResourceManager.GetString("MF_ETC_BMPFILETYPE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「JPEG
        ///(*.jpg)|*.jpg|All File(*.*)|*.*||
        ///」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_ETC_FILETYPE1 {
            get {
                return ResourceManager.GetString("MF_ETC_FILETYPE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「オートモードに失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_AUTOMODE_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_AUTOMODE_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「パタンの実行に失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_FISHEYE_PAD_ERR_TITLE1 {
            get {
                return ResourceManager.GetString("MF_MSG_FISHEYE_PAD_ERR_TITLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「パタンの実行に失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_FISHEYE_PAD_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_FISHEYE_PAD_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「オートモードに失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_FISHEYEDECODE_AUTOMODE_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_FISHEYEDECODE_AUTOMODE_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「保存位置に移動しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_FISHEYEDECODE_PRESET_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_FISHEYEDECODE_PRESET_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「画像取得エラー。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_IMAGE_GET_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_IMAGE_GET_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プリセットの登録に失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_PRESETENTRY_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_PRESETENTRY_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プリセットパトロール登録」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_PRESETENTRY_TITLE1 {
            get {
                return ResourceManager.GetString("MF_MSG_PRESETENTRY_TITLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「印刷」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_PRINT_TITLE1 {
            get {
                return ResourceManager.GetString("MF_MSG_PRINT_TITLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「印刷イメージのキャプチャーに失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_SAVE_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_SAVE_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「名前を付けて保存」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_SAVE_TITLE1 {
            get {
                return ResourceManager.GetString("MF_MSG_SAVE_TITLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ライブ画像がありません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PRINT_MSG_IMAGE_ERR1 {
            get {
                return ResourceManager.GetString("PRINT_MSG_IMAGE_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「印&apos;刷」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PRINT_MSG_TITLE1 {
            get {
                return ResourceManager.GetString("PRINT_MSG_TITLE1", resourceCulture);
            }
        }
    }
}
