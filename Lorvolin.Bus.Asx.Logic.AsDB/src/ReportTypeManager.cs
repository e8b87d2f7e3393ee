/*
 * Loads report filter settings from Shift_JIS CSV files and one XML file into lookup tables, then
 * answers queries that map alarm type names to equipment and camera places, list filter names per
 * alarm type, and turn incoming alarm events into an alarm type name. Load and Load2 run the same
 * pipeline in a fixed order: the ID lists (alarm types plus six filter categories) first, then the
 * report type CSV, whose rows are resolved to names through the alarm type list, then the XML
 * message table, and last CreateHashTable, which groups filter names by alarm type name. Load2
 * prefers files under the priority path and falls back to the default Reporting folder, recording
 * what happened in IsDefaultPath and ReadErrorFiles. All tables live in the one shared instance
 * and are read without locking. Most query methods return an empty collection or a single space,
 * not an exception, when nothing is loaded or nothing matches. CheckCsvFile and
 * CheckCsvFileReportId validate files without changing any state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using static Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.FMServerCameraInfoModel;


namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	/// <summary>
	/// レポート出力種別名取得クラス
	/// </summary>
	public class ReportTypeManager
	{
		/// <summary>
		/// XML要素名：loginfo
		/// </summary>
		private const string ELEMENT_LOGINFO = "loginfo";
		/// <summary>
		/// XML属性名：alarm_no
		/// </summary>
		private const string ATTRIBUTE_ALARMNO = "alarm_no";
		/// <summary>
		/// XML属性名：message
		/// </summary>
		private const string ATTRIBUTE_MESSAGE = "message";
		/// <summary>
		/// ReportTypeのDictionary                                         
		///     string     equipment_name
		///     int        equipment_id
		///     int        camera_id
		///     string     alarm_device 
		///     int        alarm_type
		///     string     alarm_type_name
		/// </summary>
		private Dictionary<string, Dictionary<int, Dictionary<int, Dictionary<string, Collection<int>>>>> _typeToPlaceTable;
		/// <summary>
		/// ReportIdAlarmTypeのDictionary
		///     int        equipment_id
		///     int        camera_id
		///     string     alarm_device 
		///     int        alarm_type
		///     string     alarm_type_name
		/// </summary>
		private Dictionary<int, Dictionary<int, Dictionary<string, Dictionary<int, Collection<string>>>>> _alarmToTypeTable;

		/// <summary>
		/// ReportTypeNameLogInfoのDictionary                        
		///     int        alarm_type
		///     string     message_id
		/// </summary>
		private Dictionary<int, string> _alarmToLogInfoTable;
		/// <summary>
		/// アラーム種別Information
		/// </summary>
		private List<IdInfo> _idAlarmTypeList;
		/// <summary>
		/// アラーム内容Information
		/// </summary>
		private List<IdInfo> _idAlarmContentList;
		/// <summary>
		/// 性別Information
		/// </summary>
		private List<IdInfo> _idSexList;
		/// <summary>
		/// 国Information
		/// </summary>
		private List<IdInfo> _idCountryList;
		/// <summary>
		/// 年齢Information
		/// </summary>
		private List<IdInfo> _idAgeList;
		/// <summary>
		/// 団体Information
		/// </summary>
		private List<IdInfo> _idGroupList;
		/// <summary>
		/// 審査結果Information
		/// </summary>
		private List<IdInfo> _idResultList;

		/// <summary>                                                                                                               
		/// 選択画面設定CSVファイル名（レポート出力）                                                                                
		/// </summary>                                                                                                              
		public const string _fileReportTypeName = "ReportType.csv";                                                                  
		/// <summary>                                                                                                               
		/// アラーム内容設定CSVファイル名（レポート出力）                                                                            
		/// </summary>                                                                                                              
		public const string _fileReportIdAlarmContentName = "ReportIdAlarmContent.csv";                                             
		/// <summary>                                                                                                               
		/// 性別設定CSVファイル名（レポート出力）                                                                                    
		/// </summary>                                                                                                              
		public const string _fileReportIdSexName = "ReportIdSex.csv";                                                                
		/// <summary>                                                                                                               
		/// 国設定CSVファイル名（レポート出力）                                                                                      
		/// </summary>                                                                                                              
		public const string _fileReportIdCountryName = "ReportIdCountry.csv";                                                       
		/// <summary>                                                                                                               
		/// 年齢設定CSVファイル名（レポート出力）                                                                                    
		/// </summary>                                                                                                              
		public const string _fileReportIdAgeName = "ReportIdAge.csv";                                                                
		/// <summary>                                                                                                               
		/// 団体設定CSVファイル名（レポート出力）                                                                                    
		/// </summary>                                                                                                              
		public const string _fileReportIdGroupName = "ReportIdGroup.csv";                                                            
		/// <summary>                                                                                                               
		/// 結果設定CSVファイル名（レポート出力）                                                                                    
		/// </summary>                                                                                                              
		public const string _fileReportIdResultName = "ReportIdResult.csv";                                                         
		/// <summary>                                                                                                               
		/// アラーム種別設定CSVファイル名（レポート出力）                                                                            
		/// </summary>                                                                                                              
		public const string _fileReportIdAlarmTypeName = "ReportIdAlarmType.csv";                                                   
                                                                                                                                                                                                                                 
		/// <summary>
		/// 出力種別情報csvファイルのデフォルトパス                                                                                  
		/// </summary>                                                                                                              
		private static readonly string _defaultPath = ConstantManager.GetApplicationXmlPath() + "\\Reporting";                    
		/// <summary>
		/// アラーム種別名対応情報xmlファイルのパス
		/// </summary>
		private static string _fileReportTypeNameLogInfo = ConstantManager.GetApplicationXmlPath() + "\\ReportTypeLogInfo.xml";
		/// <summary>
		/// 排他制御用オブジェクト
		/// </summary>
		private static object _syncRoot = new object();

		/// <summary>
		/// 一致しない時の出力種別名
		/// </summary>
		private string SPACE = " ";

		/// <summary>
		/// CSVファイル名リスト
		/// </summary>
		public List<string> CsvFiles { get; private set; } = new List<string>();

		/// <summary>
		/// キー：アラーム種別ID、　値：アラーム内容名リスト
		/// </summary>
		private Dictionary<string, Collection<string>> _typeToContentTable = new Dictionary<string, Collection<string>>();
		/// <summary>
		/// キー：アラーム種別ID、　値：性別名リスト
		/// </summary>
		private Dictionary<string, Collection<string>> _typeToSexTable = new Dictionary<string, Collection<string>>();
		/// <summary>
		/// キー：アラーム種別ID、　値：国名リスト
		/// </summary>
		private Dictionary<string, Collection<string>> _typeToCountryTable = new Dictionary<string, Collection<string>>();
		/// <summary>
		/// キー：アラーム種別ID、　値：年齢名リスト
		/// </summary>
		private Dictionary<string, Collection<string>> _typeToAgeTable = new Dictionary<string, Collection<string>>();
		/// <summary>
		/// キー：アラーム種別ID、　値：団体名リスト
		/// </summary>
		private Dictionary<string, Collection<string>> _typeToGroupTable = new Dictionary<string, Collection<string>>();
		/// <summary>
		/// キー：アラーム種別ID、　値：審査結果名リスト
		/// </summary>
		private Dictionary<string, Collection<string>> _typeToResultTable = new Dictionary<string, Collection<string>>();
		/// <summary>
		/// 展開先パス
		/// </summary>
		private string _priorityPath = RegistryMove.FileMoveInstallPass(@"C:\ProgramData\Lorvolin\ASM300\csv", @"C:\ProgramData\garsaVik\ASM300\csv");
		/// <summary>コンストラクタ</summary>
		private ReportTypeManager()
		{
			// Registers all eight CSV file names handled by this class in CsvFiles; no file is
			// read here, so the ID lists and nested tables stay null and the name tables stay
			// empty until Load or Load2 runs.
			APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "ReportTypeManager()");
			CsvFiles.Add(_fileReportTypeName);
			CsvFiles.Add(_fileReportIdAlarmContentName);
			CsvFiles.Add(_fileReportIdSexName);
			CsvFiles.Add(_fileReportIdCountryName);
			CsvFiles.Add(_fileReportIdAgeName);
			CsvFiles.Add(_fileReportIdGroupName);
			CsvFiles.Add(_fileReportIdResultName);
			CsvFiles.Add(_fileReportIdAlarmTypeName);
		}
		/// <summary>インスタンスを格納する変数</summary>
		private static ReportTypeManager _ReportTypeManager;
		/// <summary>
		/// インスタンス取得
		/// </summary>
		public static ReportTypeManager Instance
		{
			get
			{
				// Double-checked locking: the outer test skips the lock once the instance exists,
				// and the inner test stops two threads that both passed the outer test from each
				// building an instance.
				if (_ReportTypeManager == null)
				{
					lock (_syncRoot)
					{
						if (_ReportTypeManager == null)
						{
							_ReportTypeManager = new ReportTypeManager();
						}
					}
				}

				return _ReportTypeManager;
			}
		}
		/// <summary>
		/// 出力種別情報csvファイルとアラーム種別名対応情報xmlファイルを読み込む
		/// </summary>
		public void Load()
		{
			// Reads every file straight from the application XML folder, with no priority path and
			// no fallback, and leaves IsDefaultPath and ReadErrorFiles untouched. The alarm type
			// list is read first because ReadCsvFile resolves the type ID in each report row
			// against it and CreateHashTable builds one entry per alarm type. Ranges are 0 to 19
			// for alarm type IDs and 1 to 255 for the other categories; names are cut to 50
			// characters (alarm type, content, result) or 20 (sex, country, age, group). A missing
			// ID file gives an empty list, while a malformed one throws out of Load before the
			// later files are read.
			APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "Load()");
			// アラーム種別設定
			_idAlarmTypeList = ReadCsvFileReportId(ConstantManager.GetApplicationXmlPath() + "\\" + _fileReportIdAlarmTypeName, 0, 19, 50);
			// アラーム内容設定
			_idAlarmContentList = ReadCsvFileReportId(ConstantManager.GetApplicationXmlPath() + "\\" + _fileReportIdAlarmContentName, 1, 255, 50);
			// 性別設定
			_idSexList = ReadCsvFileReportId(ConstantManager.GetApplicationXmlPath() + "\\" + _fileReportIdSexName, 1, 255, 20);
			// 国設定
			_idCountryList = ReadCsvFileReportId(ConstantManager.GetApplicationXmlPath() + "\\" + _fileReportIdCountryName, 1, 255, 20);
			// 年齢設定
			_idAgeList = ReadCsvFileReportId(ConstantManager.GetApplicationXmlPath() + "\\" + _fileReportIdAgeName, 1, 255, 20);
			// 団体設定
			_idGroupList = ReadCsvFileReportId(ConstantManager.GetApplicationXmlPath() + "\\" + _fileReportIdGroupName, 1, 255, 20);
			// 結果設定
			_idResultList = ReadCsvFileReportId(ConstantManager.GetApplicationXmlPath() + "\\" + _fileReportIdResultName, 1, 255, 50);
			// 出力種別情報csvファイル
			ReadCsvFile(ConstantManager.GetApplicationXmlPath() + "\\" + _fileReportTypeName);
			// アラーム種別名対応情報xmlファイル読み込み
			ReadAlarmTypeLogInfoFile();
			// 読み込んだ情報を元に出力種別情報を作成する
			CreateHashTable();
		}

		/// <summary>
		/// 出力種別情報csvファイルとアラーム種別名対応情報xmlファイルを読み込む(起動時以外の時に使用する)
		/// </summary>
		public void Load2()
		{
			// Resets IsDefaultPath and creates a new ReadErrorFiles before anything else, because
			// GetIdInfo sets the flag and appends to that list, so the list must exist before the
			// first GetIdInfo call. Each ID file uses the same ranges and name lengths as Load.
			// Unlike Load, read errors are logged and absorbed, so an unreadable file ends up as
			// an empty list instead of stopping the load.
			APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "Load2()");
			// デフォルトパスを使用しないフラグOFF
			this.IsDefaultPath = false;
			// 読み込みCSVファイルリスト
			this.ReadErrorFiles = new List<string>();
			// アラーム種別設定
			_idAlarmTypeList = GetIdInfo(_fileReportIdAlarmTypeName, 0, 19, 50);
			// アラーム内容設定
			_idAlarmContentList = GetIdInfo(_fileReportIdAlarmContentName, 1, 255, 50);
			// 性別設定
			_idSexList = GetIdInfo(_fileReportIdSexName, 1, 255, 20);
			// 国設定
			_idCountryList = GetIdInfo(_fileReportIdCountryName, 1, 255, 20);
			// 年齢設定
			_idAgeList = GetIdInfo(_fileReportIdAgeName, 1, 255, 20);
			// 団体設定
			_idGroupList = GetIdInfo(_fileReportIdGroupName, 1, 255, 20);
			// 結果設定
			_idResultList = GetIdInfo(_fileReportIdResultName, 1, 255, 50);

			// errFlag means the report type CSV must come from the default folder; it is set when
			// the priority file is missing or fails to parse. A missing default file makes
			// ReadCsvFile do nothing, keeping whatever tables existed before this step, and a
			// failure part way leaves them partly filled, because ReadCsvFile replaces them before
			// it parses.
			bool errFlag = false;
			// 優先パスファイル
			string filePath = _priorityPath + "\\" + _fileReportTypeName;
			// 優先パスにファイルが存在したら
			if (File.Exists(filePath))
			{
				// 読み込みトライ
				try
				{
					// csvファイル読み込み
					this.ReadCsvFile(filePath);
				}
				catch (Exception ex)
				{
					// ログ出力
					APLog.Print("ReportTypeManager", APLog.LogLevel.Error, "Load2() " + filePath + "\nError = " + ex);
					// デフォルトフォルダファイル読み込みを行う
					errFlag = true;
					// 読み込みエラーファイルリストに追加
					this.ReadErrorFiles.Add(_fileReportTypeName);
				}
			}
			else
			{
				// デフォルトフォルダファイル読み込みを行う
				errFlag = true;
			}

			// デフォルトフォルダファイル読み込み
			if (errFlag)
			{
				// デフォルトパスを使用する場合「ON」
				this.IsDefaultPath = true;
				// 読み込みトライ
				try
				{
					// csvファイル読み込み
					this.ReadCsvFile(_defaultPath + "\\" + _fileReportTypeName);
				}
				catch (Exception ex)
				{
					// ログ出力
					APLog.Print("ReportTypeManager", APLog.LogLevel.Error, "Load2() Default " + _fileReportTypeName + "\nError = " + ex);
				}
			}

			// アラーム種別名対応情報xmlファイル読み込み
			ReadAlarmTypeLogInfoFile();
			// 読み込んだ情報を元に出力種別情報を作成する
			CreateHashTable();
		}
		/// <summary>
		/// Idリスト取得
		/// </summary>
		/// <param name="fileName">CSVファイル名</param>
		/// <param name="minNum">最小値</param>
		/// <param name="maxNum">最大値</param>
		/// <param name="maxDispName">表示文字最大値</param>
		/// <returns>Idリスト</returns>
		private List<IdInfo> GetIdInfo(string fileName, int minNum, int maxNum, int maxDispName)
		{
			// retInfo starts as an empty list and is replaced only by a successful read, so when
			// the priority and default files both fail the caller gets an empty list. A priority
			// file that exists but fails to parse is recorded in ReadErrorFiles; a missing one is
			// not, although both cases switch IsDefaultPath on. Relies on Load2 having created
			// ReadErrorFiles.
			List<IdInfo> retInfo = new List<IdInfo>();
			bool errFlag = false;
			// 優先パスファイル
			string filePath = _priorityPath + "\\" + fileName;
			// 優先パスにファイルが存在したら
			if (File.Exists(filePath))
			{
				// 読み込みトライ
				try
				{
					// csvファイル読み込み
					retInfo = this.ReadCsvFileReportId(filePath, minNum, maxNum, maxDispName);
				}
				catch (Exception ex)
				{
					// ログ出力
					APLog.Print("ReportTypeManager", APLog.LogLevel.Error, "GetIdInfo() " + filePath + "\nError = " + ex);
					// デフォルトフォルダファイル読み込みを行う
					errFlag = true;
					// 読み込みエラーファイルリストに追加
					this.ReadErrorFiles.Add(fileName);
				}
			}
			else
			{
				// デフォルトフォルダファイル読み込みを行う
				errFlag = true;
			}

			// デフォルトフォルダファイル読み込み
			if (errFlag)
			{
				// デフォルトパスを使用する場合「ON」
				this.IsDefaultPath = true;
				// 読み込みトライ
				try
				{
					// csvファイル読み込み
					retInfo = this.ReadCsvFileReportId(_defaultPath + "\\" + fileName, minNum, maxNum, maxDispName);
				}
				catch (Exception ex)
				{
					// ログ出力
					APLog.Print("ReportTypeManager", APLog.LogLevel.Error, "GetIdInfo() Default " + fileName + "\nError = " + ex);
				}
			}
			return retInfo;
		}
		///<summary>CSVファイルチェック処理</summary>
		///<param name="fileName">CSVファイルパス</param>
		///<returns>true:正常、false:異常</returns>
		public bool CheckCsvFile(string fileName)
		{
			// Validates a report type CSV without storing anything: after the header line, each
			// row must split on commas into exactly four non-empty fields, and the second to
			// fourth fields must parse as integers; field 0 is only checked for being non-empty.
			// These are the same row checks ReadCsvFile applies before it stores a row.
			const char DELIMITER = ',';		// 区切り記号
			string[] listInfo;				// 抽出データ格納変数
			bool success = false;			// 読み込み成功フラグ

			// UnauthorizedAccessException, for example from opening the file, is rethrown to the
			// caller; every other exception, including a missing file, is only logged and yields
			// false.
			try
			{
				//-----------------------
				// CSVファイルオープン                                                                                                                 
				//-----------------------
				Encoding enc = Encoding.GetEncoding("Shift_JIS");
				// An empty file passes: the header ReadLine returns null, Peek returns -1 and the
				// loop never runs. Commas are not escaped, so a field that contains a comma yields
				// extra fields and fails the four-field check.
				StreamReader reader = new StreamReader(fileName, enc);

				// 先頭行無視
				reader.ReadLine();

				// 終端まで読み込み ("Peek"は次の文字を取得して、その文字を消化しない）
				while (reader.Peek() >= 0)
				{
					// 抽出データを取得
					// "line"は1データの情報を収めた配列
					listInfo = reader.ReadLine().Split(DELIMITER);

					// データ数チェック
					if (listInfo.Length != 4)
					{
						// Each failure here is a plain Exception caught by the general handler
						// below, which turns it into a false result.
						Exception exception = new Exception();
						throw exception;
					}

					// 詳細データ取得
					for (int i = 0; i < 4; i++)
					{
						// 空文字チェック
						if (string.IsNullOrEmpty(listInfo[i]))
						{
							Exception exception = new Exception();
							throw exception;
						}
					}

					// データ変換
					int temp;
					// データ確認
					try
					{
						// The explicit throw inside this try is caught by the bare catch below,
						// which throws again, so either way the row ends as a false result.
						// Example: the row "A,2,x,5" fails on its third field.
						if ((false == int.TryParse(listInfo[1], out temp)) ||							// ChannelID
							(false == int.TryParse(listInfo[2], out temp)) ||							// アラートタイプ
							(false == int.TryParse(listInfo[3], out temp)))								// アラーム種別ID
						{
							Exception exception = new Exception();
							throw exception;
						}
					}
					catch
					{
						Exception exception = new Exception();
						throw exception;
					}
				}   // end while

				//-----------------------
				// CSVファイルクローズ
				//-----------------------
				reader.Close();
				reader.Dispose();
				reader = null;

				// Only reached when every row passed, so an exception anywhere above leaves
				// success false.
				success = true;
			}
			catch (UnauthorizedAccessException ex)
			{
				// ログ出力
				APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "CheckCsvFile() Error = " + ex);
				// アクセス権限のあるフォルダを指定してください、とメッセージを表示しセンターに送信
				throw;
			}
			catch (Exception ex)
			{
				// ログ出力
				APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "CheckCsvFile() Error = " + ex);
				// センター送信ないので、何もしない
			}

			return success;
		}
		///<summary>CSVファイルチェック処理</summary>
		///<param name="fileName">CSVファイルパス</param>
		///<param name="minNum">指定時の最小値</param>
		///<param name="maxNum">指定時の最大値</param>
		///<param name="maxDispName">表示文字最大値</param>
		///<returns>true:正常、false:異常</returns>
		public bool CheckCsvFileReportId(string fileName, int minNum, int maxNum, int maxDispName)
		{
			// Runs the same row parsing as ReadCsvFileReportId but only reports success: it
			// neither keeps the list nor writes a system error log, and
			// UnauthorizedAccessException still propagates. Row layout: field 0 is the ID, field 1
			// the display name, and any further fields are alarm type IDs.
			APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "CheckCsvFileReportId() fileName=" + fileName + ", minNum=" + minNum + ", maxNum=" + maxNum);
			bool retInfo = false;			// 読み込み成功フラグ
			try
			{
				const char DELIMITER = ',';		// 区切り記号
				string line;					// 読み込んだ1行分のデータ格納変数
				string[] listInfo;				// 抽出データ格納変数
				List<IdInfo> idInfo = new List<IdInfo>();

				//-----------------------
				// CSVファイルオープン                                                                                                                 
				//-----------------------
				Encoding enc = Encoding.GetEncoding("Shift_JIS");
				StreamReader reader = new StreamReader(fileName, enc);
				// The first line is treated as a header and discarded; data starts on the second
				// line.
				line = reader.ReadLine();		// 先頭行無視

				#region i=0:ID、i=1:表示文字列、i=2以降:アラーム種別でリスト設定
				// 終端まで読み込み ("Peek"は次の文字を取得して、その文字を消化しない）
				while (reader.Peek() >= 0)
				{
					// 値の初期化
					int id = 0;
					// These are reset per row, so one row's alarm type IDs never carry over to the
					// next.
					string name = string.Empty;
					List<int> alaemTypeId = new List<int>();

					line = reader.ReadLine();               // "line"にファイルから1行分のデータを代入
					// A row needs at least an ID and a name; the trailing alarm type fields may be
					// absent or empty.
					listInfo = line.Split(DELIMITER);   // "line"は1データの情報を収めた配列

					// データなしチェック
					if (listInfo.Length < 2)
					{
						throw new Exception("データ数エラー:" + line);
					}

					// 詳細データ取得
					for (int i = 0; i < listInfo.Length; i++)
					{
						// 数値型 0、2～4の項目
						switch (i)
						{
							case 0:
								if (string.IsNullOrEmpty(listInfo[i]))
								{
									throw new Exception("空文字エラー:" + line);
								}
								int parsedId;
								// The ID must be a non-empty integer; a value outside the range is
								// not an error here but drops the row further down.
								if (false == int.TryParse(listInfo[i], out parsedId))
								{
									throw new Exception("数値エラー:" + line);
								}
								id = parsedId;
								break;
							case 1:
								if (string.IsNullOrEmpty(listInfo[i]))
								{
									throw new Exception("空文字エラー:" + line);
								}
								// Overlong names are shortened, not rejected. Example: with
								// maxDispName 20, a 26-character name keeps its first 20
								// characters, and that shortened form is what the duplicate-name
								// check compares.
								if (listInfo[i].Length > maxDispName)
								{
									APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "ReadCsvFileReportId() 最大文字数オーバー：" + listInfo[i]);
									listInfo[i] = listInfo[i].Substring(0, maxDispName);
								}
								name = listInfo[i];
								break;
							default:
								// Empty alarm type fields are skipped and repeats within one row
								// are kept once. Example: "5,Name,2,2,,7" gives alarm types [2,
								// 7].
								if (false == string.IsNullOrEmpty(listInfo[i]))
								{
									int alaemTypeIdVal;
									if (false == int.TryParse(listInfo[i], out alaemTypeIdVal))
									{
										throw new Exception("数値エラー:" + line);
									}
									if (false == alaemTypeId.Contains(alaemTypeIdVal))
									{
										// 重複チェックしながら追加する
										alaemTypeId.Add(alaemTypeIdVal);
									}
								}

								break;
						}
					}   // end for i

					// Rows whose ID lies outside minNum..maxNum are left out silently and take no
					// part in the duplicate checks. Example: with the range 1..255, a row with ID
					// 0 is dropped without error.
					if (id >= minNum && id <= maxNum)
					{
						IdInfo info = new IdInfo(id, name, alaemTypeId);
						idInfo.Add(info);
					}
				}   // end while

				//-----------------------
				// 同一IDチェック
				//-----------------------
				for (int j = 0; j < idInfo.Count; j++)
				{
					// Pairwise check over the kept rows: any repeated ID or repeated (possibly
					// shortened) display name fails the whole file.
					for (int k = j + 1; k < idInfo.Count; k++)
					{
						if (idInfo[j].Id == idInfo[k].Id)
						{
							throw new Exception("同一IDエラー:" + idInfo[j].Id);
						}
						if (idInfo[j].Name == idInfo[k].Name)
						{
							throw new Exception("同一表示文字列エラー:" + idInfo[j].Name);
						}
					}
				}

				#endregion

				//-----------------------
				// CSVファイルクローズ
				//-----------------------
				reader.Close();
				reader.Dispose();
				reader = null;

				retInfo = true;
			}
			catch (UnauthorizedAccessException ex)
			{
				// ログ出力
				APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "CheckCsvFile() Error = " + ex);
				// アクセス権限のあるフォルダを指定してください、とメッセージを表示しセンターに送信
				throw;
			}
			catch (Exception ex)
			{
				// センター送信ないので、何もしない
				// ログ出力
				APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "CheckCsvFileReportId() Error = " + ex);
			}
			// End メッセージ
			return retInfo;
		}
		/// <summary>
		/// レポート設置場所取得
		/// </summary>
		/// <param name="reportTypeName">種別名</param>
		/// <returns>Key：カメラ名、　Value：equipment_id、　camera_id</returns>
		public Dictionary<string, Collection<int>> GetReportPlaceList(string reportTypeName)
		{
			// Builds the camera list for one alarm type name: for every equipment and camera ID
			// registered under that name in _typeToPlaceTable, the camera record is fetched
			// remotely and its name becomes the key, with [equipmentId, cameraId] as the value. An
			// unknown name, a table not yet loaded, or a null name gives an empty dictionary.
			APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "GetReportPlaceList()");
			Dictionary<string, Collection<int>> retInfo = new Dictionary<string, Collection<int>> { };
			try
			{
				if ((_typeToPlaceTable != null) && (_typeToPlaceTable.ContainsKey(reportTypeName)))
				{
					foreach (int equipmentId in _typeToPlaceTable[reportTypeName].Keys)
					{
						EquipmentModel equipmentModel = null;
						//機器情報取得
						ASDBRemoteObjectWrapper.GetEquipmentInfo(equipmentId, ref equipmentModel);

						// カメラ情報取得
						foreach (int cameraId in _typeToPlaceTable[reportTypeName][equipmentId].Keys)
						{
							// A fresh CameraModel per camera; the entry is keyed by whatever
							// CameraName the remote call leaves in it.
							CameraModel cameraModel = new CameraModel();
							//カメラ情報取得
							ASDBRemoteObjectWrapper.GetCameraInfo(cameraId, ref cameraModel);
							// When two cameras share a name, only the first one met is kept and
							// the other is logged, so the result can hold fewer entries than the
							// table has cameras.
							if (false == retInfo.ContainsKey(cameraModel.CameraName))
							{
								Collection<int> cmrInfo = new Collection<int>();
								cmrInfo.Add(equipmentId);
								cmrInfo.Add(cameraId);
								retInfo.Add(cameraModel.CameraName, cmrInfo);
							}
							else
							{
								APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "GetReportPlaceList() ■カメラ名重複：" + cameraModel.CameraName);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, such as a remote call throwing, is logged, and the entries gathered
				// so far are returned.
				APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "GetReportPlaceList() ex=" + ex);
			}
			return retInfo;
		}
		/// <summary>
		/// レポート選択イベントリスト取得
		/// </summary>
		/// <param name="reportTypeName">種別名</param>
		/// <param name="checkedIndices">選択したカメラ名のインデックス</param>
		/// <returns>Id管理Dictionary
		/// Key
		///     int        checked index
		/// Value
		///     Collection equipment_id
		///     Collection camera_id
		/// </returns>
		public Dictionary<int, Collection<int>> GetIdList(string reportTypeName, Collection<int> checkedIndices)
		{
			// Turns selected list indices back into IDs by walking the equipment and camera keys
			// of _typeToPlaceTable in the same nested order GetReportPlaceList uses and counting
			// every pair. Example: equipment 1 with cameras 10 and 11, then equipment 2 with
			// camera 20; index 2 maps to [2, 20].
			APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "GetAlarmInfoList()");
			Dictionary<int, Collection<int>> retInfo = new Dictionary<int, Collection<int>> { };
			try
			{
				if ((_typeToPlaceTable != null) && (_typeToPlaceTable.ContainsKey(reportTypeName)))
				{
					foreach (int index in checkedIndices)
					{
						// The counter restarts for each requested index, so the whole walk repeats
						// once per selected index.
						int loopIndex = 0;
						foreach (int equipmentId in _typeToPlaceTable[reportTypeName].Keys)
						{
							foreach (int cameraId in _typeToPlaceTable[reportTypeName][equipmentId].Keys)
							{
								// An index past the last pair matches nothing and adds no entry.
								if (index == loopIndex)
								{
									Collection<int> cmrInfo = new Collection<int>();
									cmrInfo.Add(equipmentId);
									cmrInfo.Add(cameraId);
									retInfo.Add(index, cmrInfo);
								}
								loopIndex++;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A repeated index in checkedIndices makes Add throw on its second match; that is
				// logged here and the entries added before it are returned.
				APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "GetAlarmInfoList() ex=" + ex);
			}
			return retInfo;
		}
		/// <summary>
		/// アラーム内容リスト取得
		/// </summary>
		/// <param name="reportTypeName">種別名</param>
		/// <returns>アラーム内容リスト</returns>
		public Collection<string> GetReportContentList(string reportTypeName)
		{
			// Each of these six getters returns the filter names CreateHashTable grouped under the
			// given alarm type name.
			return GetSelectNameListCommon(reportTypeName, _typeToContentTable);
		}
		/// <summary>
		/// 性別リスト取得
		/// </summary>
		/// <param name="reportTypeName">種別名</param>
		/// <returns>性別リスト</returns>
		public Collection<string> GetReportSexList(string reportTypeName)
		{
			return GetSelectNameListCommon(reportTypeName, _typeToSexTable);
		}
		/// <summary>
		/// 国リスト取得
		/// </summary>
		/// <param name="reportTypeName">種別名</param>
		/// <returns>国リスト</returns>
		public Collection<string> GetReportCountryList(string reportTypeName)
		{
			return GetSelectNameListCommon(reportTypeName, _typeToCountryTable);
		}
		/// <summary>
		/// 年齢リスト取得
		/// </summary>
		/// <param name="reportTypeName">種別名</param>
		/// <returns>年齢リスト</returns>
		public Collection<string> GetReportAgeList(string reportTypeName)
		{
			return GetSelectNameListCommon(reportTypeName, _typeToAgeTable);
		}
		/// <summary>
		/// 団体リスト取得
		/// </summary>
		/// <param name="reportTypeName">種別名</param>
		/// <returns>団体リスト</returns>
		public Collection<string> GetReportGroupList(string reportTypeName)
		{
			return GetSelectNameListCommon(reportTypeName, _typeToGroupTable);
		}
		/// <summary>
		/// 結果リスト取得
		/// </summary>
		/// <param name="reportTypeName">種別名</param>
		/// <returns>結果リスト</returns>
		public Collection<string> GetReportResultList(string reportTypeName)
		{
			return GetSelectNameListCommon(reportTypeName, _typeToResultTable);
		}
		/// <summary>
		/// レポート出力種別リストを取得する(共通処理)
		/// </summary>
		/// <param name="reportTypeName">種別名</param>
		/// <param name="dict">リストcollection</param>
		/// <returns>選択条件リスト</returns>
		private Collection<string> GetSelectNameListCommon(string reportTypeName, Dictionary<string, Collection<string>> dict)
		{
			Collection<string> retInfo = new Collection<string> { };
			try
			{
				if ((dict != null) && (dict.ContainsKey(reportTypeName)))
				{
					// For a known name the stored collection itself is returned, not a copy, so
					// changes a caller makes show up in the table until the next CreateHashTable
					// rebuild. An unknown or null name gives a new empty collection.
					retInfo = dict[reportTypeName];
				}
			}
			catch(Exception ex)
			{
				APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "GetSelectNameListCommon() ex=" + ex);
			}

			return retInfo;
		}

		/// <summary>
		/// リスト情報（アラーム内容）取得
		/// </summary>
		/// <returns>リスト情報（アラーム内容）</returns>
		public Collection<string> GetReportContentList()
		{
			// These six getters list every loaded name of a category in file order, regardless of
			// alarm type.
			return GetAllNameListCommon(_idAlarmContentList);
		}
		/// <summary>
		/// リスト情報（性別）取得
		/// </summary>
		/// <returns>リスト情報（性別）</returns>
		public Collection<string> GetReportSexList()
		{
			return GetAllNameListCommon(_idSexList);
		}
		/// <summary>
		/// リスト情報（国）取得
		/// </summary>
		/// <returns>リスト情報（国）</returns>
		public Collection<string> GetReportCountryList()
		{
			return GetAllNameListCommon(_idCountryList);
		}
		/// <summary>
		/// リスト情報（年齢）取得
		/// </summary>
		/// <returns>リスト情報（年齢）</returns>
		public Collection<string> GetReportAgeList()
		{
			return GetAllNameListCommon(_idAgeList);
		}
		/// <summary>
		/// リスト情報（団体）取得
		/// </summary>
		/// <returns>リスト情報（団体）</returns>
		public Collection<string> GetReportGroupList()
		{
			return GetAllNameListCommon(_idGroupList);
		}
		/// <summary>
		/// リスト情報（結果）取得
		/// </summary>
		/// <returns>リスト情報（結果）</returns>
		public Collection<string> GetReportResultList()
		{
			return GetAllNameListCommon(_idResultList);
		}
		/// <summary>
		/// リスト情報を取得する
		/// </summary>
		/// <param name="inList">リスト</param>
		/// <returns>リスト情報</returns>
		private Collection<string> GetAllNameListCommon(List<IdInfo> inList)
		{
			Collection<string> retInfo = new Collection<string> { };
			try
			{
				// Before any load the list is null; the resulting exception is logged and an empty
				// collection returned.
				foreach (IdInfo idInfo in inList)
				{
					retInfo.Add(idInfo.Name);
				}
			}
			catch (Exception ex)
			{
				APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "GetAllNameListCommon() ex=" + ex);
			}
			return retInfo;
		}

		/// <summary>
		/// レポート出力種別名リスト取得 
		/// </summary>
		/// <param name="reportId">レポートID</param>
		/// <param name="reportContents">レポート内容</param>
		/// <param name="equipmentId">機器ID</param>
		/// <param name="cameraId">カメラ機器ID</param>
		/// <param name="categoryDiv">アラート区分</param>
		/// <param name="messageId">メッセージID</param>
		/// <param name="alarmType">アラートタイプ</param>
		/// <returns>レポート出力種別名</returns>
		public string GetReportTypeName(int reportId, string reportContents, int equipmentId, int cameraId, int categoryDiv, int messageId, int alarmType)
		{
			// The result is a single space when nothing matches. A non-zero reportId is resolved
			// only through its top byte against the alarm type list; a zero reportId is resolved
			// through _alarmToTypeTable by equipment, camera, device and alert type.
			string retInfo = SPACE;                             // 一致しないときはスペース
			string alarmDevice = "";
			try
			{
				if (0 != reportId)
				{
					// The shift keeps the top 8 bits. Example: reportId 0x05000123 gives key 5, so
					// the name of alarm type ID 5 is returned. Loaded alarm type IDs lie in 0..19,
					// so a key outside that range finds no match and the result stays a space.
					int key = reportId >> 24;
					foreach (IdInfo alarm in _idAlarmTypeList)
					{
						if (key == alarm.Id)
						{
							retInfo = alarm.Name;
							break;
						}
					}
				}

				else
				{
					// キーが存在しない
					if (!_alarmToTypeTable.ContainsKey(equipmentId))
					{
						// Each level of the nested table is checked before it is indexed, so a
						// missing equipment, camera, device or alert type returns the space
						// instead of throwing.
						return retInfo;
					}
					// キーが存在しない
					if (!_alarmToTypeTable[equipmentId].ContainsKey(cameraId))
					{
						return retInfo;
					}

					// アラーム判定条件区分が1または3の場合、もしくはメッセージIDが0かつアラートタイプが4以外の場合は、
					// デバイス種別のCAMERAからメッセージ情報アラーム種別を探す
					if ((1 == categoryDiv || 3 == categoryDiv || 
						 (0 == messageId) && 4 != alarmType))
					{
						// キーが存在しない
						if (!_alarmToTypeTable[equipmentId][cameraId].ContainsKey("CAMERA"))
						{
							return retInfo;
						}
						// Example: categoryDiv 2, messageId 0 and alarmType 4 fail every test and
						// go to RECORDER, while categoryDiv 2, messageId 0 and alarmType 3 go to
						// CAMERA.
						alarmDevice = "CAMERA";
					}
					// 上記以外の場合は、デバイス種別のRECORDERからメッセージ情報アラーム種別を探す
					else
					{
						// キーが存在しない
						if (!_alarmToTypeTable[equipmentId][cameraId].ContainsKey("RECORDER"))
						{
							return retInfo;
						}
						alarmDevice = "RECORDER";
					}

					// キーが存在しない
					if (!_alarmToTypeTable[equipmentId][cameraId][alarmDevice].ContainsKey(alarmType))
					{
						return retInfo;
					}

					// Takes the first stored name: when several rows map the same camera, device
					// and alert type to different names, the name from the earliest row wins.
					// ReadCsvFile adds a name only when it is new, so the collection holds no
					// repeats.
					retInfo = _alarmToTypeTable[equipmentId][cameraId][alarmDevice][alarmType][0];
				}
			}
			catch (Exception ex)
			{
				// Before loading, _idAlarmTypeList or _alarmToTypeTable is null; that exception
				// ends up here and the space is returned.
				APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "GetReportTypeName() ex=" + ex);
			}
			return retInfo;
		}
		/// <summary>
		/// CSVファイルの読み込み
		/// </summary>
		/// <param name="fileName">CSVファイルのパス</param>
		private void ReadCsvFile(string fileName)
		{
			// Each row is read as IP address, channel, alert type and alarm type ID. Must run
			// after _idAlarmTypeList is loaded, because row names are resolved through it. A
			// missing file does nothing and keeps the previous tables.
			const char DELIMITER = ',';     // 区切り記号
			string[] listInfo;              // 抽出データ格納変数
			// Both tables are rebuilt from the CSV on every call when the file exists.
			if (File.Exists(fileName))
			{
				// Replaced before parsing, so a row error further down leaves the tables holding
				// only the rows before it.
				_typeToPlaceTable = new Dictionary<string, Dictionary<int, Dictionary<int, Dictionary<string, Collection<int>>>>>();
				_alarmToTypeTable = new Dictionary<int, Dictionary<int, Dictionary<string, Dictionary<int, Collection<string>>>>>();
				//-----------------------
				// 機器情報取得
				//-----------------------
				Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
				CommandInfo equipmentCommand;
				// Without a successful EquipmentInfo result the equipment list stays empty, so no
				// row can register a RECORDER entry and no FM cameras are added.
				PermissionController.Instance.QueryCommand("EquipmentInfo", null, out equipmentCommand);
				if ((null != equipmentCommand) && (equipmentCommand.CommandStatus
					== Lorvolin.Bus.Asx.FW.Common.CommandStatus.Succeeded))
				{
					ASDBRemoteObjectWrapper.GetEquipmentList(ref equipmentList);
				}
				//-----------------------
				// カメラ情報取得
				//-----------------------
				Collection<CameraModel> cameraList = new Collection<CameraModel>();
				CommandInfo cameraCommand;
				// Camera data, and the FM camera expansion below, depend on the CameraInfo query;
				// when it fails the camera list stays empty and no row can register anything in
				// either pass.
				PermissionController.Instance.QueryCommand("CameraInfo", null, out cameraCommand);
				if ((null != cameraCommand) && (cameraCommand.CommandStatus
					== Lorvolin.Bus.Asx.FW.Common.CommandStatus.Succeeded))
				{
					ASDBRemoteObjectWrapper.GetCameraList(ref cameraList);

					//-----------------------
					// FMカメラ情報取得
					//-----------------------
					if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_FM300EXT))
					{
						// リストの作成
						foreach(EquipmentModel equipmentModel in equipmentList)
						{
							// FMレコーダでない時は処理しない
							if (4 != equipmentModel.EquipmentType)
							{ 
								continue;
							}

							// Each FM server camera is matched to the camera list by camera ID,
							// and the match is cloned and given this equipment's ID and the FM
							// channel ID, so the recorder pass below can find it by EquipmentId
							// and ChannelId.
							Collection<FMSERVER_CAMERA_INFO> fmSvrCameraList = null;
							// FMカメラ一覧の取得
							ASDBRemoteObjectWrapper.GetFMServerCameraList(equipmentModel.EquipmentId, ref fmSvrCameraList);

							// FMカメラ一覧が取得できなかった時は処理しない
							if (null == fmSvrCameraList)
							{ 
								continue;
							}

							// カメラ情報のフォーマットを作る
							Collection<CameraModel> cameraListTemp = new Collection<CameraModel>();
							// Clones are gathered in cameraListTemp and appended after the
							// matching loop, because adding to cameraList while it is being
							// enumerated would throw.
							foreach (FMSERVER_CAMERA_INFO svrCameraInfo in fmSvrCameraList)
							{
								foreach (CameraModel cameraModel in cameraList)
								{
									// カメラIDが一致した時
									if (svrCameraInfo.CameraID == cameraModel.CameraId)
									{
										// カメラ情報を作る
										CameraModel cameraModelTemp = cameraModel.Clone() as CameraModel;
										cameraModelTemp.EquipmentId = equipmentModel.EquipmentId;
										cameraModelTemp.ChannelId = svrCameraInfo.ChannelID;
										cameraListTemp.Add(cameraModelTemp);

										// Stops at the first camera with the same ID, so one FM
										// camera yields at most one clone.
										break;
									}
								}
							}

							// カメラ情報（テンポラリから）の追加
							foreach (CameraModel cameraModelTemp in cameraListTemp)
							{
								cameraList.Add(cameraModelTemp);
							}
						}
					}
				}

				//-----------------------
				// CSVファイルオープン                                                                                                                 
				//-----------------------
				Encoding enc = Encoding.GetEncoding("Shift_JIS");
				StreamReader reader = new StreamReader(fileName, enc);
				// The header line is discarded; an empty file leaves both tables empty.
				string line = reader.ReadLine();    // 先頭行無視

				// 終端まで読み込み ("Peek"は次の文字を取得して、その文字を消化しない）
				while (reader.Peek() >= 0)
				{
					line = reader.ReadLine();               // "line"にファイルから1行分のデータを代入
					listInfo = line.Split(DELIMITER);   // "line"は1データの情報を収めた配列

					// データ数チェック
					if (listInfo.Length != 4)
					{
						// CSVファイル解析エラーログ
						ASDBRemoteObjectWrapper.AddSystemErrorLog("SYS_LOG_REPORTCSV_ERR", 0, 0, 0);
						// Every format error writes the same system error log entry and then
						// throws; nothing in this method catches it, so the row loop ends here.
						Exception exception = new Exception();
						throw exception;
					}

					// 詳細データ取得
					for (int i = 0; i < 4; i++)
					{
						// 空文字チェック
						if (string.IsNullOrEmpty(listInfo[i]))
						{
							// CSVファイル解析エラーログ
							ASDBRemoteObjectWrapper.AddSystemErrorLog("SYS_LOG_REPORTCSV_ERR", 0, 0, 0);
							Exception exception = new Exception();
							throw exception;
						}
					}

					// データ変換
					int temp;
					// データ確認
					try
					{
						// The explicit throw inside this try goes to the bare catch below, so a
						// non-numeric field writes one error log entry and throws once. Passing
						// these checks is why the later int.Parse calls on fields 1 to 3 do not
						// fail.
						if ((false == int.TryParse(listInfo[1], out temp)) ||							// ChannelID
							(false == int.TryParse(listInfo[2], out temp)) ||							// アラートタイプ
							(false == int.TryParse(listInfo[3], out temp)))								// アラーム種別ID
						{
							Exception exception = new Exception();
							throw exception;
						}
					}
					catch
					{
						// CSVファイル解析エラーログ
						ASDBRemoteObjectWrapper.AddSystemErrorLog("SYS_LOG_REPORTCSV_ERR", 0, 0, 0);
						Exception exception = new Exception();
						throw exception;
					}

					// DB行データ（装置情報）取得
					string ipAddress = listInfo[0];                             // 0：IPアドレス
					string encChannelId = listInfo[1];                          // 1：ChannelID
					string alarmType = listInfo[2];                             // 2：アラートタイプ
					// If no loaded alarm type has the ID in field 3 the name stays empty and the
					// row is still registered under it.
					string alarmTypeName = string.Empty;                        // 3：アラームタイプ名

					foreach (IdInfo alarm in _idAlarmTypeList)
					{
						if (int.Parse(listInfo[3]) == alarm.Id)
						{
							alarmTypeName = alarm.Name;
							break;
						}
					}

					//-------------------------------
					// ReportAlarmType情報に関する追加
					//-------------------------------
					// カメラ情報から追加
					if (cameraList != null)
					{
						foreach (CameraModel cameraModel in cameraList)
						{
							// Camera pass: a camera matches when its IP address equals field 0 and
							// its EncChannelId equals field 1; matches are stored under the CAMERA
							// device key.
							if (ipAddress.Equals(cameraModel.IPAddress) && 
								int.Parse(encChannelId) == cameraModel.EncChannelId)
							{
								// _alarmToTypeTableのキー指定：equipment_id
								// キーが存在しない場合、キーと値を新規作成
								if (false == _alarmToTypeTable.ContainsKey(cameraModel.EquipmentId))
								{
									// Each level of the nested table is created on first use, so
									// one row can extend several cameras and one camera can
									// collect alert types from many rows.
									_alarmToTypeTable.Add(cameraModel.EquipmentId, new Dictionary<int, Dictionary<string, Dictionary<int, Collection<string>>>>());
								}

								// _alarmToTypeTableのキー指定：camera_id
								// キーが存在しない場合、キーと値を新規作成
								if (false == _alarmToTypeTable[cameraModel.EquipmentId].ContainsKey(cameraModel.CameraId))
								{
									_alarmToTypeTable[cameraModel.EquipmentId].Add(cameraModel.CameraId, new Dictionary<string, Dictionary<int, Collection<string>>>());
								}

								// _alarmToTypeTableのキー指定：alarm_device
								// キーが存在しない場合、キーと値を新規作成
								if (false == _alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId].ContainsKey("CAMERA"))
								{
									_alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId].Add("CAMERA", new Dictionary<int, Collection<string>>());
								}

								// _alarmToTypeTableのキー指定：alarm_type
								// キーが存在しない場合、キーと値を新規作成
								if (false == _alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId]["CAMERA"].ContainsKey(int.Parse(alarmType)))
								{
									_alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId]["CAMERA"].Add(int.Parse(alarmType), new Collection<string>());
								}

								// _alarmToTypeTableの値の指定：alarm_type_name
								// 値が存在しない場合、値を追加                                                                                                                           
								if (false == _alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId]["CAMERA"][int.Parse(alarmType)].Contains(alarmTypeName))
								{
									// A new name added to an alert type that already had one means
									// the camera and alert type belong to an earlier name;
									// continue then skips the place table, so the camera is listed
									// only under the first name. Example: rows giving alert type 5
									// the names of alarm types 2 then 3 store [name2, name3], and
									// only name2 lists the camera. A repeated row adds no name and
									// falls through, where the place table checks change nothing.
									_alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId]["CAMERA"][int.Parse(alarmType)].Add(alarmTypeName);

									// 2件目以降は設置場所情報に登録しない
									if (2 <= _alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId]["CAMERA"][int.Parse(alarmType)].Count)
									{
										continue;
									}
								}

								// _typeToPlaceTableのキー指定：alarm_type_name
								// キーが存在しない場合、キーと値を新規作成
								if (false == _typeToPlaceTable.ContainsKey(alarmTypeName))
								{
									// The place table is keyed first by alarm type name, which is
									// what GetReportPlaceList and GetIdList look up.
									_typeToPlaceTable.Add(alarmTypeName, new Dictionary<int, Dictionary<int, Dictionary<string, Collection<int>>>>());
								}

								// _typeToPlaceTableのキー指定：equipment_id
								// キーが存在しない場合、キーと値を新規作成
								if (false == _typeToPlaceTable[alarmTypeName].ContainsKey(cameraModel.EquipmentId))
								{
									_typeToPlaceTable[alarmTypeName].Add(cameraModel.EquipmentId, new Dictionary<int, Dictionary<string, Collection<int>>>());
								}

								// _typeToPlaceTableのキー指定：camera_id
								// キーが存在しない場合、キーと値を新規作成
								if (false == _typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId].ContainsKey(cameraModel.CameraId))
								{
									_typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId].Add(cameraModel.CameraId, new Dictionary<string, Collection<int>>());
								}

								// _typeToPlaceTableのキー指定：alarm_device
								// キーが存在しない場合、キーと値を新規作成
								if (false == _typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId][cameraModel.CameraId].ContainsKey("CAMERA"))
								{
									_typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId][cameraModel.CameraId].Add("CAMERA", new Collection<int>());
								}

								// _typeToPlaceTableの値の指定：alarm_type
								// 値が存在しない場合、値を追加
								if (false == _typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId][cameraModel.CameraId]["CAMERA"].Contains(int.Parse(listInfo[2])))
								{
									// Per name, equipment, camera and device, the place table
									// keeps the alert types that led there; the Contains test
									// keeps out repeats.
									_typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId][cameraModel.CameraId]["CAMERA"].Add(int.Parse(listInfo[2]));
								}
							}
						}
					}

					// 録画装置情報から追加
					if (equipmentList != null)
					{
						foreach (EquipmentModel equipmentModel in equipmentList)
						{
							// Recorder pass: for each equipment whose IP address equals field 0,
							// cameras of that equipment whose ChannelId, not EncChannelId, equals
							// field 1 are stored under the RECORDER key, FM camera clones
							// included.
							if (ipAddress.Equals(equipmentModel.IPAddress))
							{
								if (cameraList != null)
								{
									foreach (CameraModel cameraModel in cameraList)
									{
										if (cameraModel.EquipmentId == equipmentModel.EquipmentId &&
											cameraModel.ChannelId == int.Parse(encChannelId))
										{
											// _alarmToTypeTableのキー指定：equipment_id
											// キーが存在しない場合、キーと値を新規作成
											if (false == _alarmToTypeTable.ContainsKey(cameraModel.EquipmentId))
											{
												_alarmToTypeTable.Add(cameraModel.EquipmentId, new Dictionary<int, Dictionary<string, Dictionary<int, Collection<string>>>>());
											}

											// _alarmToTypeTableのキー指定：camera_id
											// キーが存在しない場合、キーと値を新規作成
											if (false == _alarmToTypeTable[cameraModel.EquipmentId].ContainsKey(cameraModel.CameraId))
											{
												_alarmToTypeTable[cameraModel.EquipmentId].Add(cameraModel.CameraId, new Dictionary<string, Dictionary<int, Collection<string>>>());
											}

											// _alarmToTypeTableのキー指定：alarm_device
											// キーが存在しない場合、キーと値を新規作成
											if (false == _alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId].ContainsKey("RECORDER"))
											{
												_alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId].Add("RECORDER", new Dictionary<int, Collection<string>>());
											}

											// _alarmToTypeTableのキー指定：alarm_type
											// キーが存在しない場合、キーと値を新規作成
											if (false == _alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId]["RECORDER"].ContainsKey(int.Parse(alarmType)))
											{
												_alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId]["RECORDER"].Add(int.Parse(alarmType), new Collection<string>());
											}

											// _alarmToTypeTableの値の指定：alarm_type_name
											// 値が存在しない場合、値を追加
											if (false == _alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId]["RECORDER"][int.Parse(alarmType)].Contains(alarmTypeName))
											{
												_alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId]["RECORDER"][int.Parse(alarmType)].Add(alarmTypeName);

												// 2件目以降は設置場所情報に登録しない
												if (2 <= _alarmToTypeTable[cameraModel.EquipmentId][cameraModel.CameraId]["RECORDER"][int.Parse(alarmType)].Count)
												{
													// Same first-name-wins rule as the camera pass;
													// continue moves on to the next camera of this
													// equipment.
													continue;
												}
											}

											// _typeToPlaceTableのキー指定：alarm_type_name
											// キーが存在しない場合、キーと値を新規作成
											if (false == _typeToPlaceTable.ContainsKey(alarmTypeName))
											{
												_typeToPlaceTable.Add(alarmTypeName, new Dictionary<int, Dictionary<int, Dictionary<string, Collection<int>>>>());
											}

											// _typeToPlaceTableのキー指定：equipment_id
											// キーが存在しない場合、キーと値を新規作成
											if (false == _typeToPlaceTable[alarmTypeName].ContainsKey(cameraModel.EquipmentId))
											{
												_typeToPlaceTable[alarmTypeName].Add(cameraModel.EquipmentId, new Dictionary<int, Dictionary<string, Collection<int>>>());
											}

											// _typeToPlaceTableのキー指定：camera_id
											// キーが存在しない場合、キーと値を新規作成
											if (false == _typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId].ContainsKey(cameraModel.CameraId))
											{
												_typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId].Add(cameraModel.CameraId, new Dictionary<string, Collection<int>>());
											}

											// _typeToPlaceTableのキー指定：alarm_device
											// キーが存在しない場合、キーと値を新規作成
											if (false == _typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId][cameraModel.CameraId].ContainsKey("RECORDER"))
											{
												_typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId][cameraModel.CameraId].Add("RECORDER", new Collection<int>());
											}

											// _typeToPlaceTableの値の指定：alarm_type
											// 値が存在しない場合、値を追加
											if (false == _typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId][cameraModel.CameraId]["RECORDER"].Contains(int.Parse(alarmType)))
											{
												_typeToPlaceTable[alarmTypeName][cameraModel.EquipmentId][cameraModel.CameraId]["RECORDER"].Add(int.Parse(alarmType));
											}
										}
									}
								}
							}
						}
					}
				}   // end while

				//-----------------------
				// CSVファイルクローズ
				//-----------------------
				reader.Close();
			}
		}
		/// <summary>
		/// CSVファイル（レポート出力ID）の読み込み
		/// </summary>
		/// <param name="fileName">CSVファイルのパス</param>
		/// <param name="minNum">指定時の最小値</param>
		/// <param name="maxNum">指定時の最大値</param>
		/// <param name="maxDispName">表示文字最大値</param>
		/// <returns>idInfo</returns>
		private List<IdInfo> ReadCsvFileReportId(string fileName, int minNum, int maxNum, int maxDispName)
		{
			// Parses an ID CSV into IdInfo entries using the same row rules as
			// CheckCsvFileReportId. A missing file is not an error and returns an empty list. Any
			// parsing failure writes a system error log chosen by file name and throws a new plain
			// Exception.
			APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "ReadCsvFileReportId() fileName=" + fileName + ", minNum=" + minNum + ", maxNum=" + maxNum);
			try
			{
				const char DELIMITER = ',';		// 区切り記号
				string line;					// 読み込んだ1行分のデータ格納変数
				string[] listInfo;				// 抽出データ格納変数
				List<IdInfo> retInfo = new List<IdInfo>();

				if (File.Exists(fileName))
				{
					//-----------------------
					// CSVファイルオープン                                                                                                                 
					//-----------------------
					Encoding enc = Encoding.GetEncoding("Shift_JIS");
					StreamReader reader = new StreamReader(fileName, enc);
					// The header line is skipped; a file with only a header yields an empty list.
					line = reader.ReadLine();		// 先頭行無視

					#region i=0:ID、i=1:表示文字列、i=2以降:アラーム種別でリスト設定
					// 終端まで読み込み ("Peek"は次の文字を取得して、その文字を消化しない）
					while (reader.Peek() >= 0)
					{
						// 値の初期化
						int id = 0;
						string name = string.Empty;
						List<int> alaemTypeId = new List<int>();

						line = reader.ReadLine();               // "line"にファイルから1行分のデータを代入
						listInfo = line.Split(DELIMITER);   // "line"は1データの情報を収めた配列

						// データなしチェック
						if (listInfo.Length < 2)
						{
							throw new Exception("データ数エラー:" + line);
						}

						// 詳細データ取得
						for (int i = 0; i < listInfo.Length; i++)
						{
							// 数値型 0、2～4の項目
							switch (i)
							{
								case 0:
									if (string.IsNullOrEmpty(listInfo[i]))
									{
										throw new Exception("空文字エラー:" + line);
									}
									int parsedId;
									if (false == int.TryParse(listInfo[i], out parsedId))
									{
										throw new Exception("数値エラー:" + line);
									}
									id = parsedId;
									break;
								case 1:
									if (string.IsNullOrEmpty(listInfo[i]))
									{
										throw new Exception("空文字エラー:" + line);
									}
									if (listInfo[i].Length > maxDispName)
									{
										// Same shortening as in CheckCsvFileReportId; it is noted
										// in the debug log only.
										APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "ReadCsvFileReportId() 最大文字数オーバー：" + listInfo[i]);
										listInfo[i] = listInfo[i].Substring(0, maxDispName);
									}
									name = listInfo[i];
									break;
								default:
									if (false == string.IsNullOrEmpty(listInfo[i]))
									{
										int alaemTypeIdVal;
										if (false == int.TryParse(listInfo[i], out alaemTypeIdVal))
										{
											throw new Exception("数値エラー:" + line);
										}
										if (false == alaemTypeId.Contains(alaemTypeIdVal))
										{
											// 重複チェックしながら追加する
											alaemTypeId.Add(alaemTypeIdVal);
										}
									}

									break;
							}
						}   // end for i

						// Out-of-range IDs are dropped without error. Example: the alarm type file
						// uses 0..19, so a row with ID 20 is ignored there.
						if (id >= minNum && id <= maxNum)
						{
							IdInfo info = new IdInfo(id, name, alaemTypeId);
							retInfo.Add(info);
						}
					}   // end while

					//-----------------------
					// 同一IDチェック
					//-----------------------
					for (int j = 0; j < retInfo.Count; j++)
					{
						// Rejecting repeated names here keeps alarm type names unique, which
						// CreateHashTable needs because it adds one dictionary key per name.
						for (int k = j + 1; k < retInfo.Count; k++)
						{
							if (retInfo[j].Id == retInfo[k].Id)
							{
								throw new Exception("同一IDエラー:" + retInfo[j].Id);
							}
							if (retInfo[j].Name == retInfo[k].Name)
							{
								throw new Exception("同一表示文字列エラー:" + retInfo[j].Name);
							}
						}
					}

					#endregion
					
				}

				// Also reached when the file does not exist, returning the empty list created
				// above.
				return retInfo;
			}
			catch (Exception ex)
			{
				// 共通エラーログメッセージ
				string errMsg = "SYS_LOG_REPORTCSV_ERR";
				// 年齢区分CSVファイル
				if(fileName.Contains(_fileReportIdAgeName))
				{
					// The error key comes from the first file name in this chain found in the
					// path; a path matching none keeps the common key.
					errMsg = "SYS_LOG_REPORTCSV_ID_AGE_ERR";
				}
				// アラーム動作CSVファイル
				else if(fileName.Contains(_fileReportIdAlarmContentName))
				{
					errMsg = "SYS_LOG_REPORTCSV_ID_ALARMCONTENT_ERR";
				}
				// アラーム種別CSVファイル
				else if(fileName.Contains(_fileReportIdAlarmTypeName))
				{
					errMsg = "SYS_LOG_REPORTCSV_ID_ALARMTYPE_ERR";
				}
				// 国CSVファイル
				else if(fileName.Contains(_fileReportIdCountryName))
				{
					errMsg = "SYS_LOG_REPORTCSV_ID_COUNTRY_ERR";
				}
				// 団体CSVファイル
				else if (fileName.Contains(_fileReportIdGroupName))
				{
					errMsg = "SYS_LOG_REPORTCSV_ID_GROUP_ERR";
				}
				// 審査結果CSVファイル
				else if (fileName.Contains(_fileReportIdResultName))
				{
					errMsg = "SYS_LOG_REPORTCSV_ID_RESULT_ERR";
				}
				// 性別CSVファイル
				else if (fileName.Contains(_fileReportIdSexName))
				{
					errMsg = "SYS_LOG_REPORTCSV_ID_SEX_ERR";
				}
				
				// The original exception reaches only this debug log; the system error log gets
				// the key chosen above and the caller gets a new exception with no message.
				APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "ReadCsvFileReportId() fileName=" + fileName + ", ★ex=" + ex);

				// エラーログ登録
				ASDBRemoteObjectWrapper.AddSystemErrorLog(errMsg, 0, 0, 0);
				throw new Exception();
			}
		}
		/// <summary>
		/// アラーム種別に対応した種別に関する情報抽出
		/// </summary>
		/// <param name="type">アラーム種別</param>
		/// <param name="inList">出力種別List</param>
		/// <returns>要求情報</returns>
		private Collection<string> GetPertinentInfoOnAlarmType(int type, List<IdInfo> inList)
		{
			// Collects, in list order, the name of every entry whose alarm type list contains
			// type; IDs are unique within a row, so each entry adds its name at most once.
			// Example: entries A [1, 2] and B [2] with type 2 give [A, B]. A null list throws to
			// the caller.
			Collection<string> retInfo = new Collection<string> { };
			for (int i = 0; i < inList.Count; i++)
			{
				for (int alarmTypeListCount = 0; alarmTypeListCount < inList[i].AlarmTypeIdList.Count; alarmTypeListCount++)
				{
					if (type == inList[i].AlarmTypeIdList[alarmTypeListCount])
					{
						retInfo.Add(inList[i].Name);
					}
				}
			}
			return retInfo;
		}

		/// <summary>
		/// XMLファイルの読み込み
		/// </summary>
		private void ReadAlarmTypeLogInfoFile()
		{
			// Reads the XML only while _alarmToLogInfoTable is null, so later Load or Load2 calls
			// keep the first table even if the file changes. The table is created before parsing,
			// so after an error it keeps the entries read so far and is never read again. If the
			// file is missing the table stays null.
			if (File.Exists(_fileReportTypeNameLogInfo) &&
				(null == _alarmToLogInfoTable))
			{
				try
				{
					_alarmToLogInfoTable = new Dictionary<int, string>();
					XmlDocument doc = new XmlDocument();
					// With no resolver, external entities and DTD references in the file are not
					// fetched while loading.
					doc.XmlResolver = null;
					doc.Load(_fileReportTypeNameLogInfo);
					// Elements named loginfo are found at any depth, not only directly under the
					// root.
					XmlNodeList logInfoList = doc.GetElementsByTagName(ELEMENT_LOGINFO);
					for (int i = 0; i < logInfoList.Count; i++)
					{
						XmlElement childElement = (XmlElement)logInfoList.Item(i);

						// XMLファイルから要素を取得
						string alarm_typeString = childElement.GetAttribute(ATTRIBUTE_ALARMNO);
						string messageString = childElement.GetAttribute(ATTRIBUTE_MESSAGE);

						// _alarmToLogInfoTableのキー指定：alarm_type
						// キーが存在しない場合、キーと値を新規作成
						if (false == _alarmToLogInfoTable.ContainsKey(int.Parse(alarm_typeString)))
						{
							// The first element with a given alarm_no keeps its message and later
							// ones are ignored; a non-numeric alarm_no makes int.Parse throw,
							// which ends the loop through the catch below.
							_alarmToLogInfoTable.Add(int.Parse(alarm_typeString), messageString);
						}
						// キーが既に存在した場合、スルー
					}
				}
				catch (Exception ex)
				{
					//XMLファイルのエラーはアプリケーションの動作には影響を与えないため、
					//エラーログの出力は行わない。
					//-----------------------
					// ログ出力
					//-----------------------
					APLog.Print("ReportTypeManager", APLog.LogLevel.Debug, "ReadAlarmTypeLogInfoFile() ex=" + ex);
				}
			}
		}

		/// <summary>
		/// 読み込んだ情報を元に出力種別とIDのHashTableを作成する
		/// </summary>
		private void CreateHashTable()
		{
			// Clears and refills all six name tables from the current ID lists, so names from an
			// earlier load disappear. Add would throw on a repeated alarm type name, which
			// ReadCsvFileReportId already rejects.
			_typeToContentTable.Clear();
			_typeToSexTable.Clear();
			_typeToCountryTable.Clear();
			_typeToAgeTable.Clear();
			_typeToGroupTable.Clear();
			_typeToResultTable.Clear();

			// Alarm types are handled in file order; each one scans all six category lists.
			foreach (IdInfo idInfo in _idAlarmTypeList)
			{
				CreateHashTableCommon(idInfo.Id, idInfo.Name);
			}
		}
		/// <summary>
		/// 出力種別とIDのHashTableを作成する(共通処理)
		/// </summary>
		/// <param name="alarmTypeId">アラーム種別ID</param>
		/// <param name="alarmTypeName">アラーム種別名</param>
		private void CreateHashTableCommon(int alarmTypeId, string alarmTypeName)
		{
			// アラーム内容に対応したアラーム設定名抽出
			Collection<string> content = GetPertinentInfoOnAlarmType(alarmTypeId, _idAlarmContentList);
			// Every alarm type gets an entry in each table even when no category value refers to
			// it, so a lookup by a loaded name returns an empty collection instead of finding
			// nothing.
			_typeToContentTable.Add(alarmTypeName, content);

			// 性別に対応した性別名抽出
			Collection<string> sex = GetPertinentInfoOnAlarmType(alarmTypeId, _idSexList);
			_typeToSexTable.Add(alarmTypeName, sex);

			// 国に対応した国名抽出
			Collection<string> country = GetPertinentInfoOnAlarmType(alarmTypeId, _idCountryList);
			_typeToCountryTable.Add(alarmTypeName, country);

			// 年齢に対応した年齢名抽出
			Collection<string> age = GetPertinentInfoOnAlarmType(alarmTypeId, _idAgeList);
			_typeToAgeTable.Add(alarmTypeName, age);

			// 団体に対応した団体名抽出
			Collection<string> group = GetPertinentInfoOnAlarmType(alarmTypeId, _idGroupList);
			_typeToGroupTable.Add(alarmTypeName, group);

			// 結果に対応した結果名抽出
			Collection<string> result = GetPertinentInfoOnAlarmType(alarmTypeId, _idResultList);
			_typeToResultTable.Add(alarmTypeName, result);
		}
		/// <summary>
		/// レポートアラーム種別名NOとメッセージの対応表情報
		/// </summary>
		public Dictionary<int, string> AlarmToLogInfoTable
		{
			// Null when the XML file was missing; empty or partly filled if it existed but failed
			// to parse.
			get { return _alarmToLogInfoTable; }
		}
		/// <summary>
		/// レポート出力アラーム内容情報
		/// </summary>
		public Dictionary<string, Collection<string>> TypeToContentTable
		{
			get { return _typeToContentTable; }
		}
		/// <summary>
		/// アラーム種別情報
		/// </summary>
		public List<IdInfo> AlarmTypeList
		{
			// These list properties return the stored lists themselves and give null before the
			// first load.
			get { return _idAlarmTypeList; }
		}
		/// <summary>
		/// アラーム内容情報
		/// </summary>
		public List<IdInfo> AlarmContentList
		{
			get { return _idAlarmContentList; }
		}
		/// <summary>
		/// 国情報
		/// </summary>
		public List<IdInfo> CountryList
		{
			get { return _idCountryList; }
		}
		/// <summary>
		/// 年齢情報
		/// </summary>
		public List<IdInfo> AgeList
		{
			get { return _idAgeList; }
		}
		/// <summary>
		/// 性別情報
		/// </summary>
		public List<IdInfo> SexList
		{
			get { return _idSexList; }
		}
		/// <summary>
		/// 団体情報
		/// </summary>
		public List<IdInfo> GroupList
		{
			get { return _idGroupList; }
		}
		/// <summary>
		/// 結果情報
		/// </summary>
		public List<IdInfo> ResultList
		{
			get { return _idResultList; }
		}
		/// <summary>
		/// 展開先パス
		/// </summary>
		public string PriorityPath
		{
			get { return this._priorityPath; }
		}
		/// <summary>
		/// デフォルトフォルダパス
		/// </summary>
		public string DefaultPath
		{
			get { return _defaultPath; }
		}
		/// <summary>
		/// 出力種別情報csvファイルのデフォルトパスを使用するときにTrueを格納
		/// </summary>
		public bool IsDefaultPath { get; private set; }
		/// <summary>
		/// 読み込みエラーファイルリスト
		/// </summary>
		public List<string> ReadErrorFiles { get; private set; }
	}
}
