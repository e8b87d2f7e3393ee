// Stand-in for the monitoring side of the recorder and camera web interface, as the device
// plug-ins (033 recorder, 022 H.265 camera) use it through CgiLib.xml: recorder status, recording
// search (request, polling, page request, page read, clear: STATUS= / MAX_ITEM_NO= / ITEM_DATAn=
// lines), playback control (PLAY_MODE=..@STEP=..), clip download over HTTP (n3dl.cgi; FTP serves the
// same clips under /MASTER_DATA/), camera log-on (UID and stream lines), camera audio status, and
// the camera head (pan/tilt, zoom, focus, iris, presets, auto modes, AUX, wiper). Every answer comes
// from the device's recordings and state (Device.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public partial class HttpFront
    {
        private const int PageItems = 16;

        /// <summary>Recorder pages of a log-on session; null when the path is not one of them.</summary>
        private Response RecorderSession(Request req, string uid)
        {
            Device d = m_dev;
            string path = req.Path;
            string stem = path.Substring(path.LastIndexOf('/') + 1).Replace(".cgi", string.Empty);
            if (stem.EndsWith("_hd600"))
            {
                stem = stem.Substring(0, stem.Length - 6);
            }
            if ("screen" == stem)
            {
                return new Response("<html><body>screen</body></html>");
            }
            if ("status" == stem)
            {
                return new Response(StatusText()) { Type = "text/plain" };
            }
            if ("search" == stem || stem.StartsWith("vmdsearch"))
            {
                d.Searches[uid] = Search(req);
                d.SearchPages[uid] = 0;
                d.AddLog("EVENT", string.Format("Search: {0} hit(s)", d.Searches[uid].Count));
                return SearchAnswer(uid, false);
            }
            switch (stem)
            {
                case "search_polling":
                    return SearchAnswer(uid, false);
                case "list_request":
                    string page;
                    int current;
                    d.SearchPages.TryGetValue(uid, out current);
                    d.SearchPages[uid] = (req.Args.TryGetValue("PAGE", out page) && "PREV" == page) ? current + 1 : 0;
                    return SearchAnswer(uid, false);
                case "list_polling":
                    return SearchAnswer(uid, true);
                case "search_clear":
                    d.Searches.Remove(uid);
                    d.SearchPages.Remove(uid);
                    return SearchAnswer(uid, false);
                case "playcmd":
                case "playcmd_fast":
                case "playcmd_directstep":
                case "gotodate":
                case "vmdgotodate":
                case "sendmask":
                case "vmdsendmask":
                case "setrate":
                case "sdclear":
                case "playinfo":
                case "mask":
                    return Play(stem, req);
                case "gettext":
                case "settext":
                    return Text(stem, req);
                case "error_reset":
                case "alarm_reset":
                    // error reset (alarm_reset: the older form, alarm and error together): the errors logged so
                    // far no longer show in the status
                    int errors = d.Logs.Count(l => "ERR" == l.Kind) - d.ErrorsReset;
                    d.ErrorsReset += errors;
                    d.AddLog("EVENT", string.Format("{0}: {1} error(s) reset", stem, errors));
                    Console.WriteLine("{0} {1} err={2}->0", d.Address, stem, errors);
                    return new Response("OK");
                case "n3dl":
                    // the clip's name: FILE= (HTTP_Download_Cgi), NAME= (033's secure-mode download builds the URL itself)
                    string file;
                    byte[] clip = (req.Args.TryGetValue("FILE", out file) || req.Args.TryGetValue("NAME", out file)) ? d.Clip(file) : null;
                    if (null == clip)
                    {
                        return new Response("ErrorNo=1");
                    }
                    d.AddLog("EVENT", "HTTP download " + file);
                    return new Response(string.Empty) { Type = "application/octet-stream", Body = clip };
            }
            return Control(stem, req.Args, true);
        }

        /// <summary>Camera pages the plug-ins use; null when the path is not one of them.</summary>
        private Response CameraMonitoring(Request req)
        {
            Device d = m_dev;
            string stem = req.Path.Substring("/cgi-bin/".Length);
            string arg;
            if (stem.StartsWith("getuid_"))
            {
                string stream = req.Args.TryGetValue("stream", out arg) ? arg : stem.Substring(7);
                d.CameraUid++;
                d.AddLog("ACCESS", "UID " + d.CameraUid + " " + stream);
                string codec = stream.Split('_')[0].Replace("mpeg-4", "mpeg4");
                // the camera's image capture mode (setting CAPTUREMODE: 1.3m, 2m, 3m, crop ...) when it has one
                string capture = d.Props.Where(p => "CAPTUREMODE" == p.Key).Select(p => "ImageCaptureMode=" + p.Value + "\r\n").FirstOrDefault();
                return new Response(string.Format(CultureInfo.InvariantCulture,
                    "UID={0}\r\nImageFormat={1}\r\nsDelivery=uni\r\nratio=16_9\r\niResolution=1920\r\nsRtspMode_{2}=1\r\n{3}", d.CameraUid, stream, codec, capture))
                { Type = "text/plain" };
            }
            if (stem.StartsWith("sd_"))
            {
                return SdCard(stem, req.Args);
            }
            if ("camera_status" == stem)
            {
                string audio = d.Props.Where(p => "AUDIO" == p.Key).Select(p => p.Value).FirstOrDefault() ?? "0";
                return new Response("aEnable=" + audio + "\r\n") { Type = "text/plain" };
            }
            return Control(stem, req.Args, false);
        }

        /// <summary>
        /// The camera's SD memory card pages (SDMemoryCardCgiComponent): sd_uid (no uid: a new SD session
        /// UID; mode check / release), sd_search (the card's recordings of the kind (all / alm / local),
        /// from / to a date (yyyyMMddTHHmmss.fZ), 30 a page: start_search / first / prev / next / last),
        /// sd_fileid (the images of the recording of that alarm kind code and event time), sd_download
        /// (one image by its path); without a session: sd_summary (first and last recorded time), sd_findrec
        /// (a search token for the recordings from / to a time), sd_recseq (the token's first 100
        /// recordings, the last one's time as latest), sd_mp4list (the images of the recordings that start
        /// from / to a time (yyMMddHHmmss), 100 at most). The card is SD slot 1.
        /// </summary>
        private Response SdCard(string stem, Dictionary<string, string> args)
        {
            Device d = m_dev;
            string uid, arg;
            args.TryGetValue("uid", out uid);
            if ("sd_uid" == stem && string.IsNullOrEmpty(uid))
            {
                uid = (++d.CameraUid).ToString(CultureInfo.InvariantCulture);
                d.Sessions.Add(uid);
                return new Response("UID=" + uid + "\r\n") { Type = "text/plain" };
            }
            if ((null == uid || !d.Sessions.Contains(uid)) && ("sd_uid" == stem || "sd_search" == stem || "sd_fileid" == stem))
            {
                return new Response(403, "no SD session");
            }
            switch (stem)
            {
                case "sd_uid":
                    if (args.TryGetValue("mode", out arg) && "release" == arg)
                    {
                        d.Sessions.Remove(uid);
                    }
                    return new Response("OK");
                case "sd_search":
                    DateTime? from = (args.TryGetValue("from", out arg) && "date" == arg) ? SdTime(args, "from_date") : null;
                    DateTime? to = (args.TryGetValue("to", out arg) && "date" == arg) ? SdTime(args, "to_date") : null;
                    string kind = args.TryGetValue("type", out arg) ? arg : "all";
                    List<Recording> found = d.Recordings.Where(r => ("all" == kind || ("local" == kind) == ("MAN" == r.Trigger))
                        && (null == from || from <= r.Start) && (null == to || r.Start <= to) && (!args.TryGetValue("sd", out arg) || "sd2" != arg))
                        .OrderBy(r => r.Start).ToList();
                    int pages = Math.Max(1, (found.Count + 29) / 30), current;
                    d.SearchPages.TryGetValue(uid, out current);
                    args.TryGetValue("page", out arg);
                    current = ("next" == arg) ? current + 1 : ("prev" == arg) ? current - 1 : ("last" == arg) ? pages - 1 : 0;
                    d.SearchPages[uid] = current = Math.Max(0, Math.Min(pages - 1, current));
                    return new Response(string.Format(CultureInfo.InvariantCulture, "total={0}\r\n", found.Count)
                        + string.Concat(found.Skip(current * 30).Take(30).Select(r => string.Format(CultureInfo.InvariantCulture,
                            "rec={0:yyMMddHHmmss},{1:yyMMddHHmmss},OFF,{0:yyMMddHHmmss},{2},{3:hhmmss},1\r\n", r.Start, r.End, Device.SdKind(r)[0], TimeSpan.FromSeconds(r.Seconds)))))
                    { Type = "text/plain" };
                case "sd_fileid":
                    string code = args.TryGetValue("alm_kind", out arg) ? arg : null;
                    string time = args.TryGetValue("time_info", out arg) ? arg : null;
                    return new Response(string.Concat(d.Recordings.Where(r => code == Device.SdKind(r)[1] && time == r.Start.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture))
                        .SelectMany(r => d.SdPaths().Where(f => f.EndsWith(".jpg") && Device.SdRecordingOf(d.Recordings, f) == r)).Select(f => "file=" + f + "\r\n")))
                    { Type = "text/plain" };
                case "sd_download":
                    byte[] data = (args.TryGetValue("file", out arg) && arg.StartsWith(Device.SdFolder)) ? d.ReadFile(arg) : null;
                    return (null == data) ? new Response(404, "Not Found") : new Response(string.Empty) { Type = "image/jpeg", Body = data };
                case "sd_summary":
                    return new Response(d.Recordings.Any() ? string.Format(CultureInfo.InvariantCulture, "from={0:yyyyMMdd'T'HHmmss}\r\nto={1:yyyyMMdd'T'HHmmss}\r\n",
                        d.Recordings.Min(r => r.Start), d.Recordings.Max(r => r.End)) : string.Empty) { Type = "text/plain" };
                case "sd_findrec":
                    DateTime? after = SdTime(args, "from"), until = SdTime(args, "to");
                    List<Recording> seqs = d.Recordings.Where(r => (null == after || after <= r.Start) && (null == until || r.Start <= until)).OrderBy(r => r.Start).ToList();
                    string token = (0 == seqs.Count) ? string.Empty : "sd" + (++d.CameraUid).ToString(CultureInfo.InvariantCulture);
                    if (0 < seqs.Count)
                    {
                        d.Searches[token] = seqs;
                    }
                    return new Response("token=" + token + "\r\n") { Type = "text/plain" };
                case "sd_recseq":
                    List<Recording> page;
                    if (!args.TryGetValue("token", out arg) || !d.Searches.TryGetValue(arg, out page))
                    {
                        return new Response(404, "Not Found");
                    }
                    d.Searches.Remove(arg);
                    page = page.Take(100).ToList();
                    return new Response(string.Format(CultureInfo.InvariantCulture, "latest={0:yyMMddHHmmss}\r\n", page.Last().Start)
                        + string.Concat(page.Select(r => string.Format(CultureInfo.InvariantCulture,
                            "rec={0:yyMMddHHmmss},{1:yyMMddHHmmss},OFF,{0:yyMMddHHmmss},{2},{3:hhmmss},1\r\n", r.Start, r.End, Device.SdKind(r)[0], TimeSpan.FromSeconds(r.Seconds)))))
                    { Type = "text/plain" };
                case "sd_mp4list":
                    Func<string, DateTime?> cgiDate = key =>
                    {
                        DateTime t;
                        return (args.TryGetValue(key, out arg) && DateTime.TryParseExact(arg, "yyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out t)) ? t : (DateTime?)null;
                    };
                    DateTime? first = cgiDate("from"), last = cgiDate("to");
                    List<string> images = d.SdPaths().Where(f => f.EndsWith(".jpg")).Where(f =>
                    {
                        Recording r = Device.SdRecordingOf(d.Recordings, f);
                        return null != r && (null == first || first <= r.Start) && (null == last || r.Start <= last);
                    }).OrderBy(f => f.Substring(f.LastIndexOf('/'))).Take(100).ToList();
                    return new Response(string.Concat(images.Select(f =>
                    {
                        Recording r = Device.SdRecordingOf(d.Recordings, f);
                        DateTime at = DateTime.ParseExact(f.Substring(f.LastIndexOf('/') + 1), "yyyyMMddHHmmss'.jpg'", CultureInfo.InvariantCulture);
                        return string.Format(CultureInfo.InvariantCulture, "latest={0:yyMMddHHmmss}\r\nrec={0:yyMMddHHmmss},{1:yyMMddHHmmss},OFF,{2},{3}\r\n", at, at.AddSeconds(1), f, Device.SdKind(r)[0]);
                    }))) { Type = "text/plain" };
            }
            return new Response(404, "Not Found");
        }

        /// <summary>A time of the SD pages, yyyyMMddTHHmmss.ffZ (hundredths); null when absent.</summary>
        private static DateTime? SdTime(Dictionary<string, string> args, string key)
        {
            string arg;
            DateTime t;
            if (!args.TryGetValue(key, out arg) || !DateTime.TryParseExact(arg.Split('.')[0], "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
            {
                return null;
            }
            int hundredths;
            return (1 < arg.Split('.').Length && int.TryParse(arg.Split('.')[1].TrimEnd('Z'), out hundredths)) ? t.AddMilliseconds(hundredths * 10) : t;
        }

        /// <summary>
        /// Moves the camera head of the channel (recorder: CH; camera: channel 1) as the control page
        /// names it; null when the page is no control page. Directions step the position, pad and
        /// direct control carry the speeds / position, presets store and recall positions.
        /// </summary>
        private Response Control(string stem, Dictionary<string, string> args, bool recorder)
        {
            Func<string, string, int> num = (upper, lower) =>
            {
                string v;
                int n;
                return ((args.TryGetValue(upper, out v) || args.TryGetValue(lower, out v)) && int.TryParse(v, out n)) ? n : 0;
            };
            int ch = recorder ? num("CH", "ch") : 1;
            PtzState p = m_dev.PtzOf(ch);
            int step = recorder ? 4 : 1;
            switch (stem)
            {
                case "pt_pad":
                case "direct_ctrl":
                case "direct_ctrl_16":
                case "direct_ctrl_256":
                    bool absolute = stem.StartsWith("direct");
                    p.Pan = (absolute ? 0 : p.Pan) + num("PAN", "pan");
                    p.Tilt = (absolute ? 0 : p.Tilt) + num("TILT", "tilt");
                    if (absolute) { p.Zoom = Math.Max(1, num("ZOOM", "zoom")); }
                    p.Mode = "off";
                    break;
                case "pt_up": p.Tilt += recorder ? step : num("TILT", "tilt"); break;
                case "pt_down": p.Tilt -= recorder ? step : -num("TILT", "tilt"); break;
                case "pt_left": p.Pan -= recorder ? step : -num("PAN", "pan"); break;
                case "pt_right": p.Pan += recorder ? step : num("PAN", "pan"); break;
                case "pt_lu": p.Pan -= step; p.Tilt += step; break;
                case "pt_ld": p.Pan -= step; p.Tilt -= step; break;
                case "pt_ru": p.Pan += step; p.Tilt += step; break;
                case "pt_rd": p.Pan += step; p.Tilt -= step; break;
                case "pt_start":
                case "click_centering":
                    p.Pan += (num("X", "x") - 320) / 32;
                    p.Tilt -= (num("Y", "y") - 240) / 32;
                    break;
                case "drag_zoom":
                    p.Zoom = Math.Min(30, p.Zoom + 1);
                    break;
                case "pt_end": case "zoom_end": case "focus_end": case "iris_end": break;
                case "zoom_tele": p.Zoom = Math.Min(30, p.Zoom + 1); break;
                case "zoom_wide": p.Zoom = Math.Max(1, p.Zoom - 1); break;
                case "zoom_reset": p.Zoom = 1; break;
                case "focus_near": p.AutoFocus = false; p.Focus--; break;
                case "focus_far": p.AutoFocus = false; p.Focus++; break;
                case "focus_auto": p.AutoFocus = true; break;
                case "iris_open": p.Iris++; break;
                case "iris_close": p.Iris--; break;
                case "iris_reset": p.Iris = 0; break;
                case "preset_entry":
                    p.Presets[num("PRESET", "preset")] = new[] { p.Pan, p.Tilt, p.Zoom };
                    break;
                case "preset_set":
                    int[] at;
                    if (!p.Presets.TryGetValue(num("PRESET", "preset"), out at))
                    {
                        return new Response(400, "NG no such preset");
                    }
                    p.Pan = at[0]; p.Tilt = at[1]; p.Zoom = at[2];
                    p.Mode = "off";
                    break;
                case "autopan": case "autosort": case "autotrack": case "patrol": case "patrolextend": case "presetseq": case "manuallockon":
                    string mode;
                    // an empty MODE (the HD300 sends its auto pan page with the channel only) is the page's own mode
                    p.Mode = ((args.TryGetValue("MODE", out mode) || args.TryGetValue("mode", out mode)) && 0 < mode.Length) ? mode : stem;
                    break;
                case "autopan_end": p.Mode = "off"; break;
                case "aux_on": p.Aux = true; break;
                case "aux_off": p.Aux = false; break;
                case "wiper_on":
                case "wiper_off":
                    string wiper;
                    p.Wiper = ("wiper_off" == stem) ? "off" : (args.TryGetValue("MODE", out wiper) || args.TryGetValue("wiper", out wiper)) ? wiper : "on";
                    break;
                default:
                    return null;
            }
            string text = "ch" + ch + " " + p;
            Console.WriteLine("{0} ptz {1}", m_dev.Address, text);
            m_dev.AddLog("EVENT", "Camera control " + stem + ": " + text);
            return new Response("OK\r\n" + text + "\r\n") { Type = "text/plain" };
        }

        /// <summary>Recordings of the enabled channels (CH: '1' per channel) that overlap START..END, newest first.</summary>
        private List<Recording> Search(Request req)
        {
            string start, end, mask;
            req.Args.TryGetValue("START", out start);
            req.Args.TryGetValue("END", out end);
            req.Args.TryGetValue("CH", out mask);
            DateTime from = ParseTime(start, DateTime.MinValue), to = ParseTime(end, DateTime.MaxValue);
            mask = mask ?? string.Empty;
            return m_dev.Recordings
                .Where(r => r.Channel <= mask.Length && '1' == mask[r.Channel - 1] && r.Start <= to && r.End >= from)
                .OrderByDescending(r => r.Start).ThenBy(r => r.Channel).ToList();
        }

        private static DateTime ParseTime(string text, DateTime otherwise)
        {
            // yyMMddHHmmss, or with hundredths of a second after it (play times)
            DateTime t;
            text = text ?? string.Empty;
            return DateTime.TryParseExact((text.Length > 12) ? text.Substring(0, 12) : text, "yyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out t) ? t : otherwise;
        }

        /// <summary>The search is done at once (STATUS=0); the page read lists the session's current page.</summary>
        private Response SearchAnswer(string uid, bool items)
        {
            List<Recording> hits;
            m_dev.Searches.TryGetValue(uid, out hits);
            hits = hits ?? new List<Recording>();
            StringBuilder sb = new StringBuilder();
            sb.Append("STATUS=0\r\nMAX_ITEM_NO=").Append(hits.Count).Append("\r\n");
            if (items)
            {
                int page;
                m_dev.SearchPages.TryGetValue(uid, out page);
                int k = 1;
                foreach (Recording r in hits.Skip(page * PageItems).Take(PageItems))
                {
                    // the play time is listed in GMT with the standard zone offset and the summer-time flag
                    TimeSpan offset = TimeZoneInfo.Local.BaseUtcOffset;
                    string time = r.Start.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
                    sb.AppendFormat(CultureInfo.InvariantCulture, "ITEM_DATA{0}={1},0,0,{2},{3},0,{4:000000},{5},{6:00}_{1}_{7},{8}{9:hh\\:mm},{10:yyMMddHHmmss}\r\n",
                        k++, time, r.Channel, r.Trigger, r.No, TimeZoneInfo.Local.IsDaylightSavingTime(r.Start) ? 1 : 0,
                        r.Channel, r.Seconds / 60 + (r.Seconds % 60).ToString("00", CultureInfo.InvariantCulture),
                        (offset < TimeSpan.Zero) ? "-" : "+", offset.Duration(), r.Start.ToUniversalTime());
                }
            }
            return new Response(sb.ToString()) { Type = "text/plain" };
        }

        /// <summary>Playback: the command moves the play mode and position; the answer carries both.</summary>
        private Response Play(string stem, Request req)
        {
            Device d = m_dev;
            string arg;
            string time = req.Args.TryGetValue("TIMEF", out arg) ? arg : null;
            if (!string.IsNullOrEmpty(time))
            {
                d.PlayTime = ParseTime(time.Replace("/", string.Empty).Replace(":", string.Empty).Replace(" ", string.Empty), d.PlayTime);
            }
            string cmd = req.Args.TryGetValue("CMD", out arg) ? arg : string.Empty;
            switch (stem)
            {
                case "gotodate":
                case "vmdgotodate":
                    d.PlayMode = 1;
                    d.PlayStep = 1;
                    break;
                case "sdclear":
                    d.PlayMode = 0;
                    break;
                case "playinfo":
                case "setrate":
                case "mask":
                case "sendmask":
                case "vmdsendmask":
                    break;
                default:
                    switch (cmd)
                    {
                        case "STOP": d.PlayMode = 0; break;
                        case "PLAY": d.PlayMode = 1; d.PlayStep = 1; break;
                        case "PAUSE": d.PlayMode = 5; break;
                        case "FF": case "DIRECT_FF": d.PlayStep = (3 == d.PlayMode) ? Math.Min(9, d.PlayStep + 1) : 1; d.PlayMode = 3; break;
                        case "REW": case "DIRECT_REW": d.PlayStep = (4 == d.PlayMode) ? Math.Min(9, d.PlayStep + 1) : 1; d.PlayMode = 4; break;
                        case "BPLAY": d.PlayMode = 2; d.PlayStep = 1; break;
                        case "NEXTFRAME": d.PlayMode = 5; d.PlayTime = d.PlayTime.AddSeconds(1); break;
                        case "PREVFRAME": d.PlayMode = 5; d.PlayTime = d.PlayTime.AddSeconds(-1); break;
                        case "NEXTSKIP": case "PREVSKIP":
                            Recording next = ("NEXTSKIP" == cmd)
                                ? d.Recordings.Where(r => r.Start > d.PlayTime).OrderBy(r => r.Start).FirstOrDefault()
                                : d.Recordings.Where(r => r.Start < d.PlayTime).OrderByDescending(r => r.Start).FirstOrDefault();
                            if (null != next) { d.PlayTime = next.Start; }
                            break;
                        case "GOTOLAST":
                            Recording last = d.Recordings.OrderByDescending(r => r.End).FirstOrDefault();
                            if (null != last) { d.PlayTime = last.End.AddSeconds(-1); }
                            d.PlayMode = 1;
                            break;
                    }
                    break;
            }
            d.AddLog("EVENT", string.Format(CultureInfo.InvariantCulture, "Play {0} {1} mode {2} step {3} at {4:yyyy/MM/dd HH:mm:ss}", stem, cmd, d.PlayMode, d.PlayStep, d.PlayTime));
            return new Response(string.Format(CultureInfo.InvariantCulture, "PLAY_MODE={0}@STEP={1}@TIMEF={2:yyMMddHHmmss}\r\n", d.PlayMode, d.PlayStep, d.PlayTime)) { Type = "text/plain" };
        }

        /// <summary>
        /// The caption (text) of a recorded frame: gettext answers TEXT=<text> for the record number
        /// (RECNO, or the played frame's time when it is empty) and TIMEF, settext keeps TEXT for them.
        /// </summary>
        private Response Text(string stem, Request req)
        {
            Device d = m_dev;
            string recNo, time, text;
            req.Args.TryGetValue("RECNO", out recNo);
            req.Args.TryGetValue("TIMEF", out time);
            string key = (string.IsNullOrEmpty(recNo) ? d.PlayTime.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) : recNo) + "@" + time;
            if ("settext" == stem)
            {
                d.Texts[key] = req.Args.TryGetValue("TEXT", out text) ? text : string.Empty;
                d.AddLog("EVENT", "Text set " + key);
                return new Response("OK") { Type = "text/plain" };
            }
            return new Response("TEXT=" + (d.Texts.TryGetValue(key, out text) ? text : string.Empty) + "\r\n") { Type = "text/plain" };
        }

        /// <summary>Recorder status lines in the order the status page gives them.</summary>
        private string StatusText()
        {
            Device d = m_dev;
            DateTime now = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            sb.Append("LIVE_PLAY=").Append(0 == d.PlayMode ? 0 : 1).Append("\r\n");
            bool[] recording = Enumerable.Range(1, d.Channels).Select(ch => d.Recordings.Any(r => r.Channel == ch && r.Start <= now && r.End > now)).ToArray();
            sb.Append("REC=").Append(recording.Any(r => r) ? 1 : 0).Append("\r\n");
            // the HD300 status page always lists 32 channel lines (those beyond its channels do not record)
            int listed = ("HD300" == d.Model) ? Math.Max(32, d.Channels) : d.Channels;
            for (int ch = 1; ch <= listed; ch++)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "REC_{0:00}CH={1}\r\nAUDIO_{0:00}CH=0\r\nLIVE_AUDIO_{0:00}CH=0\r\n", ch, (ch <= d.Channels && recording[ch - 1]) ? 1 : 0);
            }
            sb.Append("COPY=0\r\nBUSY=0\r\nDELETE=0\r\nALARM=0\r\n");
            sb.Append("ERR=").Append(d.Logs.Count(l => "ERR" == l.Kind) - d.ErrorsReset).Append("\r\n");
            sb.Append("ALARM_MSGNO=0\r\n");
            sb.Append("PLAY_MODE=").Append(d.PlayMode).Append("\r\nPLAY_SPEED=").Append(d.PlayStep).Append("\r\n");
            sb.Append("SD_DATA=0\r\nSD_BTN=0\r\nEM_REC=0\r\nALM_SUS=0\r\nPLAY_SDMODE=0\r\n");
            return sb.ToString();
        }
    }
}
