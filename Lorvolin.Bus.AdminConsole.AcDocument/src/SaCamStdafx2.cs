/*
 * Static helpers that cut the text after a marker up to the line end, format camera memory
 * addresses and sizes as hex, and strip any prefix before the first digit of a version string.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// 共通ユーティリティ
	/// </summary>
	public class SaCamStdafx2
	{
		////////////////////////////////////////////////////////////////////////////////
		// 文字列操作
		////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 部分文字列の直後から行末までの文字列を取得する
		/// </summary>
		/// <param name="ss">（検索対象文字列）</param>
		/// <param name="s1">（検索する部分文字列）</param>
		/// <returns>（取得した文字列）</returns>
		static public string get_Item_ss2(
			string	ss,
			string	s1
			)
		{
			if(ss == null)
			{
				return null;
			}
			if(s1 == null)
			{
				return null;
			}
			int pp = ss.IndexOf(s1, 0);
			if(pp < 0)
			{
				return null;
			}
			pp += s1.Length;

			// If no newline follows the marker, the result is null. A \r before the \n is dropped,
			// so "Ver=1.2\r\n" with marker "Ver=" gives "1.2".
			int pp2 = ss.IndexOf( "\n", pp );
			if(pp2 < 0)
			{
				return null;
			}
			int pp3 = pp2 - 1;
			if( '\r' == ss[ pp3 ] )
			{
				pp2 = pp3;
			}

			return ss.Substring( pp, pp2 - pp );
		}

		/// <summary>
		/// カメラ部メモリのアドレスを 4 桁の 16 進文字列にする（cam_evr の add）
		/// </summary>
		public static string __hex_box(short value)
		{
			// Negative values print in two's complement, so -1 gives "FFFF".
			return value.ToString("X4");
		}

		/// <summary>
		/// カメラ部メモリのサイズを 2 桁の 16 進文字列にする（cam_evr の size）
		/// </summary>
		public static string __hex_box(sbyte value)
		{
			return value.ToString("X2");
		}

		/// <summary>
		/// 機能説明：カメラのバージョン表示
		/// </summary>
		/// <param name="ver">バージョン値</param>
		public static string DispConvCamVer(string ver)
		{
			int nLen = ver.Length;			

			// This finds the earliest digit 0 to 9. "Ver1.02" becomes "1.02", and a non-empty
			// string with no digit becomes empty.
			for (int i = 0; i < 10; i++)
			{
				int nPos = ver.IndexOf( Convert.ToString( i ), 0 );
				if ( 0 <= nPos )
				{
					nLen = nPos < nLen ? nPos : nLen;
				}
			}
			if (0 < nLen)
			{
				ver = ver.Remove( 0, nLen );
			}

			return ver;
		}
	}
}
