 using System.Runtime.Serialization;
 using System.ServiceModel;

 namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
 {
     /// <summary>
     /// 映像エリアクリア通知データ
     /// </summary>
     [DataContract]
     public class SvAreaClearNtyData
     {
         /// <summary>
         /// メッセージ内容：エリアNo。
         /// </summary>
         [DataMember]
         public int area;

         /// <summary>
         /// 映像エリアクリア通知コールバック関数のデリゲートを定義します。
         /// 映像エリアクリア通知を受信すると呼ばれます。
         /// </summary>
         /// <param name="data">SvAreaClearNtyData</param>
         public delegate void DelegateSvAreaClearNtyEvent(SvAreaClearNtyData data);
     }
 }
