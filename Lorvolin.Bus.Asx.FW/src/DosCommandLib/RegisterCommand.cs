/*
 * Registers a fixed set of component files by running regsvr32 once per file through DosCommand,
 * with the /s switch, which suppresses regsvr32's message boxes. The calls run one after another,
 * each waiting for its process to end. Their returned output is discarded, so nothing here reports
 * whether a registration succeeded.
 */
namespace Lorvolin.Bus.Asx.FW.DosCommandLib
{
    using Lorvolin.Bus.Asx.FW.APLogLib;

    /// <summary>
    /// DLL登録クラス
    /// </summary>
    public class RegisterCommand
    {
        /// <summary>
        /// シングルトン登録用
        /// </summary>
        private static RegisterCommand _registerCommand;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private RegisterCommand()
        {
        }

        /// <summary>
        /// インスタンス取得用
        /// </summary>
        public static RegisterCommand Instance
        {
            get
            {
                // Created on first access; no lock is taken.
                if (_registerCommand == null)
                {
                    _registerCommand = new RegisterCommand();
                }
                return _registerCommand;
            }
        }

        /// <summary>
        /// 各dllをコンポーネント登録を行う
        /// </summary>
        public void RegisterComponent()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "RegisterCommand.RegisterComponent()");

            // Each path begins with .\ so the file is looked up in the current working directory,
            // which the child process inherits; that directory is not necessarily the one holding
            // the running executable.
            DosCommand.Instance.Execute("regsvr32 /s .\\G726HTTPReceiverAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\G726HTTPReceiverPlayAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\G726HttpSenderAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\G726RTPRPHAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\G726RTPSPHAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\H264RTPRPH.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\HTTPReceiverAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\HTTPReceiverPushAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\MP4RTPRPHAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\MPEG4VideoDecoder2AS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\MSRLRTPReceiverAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\MSRLRTPReceiverAudioAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\MSRLRTPSenderAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\pg726dec.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\pg726enc.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\PlaybackAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\PMCK264DecodeFilterAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\RTSPReceiverAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\HDVideo.ocx");
            DosCommand.Instance.Execute("regsvr32 /s .\\WebAudioAS.ocx");
            DosCommand.Instance.Execute("regsvr32 /s .\\WebMediaAS.ocx");
            DosCommand.Instance.Execute("regsvr32 /s .\\WebVideoAS.ocx");
        }
    }
}
