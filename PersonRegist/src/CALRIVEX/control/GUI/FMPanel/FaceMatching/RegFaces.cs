/*
 * Pairs one face image and its ids with its own eye-position record, so each of several images
 * keeps separate eye coordinates.
 */
using System.Windows.Media.Imaging;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    public class RegFaces
    {
        //顔画像が複数枚の場合顔の複数分の目位置情報をもつため、ListBoxで表示画像を切り替えた場合表示画像に変えるように事前に用意
        public RegEye eye = new RegEye(); //登録住民の顔画像の中から目を選択している場合の目位置情報
        public string rtAlarmMatchingInfoId { get; set; }
        public string imgId { get; set; }
        public BitmapImage imgBinary { get; set; }
    }
}
