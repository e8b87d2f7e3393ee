// Stand-in for the network cameras and recorders that the AdminConsole libraries (006 PSSSDK,
// 007 AdminConsole) control: one HTTP (CGI) server per device on the device's own 127.0.0.x
// address, an FTP server and (recorders) a Telnet shell beside it, and one BOOTP-style responder
// for camera detection and IP change. State comes from the data file and stays in memory.
//
//   DeviceStandIn.exe [http-port [data-file [ftp-port [telnet-port]]]]
//   defaults: 80, device-standin.txt beside the exe, 21, 23. Prints "ready" when listening.
//   The data file's "network <card> <net>/<prefix>" line lets devices also use addresses of that one
//   private network (for 006/050 detection and IP setup, which skip loopback): the stand-in, run in a
//   network namespace of its own, routes the network to the card and puts each device's address on it.
//
// Camera (HTTP basic or digest authentication, as the data file says):
//   GET  /cgi-bin/getinfo[?FILE=1], /cgi-bin/getinfo.cgi -> Model=, Version=, MacAddress=, SerialNumber= lines
//   GET  /cgi-bin/setdata                          -> settings, one KEY,"value" line each
//   GET  /cgi-bin/data_download?kind=setupdata     -> setup data file (#SETUPDATA line + setdata lines)
//   GET  /cgi-bin/data_download?kind=systemlog     -> .tgz holding system.log (the log list)
//   POST /cgi-bin/data_upload (multipart setdata_pics) -> settings read from the file, restart
//   POST /cgi-bin/upload (multipart pics "model_v1.30.img") -> version 1.30, restart
//   GET  /cgi-bin/camera?resolution=320|640|1280[&ch=n] -> JPEG, 4:3, model/serial/channel/time
//   GET  /admin/setup_verup.html                   -> "sSeri = <serial>" line
//   GET  /admin/setup_network.html                 -> "var iFtpServer = 0|1;" (set_server ftpserver=)
//   GET  /cgi-bin/sdcard?cmd=bkup_settings, POST /cgi-bin/reg_user -> OK
//   GET  /cgi-bin/reg_admin[.cgi]?name=&password=&repassword= (Base64; recorders too) -> OK when the device has no
//        administrator (data-file user "-": open without authentication until then), else 503 / "Invalid Value"
//   GET  / -> top page (recorders too)
//   GET  /cgi-bin/initial?cmd=html, /cgi-bin/sysCtl?CMD=restart -> restart
//   POST|GET /cgi-bin/<other> with parameters      -> settings named by their CGI parameter change
// Recorder (no HTTP authentication; key + encrypted log-on, then a session UID):
//   GET  /cgi-bin/start.cgi -> var strKey = "..."; GET /cgi-bin/ulogin.cgi?USER=&PASS=&KEY=&TEMP=
//        -> "...UID=<uid>&HTML=..." (a number) or "LOGIN ERROR";  GET /cgi-bin/logout.cgi?UID=
//   GET  /cgi-bin/loglist.cgi?UID=&KIND=ERR|ACCESS|EVENT|NW -> HTML table of those log entries
//   GET  /cgi-bin/setup.cgi?UID= -> SETUPSTAT = 0; GET /cgi-bin/saveload.cgi?UID=&SAVELOAD=4 (or 1) -> loads the
//        uploaded setup file (saveload line); GET /cgi-bin/nd300maintenance_reboot.cgi?UID= -> restart
//   GET  /cgi-bin/nwsetup.cgi?UID= -> all("txtFtpPortNo").value = "<ftp port>"; data-file line
//        "setbin <ftp-path> <RecProperties class> <DataFile class>": a setting file made by 003/004's writer
//   POST /cgi-bin/ftpservercontrol.cgi SERVER=ON|OFF, /cgi-bin/nd300maintenance_telnetlogincontrol.cgi MODE=1|0
//   GET  /cgi-bin/setserial.cgi -> var SERIAL = "..."; GET /cgi-bin/update.cgi -> KEY field + SERIAL No. cell;
//        ?STATE=CHECK -> PROGRAM Ver. cell; ?RESET=1 -> restart
//   POST /update.cgi (multipart USER, PASS = key-XOR hex, FILE "model_v2.10.bin") -> "Write success." + restart
//   GET  /cgi-bin/getinfo.cgi -> as for cameras; GET /cgi-bin/licenseinfo.cgi -> MAX_CH=<channels>
//   GET  /cgi-bin/sethttps.cgi?UID=&HTTPS=0|1, /cgi-bin/sethttpsclnt.cgi?UID=&HTTPSCLNT=<0|1 a channel> -> kept, OK
// Monitoring pages of the device plug-ins (HttpFront.Recording.cs; ids and parameters in aplxml\CgiLib.xml):
//   recorder (session UID): status.cgi; search.cgi / search_hd600.cgi / vmdsearch*.cgi (START, END
//        yyMMddHHmmss, CH channel mask) then search_polling, list_request (PAGE=CURRENT|PREV),
//        list_polling (16 ITEM_DATAn per page), search_clear; playcmd*, gotodate, vmdgotodate, sendmask,
//        setrate, sdclear, playinfo, mask (HD300 live) -> PLAY_MODE=@STEP=; gettext/settext (RECNO, TIMEF, TEXT) -> TEXT= / kept; n3dl.cgi?FILE= (or NAME=)CC_yyMMddHHmmss_MMSS_00_00_00.n3r -> the clip;
//        pt_*, zoom_*, focus_*, iris_*, preset_set/preset_entry, aux_*, wiper_*, autopan... .cgi?CH= -> head;
//        error_reset.cgi, alarm_reset.cgi -> status ERR= back to 0 (the ERR log entries stay);
//        GET /cgi-bin/camera?resolution=640&ch=n (no session) -> JPEG; FTP /MASTER_DATA/<clip name> once
//        ftpservercontrol.cgi SERVER=ON; ulogin.cgi refusal carries AS60_ERR="02"
//   camera (HTTP authentication): getuid_h264|h265|jpeg?stream= -> UID=, ImageFormat=, sDelivery=, ratio=
//        (and ImageCaptureMode= from the setting CAPTUREMODE);
//        camera_status -> aEnable=; pt_*, zoom_*, focus_*, iris_*, preset_*, click_centering, drag_zoom,
//        direct_ctrl_*, autopan..., aux_*, wiper_on -> head of channel 1
// Catalogue pages (HttpFront.Catalog.cs): recorder hdrinfo*, summerinfo*, asgetinfo*, getmicinfo*.cgi and
//        terminalinfo*.cgi?UID= (CAM_TBL); camera getmicinfo_mic -> CamInfo0_ID/_Port/_ProductNum of itself
// Data file lines for them: "channels <n>", "recording <ch> <yyyy-MM-ddTHH:mm:ss> <seconds> <trigger>",
//        "cam <ch> <model> <address> <http-port> <title...>", "mic <ch> <address> <http-port> <camera-ch>",
//        "preset <ch> <no> <pan> <tilt> <zoom>" (a preset stored on the channel's camera; preset_set.cgi recalls it).
// A restarting device drops connections unanswered for its "reboot" seconds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        private static int s_ftpPort = 21, s_telnetPort = 23;

        public static int Main(string[] args)
        {
            int httpPort = (0 < args.Length) ? int.Parse(args[0]) : 80;
            string dataFile = (1 < args.Length) ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device-standin.txt");
            if (2 < args.Length) { s_ftpPort = int.Parse(args[2]); }
            if (3 < args.Length) { s_telnetPort = int.Parse(args[3]); }

            List<Device> devices = Device.Load(dataFile, httpPort);
            foreach (Device d in devices)
            {
                Start(d);
                Console.WriteLine("{0} {1} {2} v{3}: http {4}, ftp {5}{6}", d.IsCamera ? "camera" : "recorder", d.Model,
                    d.Address, d.Version, d.HttpPort, s_ftpPort, (null != d.TelnetUser) ? ", telnet " + s_telnetPort : string.Empty);
            }
            try
            {
                new BootpFront(devices, Start);
            }
            catch (Exception ex)
            {
                Console.WriteLine("bootp not served: " + ex.Message);
            }
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>(Re)opens the device's servers on its current address and port.</summary>
        private static void Start(Device d)
        {
            foreach (IDisposable listener in d.Listeners)
            {
                listener.Dispose();
            }
            d.Listeners.Clear();
            d.Listeners.Add(new HttpFront(d));
            d.Listeners.Add(new FtpFront(d, s_ftpPort));
            if (null != d.TelnetUser)
            {
                d.Listeners.Add(new TelnetFront(d, s_telnetPort));
            }
        }
    }
}
