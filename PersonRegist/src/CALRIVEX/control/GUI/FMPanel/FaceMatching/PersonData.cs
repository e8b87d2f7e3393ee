/*
 * Holds one face-database entry as string and flag properties for list display, with a face image
 * and a DateTime for comparison. An entry is built by the field constructor or copied by the copy
 * constructor. The field constructor derives matchingStatus from onSelected and looks up a
 * category name in CommonUtil.CategoryList. Setting age also recomputes iage, so the two stay
 * paired whenever age is set through the property.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows.Media.Imaging;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
	public sealed class PersonData
	{
		/// <summary>
		/// Backing store for age. It is written only by the age setter, so iage is recomputed
		/// whenever it changes.
		/// </summary>
		private string m_age;

		/// <summary> 顔DB登録番号 </summary> 
		public string rt_alarm_matching_info_id { get; set; }
		/// <summary> 閲覧用顔画像 </summary> 
		public BitmapImage faceImage { get; set; }
		/// <summary> 閲覧用顔画像パス </summary> 
		public string faceImageUri { set; get; }
		/// <summary> 登録日時(非公開) </summary> 
		public string registTime { get; set; }
		/// <summary> 登録日時(比較用) </summary>
		public DateTime registDateTime { get; set; }
		/// <summary> 名前 </summary>
		public string name
		{
			get;
			set;
		}

		/// <summary> 年齢(数値のみ) </summary>
		public string age
		{
			get
			{
				return m_age;
			}
			set
			{
				m_age = value;

				// int値の作成
				var iValue = 0;
				// On failure TryParse sets iValue to 0, so "35" gives iage 35 while null, "" or
				// "abc" give 0.
				Int32.TryParse(m_age, out iValue);
				iage = iValue;
			}
		}

		/// <summary> 年齢(int値) </summary>
		public int iage { get; set; }

		/// <summary> 性別(0:男性、1:女性、2:無効) </summary>
		public string sex { get; set; }

		/// <summary> 備考 </summary>
		public string remarks { get; set; }

		/// <summary> 登録状態(0:処理済み, 1:処理中, 2:登録失敗) </summary>
		public string registration_status { get; set; }

		/// <summary> 警告音モード(通報した場合) </summary>
		public bool onSelected { get; set; }

		/// <summary> 警告音モード(通報していない場合) </summary>
		public bool offSelected { get; set; }

		/// <summary> 通報モード(0：非通報、1：通報)</summary>
		public string matchingStatus { set; get; }

		/// <summary> リストカラム表示用選択Flag </summary>
		public bool isSelected { get; set; }

		/// <summary> 照合感度</summary>
		public string sensitivity { get; set; }

		/// <summary> カテゴリ </summary>
		public string category {set; get;}

		/// <summary> 登録表示状態 </summary>
		public string display_status { set; get; }

		/// <summary> 空コンストラクタ </summary>
		public PersonData()
		{
		}

		/// <summary>　コンストラクタ </summary>
		public PersonData(string rt_alarm_matching_info_id, BitmapImage faceImage, string faceImageUri, string registTime, DateTime registDateTime, string name, string category_num, string display_status, bool onSelected, bool offSelected, string sensitivity)
		{
			// This constructor never sets age, sex, remarks, registration_status or isSelected, so
			// they keep their defaults (null or false).
			this.rt_alarm_matching_info_id = rt_alarm_matching_info_id;
			this.faceImage = faceImage;
			this.faceImageUri = faceImageUri; 
			this.registTime = registTime;
			this.registDateTime = registDateTime;
			this.name = name;
			this.onSelected = onSelected;	
			this.offSelected = offSelected;
			// onSelected true maps to "0" and false maps to "1"; offSelected plays no part.
			this.matchingStatus = (	this.onSelected  == true ? "0" : "1" );
			this.sensitivity = sensitivity;

			/// カテゴリキー
			int ByKey = 0;
			// A null or non-numeric category_num leaves ByKey at 0, which then matches key 0 if
			// the list has one.
			Int32.TryParse( category_num,out ByKey );
			
			/// 表示カテゴリ
			this.category = ""; /// カテゴリ
			SortedList<int,string> categoryList = CommonUtil.CategoryList;
			// Linear search that stops at the first matching key; if no key equals ByKey, category
			// stays empty.
			foreach ( var cg in categoryList )
			{
				if( cg.Key == ByKey )
				{
					this.category = cg.Value;
					break;
				}
			}
			
			this.display_status = display_status;
		}

		/// <summary>
		/// Copies every property; faceImage is a reference, so both entries share one BitmapImage.
		/// </summary>
		public PersonData(PersonData prevPersonData)
		{
			this.rt_alarm_matching_info_id = prevPersonData.rt_alarm_matching_info_id;
			this.faceImage = prevPersonData.faceImage;
			this.faceImageUri = prevPersonData.faceImageUri;
			this.registTime = prevPersonData.registTime;
			this.registDateTime = prevPersonData.registDateTime;
			this.name = prevPersonData.name;
			// Assigned through the setter, so iage is rebuilt from age rather than copied.
			this.age = prevPersonData.age;
			this.sex = prevPersonData.sex;
			this.remarks = prevPersonData.remarks;
			this.registration_status = prevPersonData.registration_status;
			this.onSelected = prevPersonData.onSelected;
			this.offSelected = prevPersonData.offSelected;
			this.matchingStatus = prevPersonData.matchingStatus;
			this.sensitivity = prevPersonData.sensitivity;
			this.isSelected = prevPersonData.isSelected;
			this.category = prevPersonData.category;
			this.display_status = prevPersonData.display_status;
		}

		
	}
}
