 using System.Runtime.Serialization;
 using System.ServiceModel;

 namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
 {
     /// <summary>
     /// 音声停止通知データ
     /// </summary>
     [DataContract]
     public class SvAudioStopNtyData
     {
         /// <summary>
         /// 音声状態
         /// </summary>
         public enum AudioStatus
         {
             /// <summary>
             /// ON
             /// </summary>
             ON = 0x00,

             /// <summary>
             /// OFF
             /// </summary>
             OFF = 0x01,
             // The console's (017) sequence audio stop: set when a sequence starts, cleared when it closes.
             STATUS_START = OFF, Stop = ON,
         }

         /// <summary>
         /// Called with the audio state alone, not a data object; AudioStatus is not a DataMember,
         /// so ON is 0 and OFF is 1 only within this process.
         /// </summary>
         public delegate void DelegateSvAudioStopNtyEvent(AudioStatus status);
     }
 }
