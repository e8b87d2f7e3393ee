/*
 * Carries one person's face-matching list entry as plain properties with no logic: name,
 * attributes, list and display status, registration and matching status text, the registered image
 * and the sensitivity.
 */
using System.Collections;
using System.Windows.Media.Imaging;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    public class RegImageCond
    {
        public string rtAlearmMatchingInfoId { get; set; }
        public string lastName { get; set; }
        public string firstName { get; set; }
        public string age { get; set; }
        public string sex { get; set; }
        public string remarks { get; set; }
        public string category { get; set; }
        public string matching_list_id { get; set; }
        public string display_status { get; set; }

        //顔照合一覧リストに表示するステータス（登録済み or 未登録）
        public string registrationStatus { get; set; }

        //顔照合一覧リストに表示するステータス（不一致 or 一致 ・・・）
        public string matchingStatus { get; set; }

        //登録済み画像
        public BitmapImage registeredImgBinary { get; set; }
        /// <summary>
        /// ArrayList is untyped, so each element has to be cast back to RegFaces when it is read.
        /// </summary>
        public ArrayList faces { get; set; }   //顔画像はRegFaces型
        public string sensitivity { get; set; }
    }
}
