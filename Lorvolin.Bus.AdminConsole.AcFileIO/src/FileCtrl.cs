/*
 * Writes byte arrays or text to files and packs each result into an integer code, with a class in
 * the upper 16 bits and a detail in the lower 16, which the static helpers take apart again. The
 * text overload that takes an Encoding encodes the text and hands the bytes to the binary Save.
 * Every caught failure goes through DoException, which writes the exception text to
 * SharedInstance.AppLog when one exists and maps the exception type to a detail value that Save
 * ORs into a fixed failure constant.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using System;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
	public class FileCtrl
	{
		public FileCtrl()
		{
		}

		/// <summary>
		/// DLLエラーコード設定処理
		/// </summary>
		/// <param name="nRetClass">戻り値クラス</param>
		/// <param name="nRetDetail">戻り値詳細</param>
		/// <returns>エラーコード</returns>
		public int MakeDllRetCode(int nRetClass, int nRetDetail)
		{
			// The class is shifted into the upper 16 bits and the detail is ORed into the lower
			// bits. For example, class 3 and detail 5 give 3 << 16 = 196608, and 196608 | 5 =
			// 196613. A detail above 65535 would spill into the class bits.
			return (nRetClass << 16 | nRetDetail);
		}

		/// <summary>
		/// 戻り値クラス取得
		/// </summary>
		/// <param name="nRetCode">戻り値</param>
		/// <returns>戻り値クラス</returns>
		public static int GetDllErrClass(int nRetCode)
		{
			// The cast to uint makes the shift fill with zeros, so a negative code still yields a
			// class from 0 to 65535. For example, -1 gives 65535.
			return (int)((uint)nRetCode >> 16);
		}

		/// <summary>
		/// 戻り値詳細取得
		/// </summary>
		/// <param name="nRetCode">戻り値</param>
		/// <returns>戻り値詳細</returns>
		public static int GetDllErrDetail(int nRetCode)
		{
			return (nRetCode & 65535);
		}

		/// <summary>
		/// 成功判定
		/// </summary>
		/// <param name="nRetCode">戻り</param>
		/// <returns>成功判定(true:成功, false:失敗)</returns>
		public static bool IsSuccess(int nRetCode)
		{
			// Only the lower 16 detail bits are compared with OK, so a code counts as a success
			// whatever its class bits are.
			return (int)eErrDetails.OK == (nRetCode & 65535);
		}

		/// <summary>
		/// バイナリデータファイル書き込み
		/// </summary>
		/// <param name="byteArry">バイナリシリアライズデータ</param>
		/// <param name="strPathFile">ファイル名（フルパス）</param>
		public int Save(byte[] byteArry, string strPathFile)
		{
			int retCode;
			try
			{
				// FileMode.Create overwrites and truncates an existing file, or creates a new one.
				BinaryWriter binaryWriter = new BinaryWriter(File.Open(strPathFile, FileMode.Create));
				binaryWriter.Write(byteArry);
				binaryWriter.Close();
				retCode = 196611000;
			}
			catch (ArgumentException argumentException)
			{
				// The detail from DoException fills the low bits of the fixed failure constant.
				retCode = DoException(argumentException) | 196870144;
			}
			catch (Exception exception)
			{
				retCode = DoException(exception) | 196870144;
			}
			return retCode;
		}

		/// <summary>
		/// TEXTファイル書き込み
		/// </summary>
		/// <param name="strTextBuf">書き込みデータ</param>
		/// <param name="code">文字コード</param>
		/// <param name="strPathFile">ファイル名（フルパス）</param>
		public int Save(string strTextBuf, Encoding code, string strPathFile)
		{
			if (null == code)
			{
				// A null encoding returns this fixed code without opening the file.
				return 196873146;
			}
			byte[] bytes = code.GetBytes(strTextBuf);
			// The encoded bytes are written as they are by the binary overload.
			return this.Save(bytes, strPathFile);
		}

		/// <summary>
		/// TEXTファイル書き込み
		/// </summary>
		/// <param name="strTextBuf">書き込みデータ</param>
		/// <param name="strPathFile">ファイル名（フルパス）</param>
		public int Save(string strTextBuf, string strPathFile)
		{
			int retCode;
			try
			{
				// This constructor overwrites any existing file and writes with the StreamWriter
				// default encoding, which is UTF-8 without a byte order mark.
				StreamWriter streamWriter = new StreamWriter(strPathFile);
				streamWriter.Write(strTextBuf);
				streamWriter.Close();
				retCode = 196611000;
			}
			catch (UnauthorizedAccessException unauthorizedAccessException)
			{
				retCode = DoException(unauthorizedAccessException) | 196870144;
			}
			catch (Exception exception)
			{
				retCode = DoException(exception) | 196870144;
			}
			return retCode;
		}

		/// <summary>
		/// ファイル削除
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		public static void RemoveFile(string fileName)
		{
			try
			{
				// File.Delete does not throw when the file is missing, and any other failure is
				// swallowed, so callers get no result.
				File.Delete(fileName);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// 操作履歴追加
		/// </summary>
		/// <param name="logText">操作履歴</param>
		public void WriteAppLog(string logText)
		{
			// The log is optional, so the text is dropped when no AppLog is set.
			if (null != SharedInstance.AppLog)
			{
				SharedInstance.AppLog.Write(logText);
			}
		}

		/// <summary>
		/// エラー判定
		/// </summary>
		/// <param name="err">例外オブジェクト</param>
		/// <returns>エラーコード</returns>
		protected int DoException(Exception err)
		{
			if (null == err)
			{
				// A null exception is neither logged nor type-matched.
				return (int)eErrDetails.ErrBadParmeter;
			}
			// This stays 0 when the exception type matches no branch below.
			int detailCode = 0;
			Type type = err.GetType();
			// Types are compared exactly rather than by inheritance, so a derived exception such
			// as FileNotFoundException falls to the last branch and yields 0.
			if (typeof(UnauthorizedAccessException) == type)
			{
				string errText = err.ToString();
				if (null != SharedInstance.AppLog)
				{
					SharedInstance.AppLog.Write(errText);
				}
				detailCode = (int)eErrDetails.ErrUnauthorizedAccess;
			}
			else if (typeof(ArgumentNullException) == type)
			{
				string errText = err.ToString();
				if (null != SharedInstance.AppLog)
				{
					SharedInstance.AppLog.Write(errText);
				}
				detailCode = (int)eErrDetails.ErrArgumentNull;
			}
			else if (typeof(ArgumentException) == type)
			{
				string errText = err.ToString();
				if (null != SharedInstance.AppLog)
				{
					SharedInstance.AppLog.Write(errText);
				}
				detailCode = (int)eErrDetails.ErrArgument;
			}
			else if (typeof(DirectoryNotFoundException) == type)
			{
				string errText = err.ToString();
				if (null != SharedInstance.AppLog)
				{
					SharedInstance.AppLog.Write(errText);
				}
				detailCode = (int)eErrDetails.ErrDirectoryNotFound;
			}
			else if (typeof(PathTooLongException) == type)
			{
				string errText = err.ToString();
				if (null != SharedInstance.AppLog)
				{
					SharedInstance.AppLog.Write(errText);
				}
				detailCode = (int)eErrDetails.ErrPathTooLong;
			}
			else if (typeof(IOException) == type)
			{
				string errText = err.ToString();
				if (null != SharedInstance.AppLog)
				{
					SharedInstance.AppLog.Write(errText);
				}
				detailCode = (int)eErrDetails.ErrIO;
			}
			else if (typeof(System.Security.SecurityException) == type)
			{
				string errText = err.ToString();
				if (null != SharedInstance.AppLog)
				{
					SharedInstance.AppLog.Write(errText);
				}
				detailCode = (int)eErrDetails.ErrSecurity;
			}
			else
			{
				// Exceptions of an unlisted type are still logged before returning detail 0.
				string errText = err.ToString();
				if (null != SharedInstance.AppLog)
				{
					SharedInstance.AppLog.Write(errText);
				}
			}
			return detailCode;
		}
	}
}
