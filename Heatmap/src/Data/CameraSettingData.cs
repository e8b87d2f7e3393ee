using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using FW = Lorvolin.Bus.Asx.FW.Common;

namespace Heatmap.Data
{
	/// <summary>
	/// カメラマスタ(本体アプリケーションが書き出すカメラ情報ファイル)
	/// </summary>
	/// <remarks>
	/// The file is the HeatmapData that the main application's HeatmapManager writes with
	/// HeatmapFile.Write just before it starts this program: language, date format, clock format and
	/// the cameras the logged-on user may see, their passwords encrypted.
	/// </remarks>
	public class CameraSettingData
	{
		// HeatmapFile (Lorvolin.Bus.Asx.FW.Common) encrypts the passwords with this key and IV.
		private const string AesIV = @"PLACEHOLDER_IV16";
		private const string AesKey = @"PLACEHOLDERKEY16";

		private Dictionary<int, HeatmapCameraData> data = new Dictionary<int, HeatmapCameraData>();

		/// <summary>表示設定(言語・日付書式・時刻書式・SSLポリシー)。未読込時はnull</summary>
		public FW.HeatmapData HeatmapData { get; private set; }

		/// <summary>カメラNo毎のカメラ情報(ファイルの順)</summary>
		public Dictionary<int, HeatmapCameraData> Data
		{
			get { return data; }
		}

		/// <summary>選択中のカメラ情報</summary>
		public HeatmapCameraData SelectData { get; private set; }

		/// <summary>
		/// カメラマスタ読み込み
		/// </summary>
		/// <param name="fileName">カメラマスタのファイル名</param>
		/// <returns>読めたらtrue。読めなければカメラなし</returns>
		public bool Load(string fileName)
		{
			int selectNo = SelectData != null ? SelectData.No : int.MinValue;
			data = new Dictionary<int, HeatmapCameraData>();
			HeatmapData = null;
			SelectData = null;
			try
			{
				FW.HeatmapData heatmapData;
				using (StreamReader reader = new StreamReader(fileName, Encoding.UTF8))
				{
					heatmapData = (FW.HeatmapData)new XmlSerializer(typeof(FW.HeatmapData)).Deserialize(reader);
				}
				foreach (FW.HeatmapCameraData camera in heatmapData.Camera ?? new FW.HeatmapCameraData[0])
				{
					if (data.ContainsKey(camera.No))
					{
						continue;
					}
					HeatmapCameraData item = new HeatmapCameraData(camera);
					item.Pass = Decrypt(camera.Pass);
					data.Add(item.No, item);
				}
				HeatmapData = heatmapData;
			}
			catch (Exception)
			{
				// 読めないファイルはカメラなしとする
				data.Clear();
				return false;
			}

			// The camera chosen before a reload stays chosen while it is still in the file.
			SelectCamera(selectNo);
			return true;
		}

		/// <summary>
		/// カメラ選択
		/// </summary>
		/// <param name="no">カメラNo</param>
		/// <returns>該当カメラがあればtrue</returns>
		public bool SelectCamera(int no)
		{
			HeatmapCameraData camera;
			if (!data.TryGetValue(no, out camera))
			{
				return false;
			}
			SelectData = camera;
			return true;
		}

		/// <summary>
		/// パスワード復号
		/// </summary>
		private static string Decrypt(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			using (AesCryptoServiceProvider c = new AesCryptoServiceProvider())
			{
				c.BlockSize = 128;
				c.KeySize = 128;
				c.IV = Encoding.UTF8.GetBytes(AesIV);
				c.Key = Encoding.UTF8.GetBytes(AesKey);
				c.Mode = CipherMode.CBC;
				c.Padding = PaddingMode.PKCS7;

				byte[] bytes = Convert.FromBase64String(text);
				using (ICryptoTransform decryptor = c.CreateDecryptor())
				{
					return Encoding.Unicode.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
				}
			}
		}
	}
}
