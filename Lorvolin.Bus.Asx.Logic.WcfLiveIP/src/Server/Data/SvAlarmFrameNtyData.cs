 using System.Runtime.Serialization;
 using System.ServiceModel;

 namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
 {
     /// <summary>
     /// 映像エリア枠表示通知データ
     /// </summary>
     [DataContract]
     public class SvAlarmFrameNtyData
     {
         /// <summary>
         /// メッセージ内容：画面モード
         /// </summary>
         [DataMember]
         public int mode;

         /// <summary>
         /// メッセージ内容：エリアNo
         /// </summary>
         [DataMember]
         public int area;

         /// <summary>
         /// メッセージ内容：枠の色
         /// </summary>
         [DataMember]
         public uint color;

         /// <summary>
         /// メッセージ内容：特殊効果
         /// </summary>
         [DataMember]
         public bool effect;

         /// <summary>
         /// 映像エリア枠表示通知コールバック関数のデリゲートを定義します。
         /// 映像エリア枠表示通知を受信すると呼ばれます。
         /// </summary>
         /// <param name="data">SvAlarmFrameNtyData</param>
         public delegate void DelegateSvAlarmFrameNtyEvent(SvAlarmFrameNtyData data);
     }
 }
