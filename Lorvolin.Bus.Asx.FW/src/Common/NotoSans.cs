/*
 * Supplies one shared font, loaded from .ttf files in a Fonts folder beside the entry assembly, to
 * WPF code through FontFamily and to Windows Forms code through Font. The language selects the
 * file set: zh-CN and th get their own families, and any other value gets the JP family.
 * SetInitial stores a language and marks the singleton stale. The next Instance access then builds
 * a new object whose Initialize reruns ReadFontFile, which replaces the static collection and
 * clears the cached Font. SetNotoSans walks a control tree and applies Font to each control in it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using FontFamily = System.Windows.Media.FontFamily;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public class NotoSans
    {
        #region アプリケーション共用変数

        
        /// <summary>
        /// インスタンス
        /// </summary>
        private static NotoSans _notoSansManager;
        /// <summary>
        /// 同期用ロックオブジェクト
        /// </summary>
        private static object _syncRoot = new object();
        
        /// <summary>
        /// NotoSans disply font size
        /// </summary>
        private int _fontSize = 9;

        #endregion

        #region アプリケーション共用変数
          
        /// <summary>
        /// 初期化実行されているかを判定する為の変数。True:実行済み/false:未実行
        /// </summary>
        private static bool _initial = false; 
        /// <summary>
        /// 言語名の最適化
        /// </summary>
        private static string _language = "en";

        #endregion

        #region アプリケーション専用変数

        /// <summary>
        /// WPF版NotoSansFont
        /// </summary>
        private static FontFamily _fontFamily = null;
        /// <summary>
        /// WindowsForm版NotoSansFont
        /// </summary>
        private static Font _font = null;

        /// <summary>
        /// Holds the font files added from disk; Font builds its Windows Forms font from
        /// Families[0]. ReadFontFile replaces it on each reload.
        /// </summary>
        private static PrivateFontCollection _pfc = null;          


        #endregion

        #region コンストラクタ

        /// <summary>
        /// インスタンス作成
        /// </summary>
        private NotoSans()
        {
            Initialize();
        }

        /// <summary>
        /// NotoSansのインスタンスを取得する
        /// </summary>
        public static NotoSans Instance
        {
            // A new instance is built both on first use and whenever SetInitial has raised
            // _initial; the flag is cleared only after the rebuild, inside the lock.
            get
            {
                // シングルトンパターン
                if (_notoSansManager == null || _initial == true )
                {
                    lock (_syncRoot)
                    {
                        if (_notoSansManager == null || _initial == true)
                        {
                            _notoSansManager = new NotoSans();
                            // Clearing the flag here means one SetInitial call causes one reload,
                            // not one reload per access.
                            _initial = false;
                        }
                    }
                }
                return _notoSansManager;
            }
        }

        #endregion

        /// <summary>
        /// クラスの初期化を行う
        /// </summary>
        private void Initialize()
        {      
            // 参照時に設定したfontがnullの場合、参照元のフォントをNotoSansに変更。
            try
            {
                //NotoSansがインポートされていない場合も考慮する
                ReadFontFile();
            }
            catch
            {
                // ReadFontFile catches its own errors after it resolves the font directory, so
                // this catch sees earlier failures such as a bad directory path. By then the
                // collection has already been reset, so it stays empty and Font throws when it is
                // first built.
                Debug.WriteLine( "Make Notosans Excp." );
            }
       
        }

        /// <summary>
        /// WPFアプリケーションのFont取得
        /// </summary>
        public FontFamily FontFamily
        {
            // Null until a load succeeds. Because the field is static and only set on success, a
            // failed reload leaves the family from the previous language in place.
            get { return _fontFamily; }
        }
        /// <summary>
        /// WindowsFormアプリケーションのFont取得
        /// </summary>
        public Font Font
        {
            get 
            {
                //フォントが作成されていれば、そのフォントを返還する
                if (_font != null)
                {
                    return _font;
                }
                // Created on first use from the first family in the collection. This throws if no
                // font file was loaded. A reload clears it so it is rebuilt for the new language.
                return _font = new Font( _pfc.Families[0], _fontSize);
            }
        }

        /// <summary>
        /// Only records the language and marks the instance stale; nothing is loaded until the next
        /// Instance access.
        /// </summary>
        public static void SetInitial(string languege)
        {
            _language = languege;
            _initial = true;
        }

        /// <summary>
        /// WindowsFormControlへフォント設定を行う
        /// </summary>
        /// <param name="anyItem">指令系 SetNotoSans(v)</param>
        public void SetNotoSans(Control anyItem)
        {
            //引数にて指定したcontrol配下のcontrolを含めて、
            //フォントを指定する。
            try
            {
                // GetAllControl yields each child's subtree before its parent and ends with
                // anyItem itself, so the count includes anyItem.
                IEnumerable<Control> conrollist = GetAllControl(anyItem);
                Console.WriteLine("GetAllControl Count:" + conrollist.Count().ToString());
                //引数で指定したanyitemを含むcontrol配下のアイテムを
                //全てフォント適用する
                foreach (var item in conrollist )
                {
                    Console.Write(item.Name);
                    // Uses the Font property, which creates the font on first use.
                    item.Font = Font;
                    //タイマー的なアイテムならフォント指定を複数必要とする。
                    if (item is DateTimePicker)
                    {
                        ((DateTimePicker)item).CalendarFont = Font;
                    }
                }              
            }
            catch (Exception ex)
            {
                // Any exception, including Font throwing when no font file was found, ends the
                // loop, so controls later in the order keep their old font.
                Console.WriteLine("new Font: Excep: " + ex.StackTrace);
            }
        }


        /// <summary>
        /// フォントファイル読み込みメソッド
        /// </summary>
        private void ReadFontFile()
        {
            // Resets the static collection and the cached Font before loading, so a reload never
            // mixes files from two languages and Font is rebuilt from the new files.
            _pfc = new PrivateFontCollection();
            _font = null;
            // Uses the entry assembly's folder, not the folder of this library.
            String fontDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "/Fonts/";
            // The trailing "/" on the directory matters: the "./#family" names below resolve
            // relative to this URI, so "./" points inside Fonts only when the base ends with a
            // slash.
            Uri fontUri = new Uri(fontDirectory);
            try
            {
                string langName;
                string fontFamilyName;
                // The comparison is exact and case-sensitive against CultureInfo names, so "zh-CN"
                // selects the SC files, while "zh-cn" or "ja" falls through to JP.
                if( _language == System.Globalization.CultureInfo.GetCultureInfo( "zh-CN" ).Name )
                {
                    langName = "SC";
                    fontFamilyName = "./#NS garsaVik SC";
                }
                else if( _language == System.Globalization.CultureInfo.GetCultureInfo( "th" ).Name )
                {                    
                    langName = "Thai";
                    fontFamilyName = "./#NS garsaVik Thai";
                }
                else
                {
                    langName = "JP";
                    fontFamilyName = "./#NS garsaVik JP";
                }

                // Searches subfolders recursively for .ttf files whose names contain the language
                // tag, for example "*SC*.ttf". If no file matches, the collection stays empty. If
                // the directory is missing, GetFiles throws, and the empty catch skips the
                // FontFamily update below.
                foreach (var item in Directory.GetFiles(fontDirectory, "*" + langName + "*.ttf", SearchOption.AllDirectories))
                {
                    _pfc.AddFontFile(item);
                }

                // Runs only after the file search succeeds; the WPF family is resolved by name
                // from the folder, independently of the Forms collection filled above.
                _fontFamily = new FontFamily(fontUri, fontFamilyName);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 引数にて指定されたアイテム配下の全てのアイテムを返す。
        /// </summary>
        /// <param name="anyItem">指定コントロール</param>
        /// <returns>指定コントロール配下のコントロール郡</returns>
        private static IEnumerable<Control> GetAllControl(Control anyItem)
        {
            // Recursion through SelectMany yields each child's whole subtree, ending with that
            // child, before the parent. For a form holding panel P that contains button B, the
            // order is B, P, form.
            foreach (var item in anyItem.Controls.Cast<Control>().SelectMany(argCtrl => GetAllControl(argCtrl)))
            {
                Trace.Write(item.Name);
                yield return item;
            }
            Console.WriteLine("");
            yield return anyItem;
        }
    }
}
