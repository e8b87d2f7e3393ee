// Stand-in for the device-information pages the catalog commands of the device plug-ins read when a
// device is registered (033 ND400 and HD600, 062 ND300/ND200, 058 HD300 CatalogInfoComponent; 063 network
// microphone): a recorder's camera list per channel (hdrinfo), its time zone and summer-time
// changes (summerinfo, asgetinfo), the camera each terminal records (terminalinfo, session page)
// and its network microphones (getmicinfo); a microphone's own address (getmicinfo_mic). Every
// answer is computed from the device's data lines ("cam", "mic") and this machine's time zone.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public partial class HttpFront
    {
        /// <summary>The recorders' pages of the zone offsets the summer-time page numbers (TMZ codes).</summary>
        private static readonly int[] ZoneOffsets = { -720, -660, -600, -540, -480, -420, -360, -300, -240, -210, -180, -120, -60,
            0, 60, 120, 180, 210, 240, 270, 300, 330, 345, 360, 390, 420, 480, 540, 570, 600, 660, 720, 780 };

        /// <summary>Recorder catalogue pages; null when the path is not one of them.</summary>
        private Response RecorderCatalog(Request req, bool session)
        {
            Device d = m_dev;
            string stem = req.Path.Substring(req.Path.LastIndexOf('/') + 1).Replace(".cgi", string.Empty).Split('_')[0];
            StringBuilder sb = new StringBuilder();
            int channels = Math.Max(64, d.Channels);
            switch (stem)
            {
                case "hdrinfo":
                    // every channel is listed; one without a camera shows model "--" and no address
                    for (int ch = 1; ch <= channels; ch++)
                    {
                        Attached c = d.Cameras.FirstOrDefault(a => a.Channel == ch);
                        sb.AppendFormat(CultureInfo.InvariantCulture,
                            "LIVE_RATE_{0:00}CH=ALL\r\nLIVE_COMP_{0:00}CH=H264\r\nCAM_TYPE_{0:00}CH={1}\r\nCAM_TITLE_{0:00}CH={2}\r\nCAM_MODEL_{0:00}CH={3}\r\n"
                            + "CAM_ADD_{0:00}CH={4}\r\nCAM_HPORT_{0:00}CH={5}\r\nCAM_USER_{0:00}CH={6}\r\nCAM_PWD_{0:00}CH={7}\r\n"
                            + "CAM_AUDIO_BITRATE_{0:00}CH=32\r\nCAM_AUDIO_INTERVAL_{0:00}CH=40\r\n",
                            ch, (null == c) ? 1 : 2, (null == c) ? ch.ToString(CultureInfo.InvariantCulture) : c.Title, (null == c) ? "--" : c.Model,
                            (null == c) ? string.Empty : c.Address, (null == c) ? 80 : c.Port, (null == c) ? string.Empty : d.User, (null == c) ? string.Empty : d.Password);
                    }
                    break;
                case "summerinfo":
                case "asgetinfo":
                    // the recorder keeps this machine's zone: its code, summer time automatic where the zone
                    // has one, the changes of the next ten years, and the same zone for every camera
                    TimeZoneInfo zone = TimeZoneInfo.Local;
                    int code = Array.IndexOf(ZoneOffsets, (int)zone.BaseUtcOffset.TotalMinutes);
                    code = (0 > code) ? Array.IndexOf(ZoneOffsets, 0) : code;
                    sb.AppendFormat(CultureInfo.InvariantCulture, "S_TIME={0}\r\nTMZ={1}\r\n", zone.SupportsDaylightSavingTime ? 2 : 0, code);
                    for (int i = 1; i <= 10; i++)
                    {
                        DateTime? on = null, off = null;
                        DateTime hour = new DateTime(DateTime.Now.Year + i - 1, 1, 1);
                        for (bool was = zone.IsDaylightSavingTime(hour); hour.Year == DateTime.Now.Year + i - 1; hour = hour.AddHours(1))
                        {
                            bool dst = zone.IsDaylightSavingTime(hour);
                            if (dst != was)
                            {
                                if (dst) { on = hour; } else { off = hour; }
                            }
                            was = dst;
                        }
                        sb.Append(SummerChange("ON", i, on)).Append(SummerChange("OFF", i, off));
                    }
                    for (int i = 1; i <= 128; i++)
                    {
                        sb.AppendFormat(CultureInfo.InvariantCulture, "TMZ{0}={1}\r\n", i, code);
                    }
                    break;
                case "terminalinfo":
                    if (!session)
                    {
                        return new Response(403, "<html><body>Session error</body></html>");
                    }
                    if (req.Path.Contains("_hd600"))
                    {
                        // HD600: 16 terminals by 16 recording channels, 01 where terminal n records channel n
                        sb.AppendFormat("<script>\r\nvar REC_TBL = new Array({0});\r\n</script>\r\n", string.Join(",", Enumerable.Range(0, 256).Select(
                            k => (k / 16 == k % 16 && d.Cameras.Any(c => c.Channel == k / 16 + 1)) ? "01" : "00")));
                        break;
                    }
                    // terminal n records the camera of channel n (00: none)
                    sb.AppendFormat("<script>\r\nvar CAM_TBL = new Array({0});\r\n</script>\r\n", string.Join(",",
                        Enumerable.Range(1, 32).Select(ch => d.Cameras.Any(c => c.Channel == ch) ? ch.ToString("00", CultureInfo.InvariantCulture) : "00")));
                    break;
                case "licenseinfo":
                    // the cameras the recorder may take: its channels
                    sb.AppendFormat(CultureInfo.InvariantCulture, "MAX_CH={0}\r\n", d.Channels);
                    break;
                case "getmicinfo":
                    for (int ch = 1; ch <= channels; ch++)
                    {
                        Attached m = d.Mics.FirstOrDefault(a => a.Channel == ch);
                        sb.AppendFormat(CultureInfo.InvariantCulture, "CAM_ADD_{0:00}CH={1}\r\nCAM_HPORT_{0:00}CH={2}\r\nCAM_MIC_{0:00}CH={3}\r\n",
                            ch, (null == m) ? string.Empty : m.Address, (null == m) ? string.Empty : m.Port.ToString(CultureInfo.InvariantCulture),
                            (null == m) ? string.Empty : m.CameraChannel.ToString(CultureInfo.InvariantCulture));
                    }
                    break;
                default:
                    return null;
            }
            return new Response(sb.ToString()) { Type = "text/plain" };
        }

        private static string SummerChange(string kind, int n, DateTime? at)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}_YY{1}={2}\r\n{0}_MM{1}={3}\r\n{0}_DD{1}={4}\r\n{0}_H{1}={5}\r\n{0}_M{1}={6}\r\n",
                kind, n, at.HasValue ? (at.Value.Year - 2000).ToString(CultureInfo.InvariantCulture) : string.Empty,
                at.HasValue ? at.Value.Month.ToString(CultureInfo.InvariantCulture) : string.Empty, at.HasValue ? at.Value.Day.ToString(CultureInfo.InvariantCulture) : string.Empty,
                at.HasValue ? at.Value.Hour.ToString(CultureInfo.InvariantCulture) : string.Empty, at.HasValue ? "0" : string.Empty);
        }

        /// <summary>A network microphone's own entry: its address, HTTP port and model.</summary>
        private Response MicInfo()
        {
            return new Response(string.Format(CultureInfo.InvariantCulture, "<html><body>\r\nCamInfo0_ID={0}\r\nCamInfo0_Port={1}\r\nCamInfo0_ProductNum={2}\r\n</body></html>\r\n",
                m_dev.Address, m_dev.HttpPort, m_dev.Model));
        }
    }
}
