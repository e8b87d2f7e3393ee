// Stand-in for the face-search server (broker /ffss/brk/..., search node /ffss/srh/...) that 048
// (PersonRegist) registers and searches faces with, and that the face-matching server plug-in (036)
// checks and reads the cameras and nodes of. It listens on 127.0.0.1 and answers the JSON
// requests 048 sends with the headers (X-Status, X-Error-code, X-IFVersion, X-Mddb-Session-Id) and
// bodies its parsers read. Registered persons and their face images are kept in its own state while
// it runs; interface version, server version text, unregistered-person detection, areas, nodes and
// cameras come from its data file (face-standin.txt). With a PFX file it speaks HTTPS instead of HTTP.
// The device information page the setup's registration (051 EquipmentCatalogSetting) asks every
// device for first, /cgi-bin/getinfo.cgi, is answered as 025's GetInfoCgiRetAnalyzer reads it
// (Model=, Version=, MacAddress= lines) from the data file's getinfo line.
//
//   FaceServerStandIn.exe [port [data-file [pfx-file [pfx-password]]]]   (defaults 80, face-standin.txt)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace FaceServerStandIn
{
    public class FaceServer
    {
        public const string OK = "0";
        public const string NG = "-1";
        /// <summary>X-Error-code values: request body not JSON, no check_key, unknown person.</summary>
        public const string ERR_REQUEST = "0101";
        public const string ERR_AUTH = "0601";
        public const string ERR_NOT_FOUND = "0201";

        private readonly TcpListener listener;
        private readonly X509Certificate2 certificate;
        private readonly object sync = new object();
        private readonly List<Person> persons = new List<Person>();
        private readonly List<Area> areas = new List<Area>();
        /// <summary>Nodes (id -> address) and cameras (transcoder GUID -> node id) of the server.</summary>
        private readonly SortedDictionary<int, string> nodes = new SortedDictionary<int, string>();
        private readonly Dictionary<string, int> cameras = new Dictionary<string, int>();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private Thread thread;
        private volatile bool running;

        public string IfVersion = "6.4";
        public string ServerVersion = "FaceSearchServer v2.0";
        public bool UnregistDetection = true;
        /// <summary>getinfo.cgi's model, version and MAC address (data-file line getinfo); none: 404.</summary>
        public string[] Info;

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public FaceServer(int port, string dataFile, X509Certificate2 certificate)
        {
            this.certificate = certificate;
            if (dataFile != null && File.Exists(dataFile)) LoadData(dataFile);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 80;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "face-standin.txt");
            X509Certificate2 cert = args.Length > 2 ? new X509Certificate2(args[2], args.Length > 3 ? args[3] : "") : null;
            FaceServer server = new FaceServer(port, data, cert);
            server.Start();
            Console.WriteLine("FaceServerStandIn on {0}://127.0.0.1:{1}", cert != null ? "https" : "http", server.Port);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
        }

        private void LoadData(string file)
        {
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] p = line.Split(new[] { ' ', '\t' }, 2);
                string rest = p.Length > 1 ? p[1].Trim() : "";
                switch (p[0])
                {
                    case "ifversion": IfVersion = rest; break;
                    case "svr_version": ServerVersion = rest; break;
                    case "unregist.detection": UnregistDetection = rest == "true"; break;
                    case "getinfo": Info = rest.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries); break;
                    case "area":
                        // area <id> <order> <detect_status> <name>
                        string[] a = rest.Split(new[] { ' ', '\t' }, 4, StringSplitOptions.RemoveEmptyEntries);
                        areas.Add(new Area { Id = int.Parse(a[0]), Order = int.Parse(a[1]), DetectStatus = int.Parse(a[2]), Name = a.Length > 3 ? a[3] : a[0] });
                        break;
                    case "node":
                    case "camera":
                        // node <id> <address> / camera <guid> <node id>
                        string[] n = rest.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                        if (p[0] == "node") nodes[int.Parse(n[0])] = n[1];
                        else cameras[new Guid(n[0]).ToString()] = int.Parse(n[1]);
                        break;
                }
            }
        }

        public void Start()
        {
            listener.Start();
            running = true;
            thread = new Thread(Loop) { IsBackground = true, Name = "FaceServerStandIn" };
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
        }

        private void Loop()
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                // an accept interrupted (as by the runtime's signals) is taken again; Stop ends the loop
                catch (SocketException e) when (e.SocketErrorCode == SocketError.Interrupted) { continue; }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    if (certificate != null)
                    {
                        SslStream ssl = new SslStream(stream, false);
                        ssl.AuthenticateAsServer(certificate, false, System.Security.Authentication.SslProtocols.Tls12, false);
                        stream = ssl;
                    }
                    Request req = Request.Read(stream);
                    if (req == null) return;
                    Response res = Handle(req);
                    res.Write(stream);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("FaceServerStandIn: " + ex.Message);
                }
            }
        }

        // ---------------------------------------------------------------- dispatch

        private Response Handle(Request req)
        {
            string path = req.Path;
            if (req.Method == "GET" && (path.EndsWith("/get_thumbnail_broker") || path.EndsWith("/get_thumbnail_fmnode")))
            {
                return Thumbnail(req.Query("img_matching_id"));
            }
            if (req.Method == "GET" && path == "/cgi-bin/getinfo.cgi")
            {
                if (Info == null || Info.Length < 3) return Response.Status(404);
                return new Response { Body = Encoding.ASCII.GetBytes("Model=" + Info[0] + "\r\nVersion=" + Info[1] + "\r\nMacAddress=" + Info[2] + "\r\n"), ContentType = "text/plain" };
            }
            if (req.Method != "POST") return Response.Status(405);

            Dictionary<string, object> body;
            try
            {
                body = json.DeserializeObject(req.BodyText) as Dictionary<string, object>;
            }
            catch (Exception)
            {
                body = null;
            }
            if (body == null) return Response.Error(ERR_REQUEST, IfVersion);
            string name = path.Substring(path.LastIndexOf('/') + 1);
            // The server information is also answered without a check key (the device plug-in's
            // health check in the service holds none).
            if (string.IsNullOrEmpty(Str(body, "check_key")) && name != "get_server_info") return Response.Error(ERR_AUTH, IfVersion);

            Response res;
            lock (sync)
            {
                if (name.StartsWith("get_server_info_")) res = Json(new Dictionary<string, object> { { "svr_version", ServerVersion } });
                else if (name == "get_server_info") res = ServerInfo(Str(body, "node_type"));
                else if (name == "get_camera_info_cross_search") res = CameraInfo();
                else if (name == "get_system_info") res = SystemInfo();
                else if (name == "get_area_info") res = AreaInfo();
                else if (name.StartsWith("get_registered_img_detail")) res = Detail(body, req.Host);
                else if (name.StartsWith("get_registered_img") || name.StartsWith("get_similarity_registered_img")) res = List(body, req.Host);
                else if (name.StartsWith("register_img")) res = Register(body);
                else if (name == "get_thumbnail_broker" || name == "get_thumbnail_fmnode") res = Thumbnail(Str(body, "img_matching_id"));
                else res = Response.Status(404);
            }
            res.Headers["X-Mddb-Session-Id"] = req.Header("X-Mddb-Session-Id") ?? "";
            return res;
        }

        private Response Json(object body)
        {
            Response r = new Response { Body = Encoding.UTF8.GetBytes(json.Serialize(body)), ContentType = "application/json; charset=UTF-8" };
            r.Headers["X-Status"] = OK;
            r.Headers["X-IFVersion"] = IfVersion;
            return r;
        }

        // ---------------------------------------------------------------- interfaces

        /// <summary>node_type "-1" (all nodes) also lists the nodes and names the broker's own (the first).</summary>
        private Response ServerInfo(string nodeType)
        {
            Dictionary<string, object> info = new Dictionary<string, object> { { "node_type", nodeType } };
            if (nodeType == "-1")
            {
                info["node_info"] = nodes.Select(n => (object)new Dictionary<string, object> {
                    { "node_id", n.Key.ToString(CultureInfo.InvariantCulture) }, { "ip_address", n.Value } }).ToArray();
                if (nodes.Count > 0) info["node_id"] = nodes.Keys.First().ToString(CultureInfo.InvariantCulture);
            }
            return Json(info);
        }

        private Response CameraInfo()
        {
            return Json(new Dictionary<string, object> {
                { "camera_info", cameras.Select(c => (object)new Dictionary<string, object> {
                    { "camera_id", c.Key }, { "node_id", c.Value.ToString(CultureInfo.InvariantCulture) } }).ToArray() } });
        }

        private Response SystemInfo()
        {
            return Json(new Dictionary<string, object> {
                { "system_info", new object[] { new Dictionary<string, object> { { "key", "unregist.detection" }, { "val", UnregistDetection ? "true" : "false" } } } } });
        }

        private Response AreaInfo()
        {
            return Json(new Dictionary<string, object> {
                { "sect_result_area", areas.OrderBy(a => a.Order).Select(a => (object)new Dictionary<string, object> {
                    { "area_id", a.Id.ToString(CultureInfo.InvariantCulture) }, { "area_name", a.Name },
                    { "area_order_no", a.Order.ToString(CultureInfo.InvariantCulture) }, { "detect_status", a.DetectStatus.ToString(CultureInfo.InvariantCulture) } }).ToArray() } });
        }

        /// <summary>
        /// Registered persons. seach_kind "1"/"3": the persons that match cond, sorted, from offset
        /// data_number (100 a page), data_count = how many match. "2"/"4": data_count = registered face
        /// images of all persons, sect_result = all persons. A sample image (registered_img_binary)
        /// adds each person's degree_of_similarity to it.
        /// </summary>
        private Response List(Dictionary<string, object> body, string host)
        {
            string kind = Str(body, "seach_kind") ?? "1";
            IEnumerable cond = body.ContainsKey("cond") ? body["cond"] as IEnumerable : null;
            IEnumerable<Person> found = persons.Where(p => Matches(p, cond)).ToList();

            byte[] sample = null;
            string sampleText = Str(body, "registered_img_binary");
            if (!string.IsNullOrEmpty(sampleText)) sample = Convert.FromBase64String(sampleText);
            Dictionary<Person, double> similarity = new Dictionary<Person, double>();
            if (sample != null) foreach (Person p in found) similarity[p] = ImageCompare.Similarity(sample, p.MainFace.Image);

            List<Person> list = Sort(found, Str(body, "sort_item"), Str(body, "sort_cond"), similarity).ToList();
            string count;
            if (kind == "2" || kind == "4")
            {
                count = persons.Sum(p => p.Faces.Count).ToString(CultureInfo.InvariantCulture);
                list = persons.ToList();
            }
            else
            {
                count = list.Count.ToString(CultureInfo.InvariantCulture);
                int offset = Int(Str(body, "data_number"), 0);
                list = list.Skip(offset).Take(100).ToList();
            }
            return Json(new Dictionary<string, object> {
                { "data_count", count },
                { "sect_result", list.Select(p => (object)PersonRecord(p, host, similarity.ContainsKey(p) ? (double?)similarity[p] : null)).ToArray() } });
        }

        private Dictionary<string, object> PersonRecord(Person p, string host, double? similarity)
        {
            Dictionary<string, object> r = new Dictionary<string, object> {
                { "rt_alarm_matching_info_id", p.Id }, { "matching_list_id", p.Id },
                { "registered_img_binary", ThumbnailUrl(host, p.MainFace.Id) },
                { "registration_date", p.RegistrationDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) },
                { "last_name", p.LastName }, { "first_name", p.FirstName }, { "age", p.Age }, { "sex", p.Sex },
                { "remarks", p.Remarks }, { "category", p.Category }, { "display_status", p.DisplayStatus },
                { "matching_status", p.MatchingStatus }, { "threshold", p.Threshold },
                { "expire_date", p.ExpireDate ?? "" }, { "delete_type_flg", p.DeleteType ?? "3" },
                { "area_group", p.Areas.Select(a => (object)new Dictionary<string, object> { { "area_id", a.ToString(CultureInfo.InvariantCulture) } }).ToArray() } };
            if (similarity.HasValue) r["degree_of_similarity"] = similarity.Value.ToString("0.000", CultureInfo.InvariantCulture);
            return r;
        }

        /// <summary>One person with all of its face images (get_registered_img_detail_*).</summary>
        private Response Detail(Dictionary<string, object> body, string host)
        {
            Person p = Find(Str(body, "rt_alarm_matching_info_id"));
            if (p == null) return Response.Error(ERR_NOT_FOUND, IfVersion);
            Dictionary<string, object> r = PersonRecord(p, host, null);
            r["data_count"] = p.Faces.Count;
            r["sect_result"] = p.Faces.Select(f => (object)new Dictionary<string, object> {
                { "img_id", f.ImgId }, { "rt_alarm_matching_info_id", f.Id }, { "registered_img_binary", ThumbnailUrl(host, f.Id) },
                { "right_x", f.RightX }, { "right_y", f.RightY }, { "left_x", f.LeftX }, { "left_y", f.LeftY },
                { "center_upper_lip_x_position", f.MouthX }, { "center_upper_lip_y_position", f.MouthY },
                { "face_x", "0" }, { "face_y", "0" }, { "face_w", "0" }, { "face_h", "0" },
                { "expire_date", p.ExpireDate ?? "" }, { "delete_type_flg", p.DeleteType ?? "3" },
                { "area_group", p.Areas.Select(a => (object)new Dictionary<string, object> { { "area_id", a.ToString(CultureInfo.InvariantCulture) } }).ToArray() } }).ToArray();
            return Json(r);
        }

        /// <summary>
        /// register_img_*: each sect_regist entry is one person, keyed by matching_list_id.
        /// registration_status "3" deletes it, "1" changes only its matching/display state,
        /// sensitivity, category and areas, "0" registers it (new or edited) with its face images.
        /// </summary>
        private Response Register(Dictionary<string, object> body)
        {
            IEnumerable entries = body.ContainsKey("sect_regist") ? body["sect_regist"] as IEnumerable : null;
            if (entries == null) return Response.Error(ERR_REQUEST, IfVersion);
            List<object> results = new List<object>();
            foreach (object o in entries)
            {
                Dictionary<string, object> e = o as Dictionary<string, object>;
                if (e == null) return Response.Error(ERR_REQUEST, IfVersion);
                string id = Str(e, "matching_list_id") ?? Str(e, "rt_alarm_matching_info_id");
                string status = Str(e, "registration_status") ?? "0";
                Person p = Find(id);
                if (status == "3")
                {
                    if (p != null) persons.Remove(p);
                    results.Add(new Dictionary<string, object> { { "rt_alarm_matching_info_id", id } });
                    continue;
                }
                if (status == "1")
                {
                    if (p == null) return Response.Error(ERR_NOT_FOUND, IfVersion);
                    SetState(p, e);
                }
                else
                {
                    if (string.IsNullOrEmpty(id)) return Response.Error(ERR_REQUEST, IfVersion);
                    List<Face> faces = ReadFaces(e, p);
                    if (faces.Count == 0) return Response.Error(ERR_REQUEST, IfVersion);
                    if (p == null)
                    {
                        p = new Person { Id = id, RegistrationDate = DateTime.UtcNow };
                        persons.Add(p);
                    }
                    p.LastName = Str(e, "name1") ?? Str(e, "last_name") ?? "";
                    p.FirstName = Str(e, "name2") ?? Str(e, "first_name") ?? "";
                    p.Age = Str(e, "age") ?? "";
                    p.Sex = Str(e, "sex") ?? "-1";
                    p.Remarks = Str(e, "remarks") ?? "";
                    p.ExpireDate = Str(e, "expire_date");
                    p.DeleteType = Str(e, "delete_type_flg");
                    SetState(p, e);
                    p.Faces = faces;
                }
                results.Add(new Dictionary<string, object> {
                    { "rt_alarm_matching_info_id", p.Id },
                    { "registration_date", p.RegistrationDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) } });
            }
            return Json(new Dictionary<string, object> { { "data_count", results.Count.ToString(CultureInfo.InvariantCulture) }, { "sect_result", results.ToArray() } });
        }

        private void SetState(Person p, Dictionary<string, object> e)
        {
            p.MatchingStatus = Str(e, "matching_status") ?? p.MatchingStatus ?? "0";
            p.DisplayStatus = Str(e, "display_status") ?? p.DisplayStatus ?? "1";
            p.Threshold = Str(e, "sensitivity") ?? Str(e, "mugshot_face_part_info_flag") ?? p.Threshold ?? "1000";
            p.Category = Str(e, "category") ?? p.Category ?? "0";
            IEnumerable groups = e.ContainsKey("areagroupinfo_cnt") ? e["areagroupinfo_cnt"] as IEnumerable : null;
            if (groups != null)
            {
                p.Areas = groups.OfType<Dictionary<string, object>>().Select(g => Int(Str(g, "id"), 0)).ToList();
            }
        }

        /// <summary>
        /// Face list of a registration: user_img_cnt (6.0) or faces (2.0). An entry with image data
        /// is a new image; one without names an image the person already has.
        /// </summary>
        private List<Face> ReadFaces(Dictionary<string, object> e, Person existing)
        {
            IEnumerable list = (e.ContainsKey("user_img_cnt") ? e["user_img_cnt"] : e.ContainsKey("faces") ? e["faces"] : null) as IEnumerable;
            List<Face> faces = new List<Face>();
            if (list == null) return faces;
            foreach (Dictionary<string, object> f in list.OfType<Dictionary<string, object>>())
            {
                string faceId = Str(f, "rtAlarmMatchingInfoId") ?? Str(f, "rt_alarm_matching_info_id");
                string imgId = Str(f, "user_img_file_name") ?? Str(f, "imgfmt_rgst_kind") ?? faces.Count.ToString(CultureInfo.InvariantCulture);
                string data = Str(f, "user_img_data") ?? Str(f, "mugshot_image");
                Face face;
                if (!string.IsNullOrEmpty(data))
                {
                    face = new Face { Image = Convert.FromBase64String(data) };
                }
                else
                {
                    Face old = existing == null ? null : existing.Faces.FirstOrDefault(x => x.Id == faceId);
                    if (old == null) continue;
                    face = old.Clone();
                }
                face.Id = faceId;
                face.ImgId = imgId;
                if (f.ContainsKey("eye_right_x") || f.ContainsKey("right_eye_x"))
                {
                    face.RightX = Str(f, "eye_right_x") ?? Str(f, "left_eye_x") ?? "";
                    face.RightY = Str(f, "eye_right_y") ?? Str(f, "left_eye_y") ?? "";
                    face.LeftX = Str(f, "eye_left_x") ?? Str(f, "right_eye_x") ?? "";
                    face.LeftY = Str(f, "eye_left_y") ?? Str(f, "right_eye_y") ?? "";
                    face.MouthX = Str(f, "mouse_x") ?? "";
                    face.MouthY = Str(f, "mouse_y") ?? "";
                }
                faces.Add(face);
            }
            return faces.OrderBy(x => Int(x.ImgId, 0)).ToList();
        }

        private Response Thumbnail(string faceId)
        {
            Face face;
            lock (sync)
            {
                face = persons.SelectMany(p => p.Faces).FirstOrDefault(f => f.Id == faceId);
            }
            if (face == null)
            {
                Response r = new Response();
                r.Headers["X-Status"] = NG;
                r.Headers["X-Error-code"] = ERR_NOT_FOUND;
                return r;
            }
            Response ok = new Response { Body = face.Image, ContentType = ImageCompare.ContentType(face.Image) };
            ok.Headers["X-Status"] = OK;
            return ok;
        }

        private string ThumbnailUrl(string host, string faceId)
        {
            return (certificate != null ? "https" : "http") + "://" + host + "/ffss/brk/ctl_if0305/get_thumbnail_broker?kind=2&img_matching_id=" + Uri.EscapeDataString(faceId);
        }

        // ---------------------------------------------------------------- search conditions

        private static bool Matches(Person p, IEnumerable cond)
        {
            if (cond == null) return true;
            foreach (Dictionary<string, object> c in cond.OfType<Dictionary<string, object>>())
            {
                string key = Str(c, "key"), op = Str(c, "op"), value = Str(c, "value");
                string field;
                switch (key)
                {
                    case "first_name": field = p.FirstName; break;
                    case "last_name": field = p.LastName; break;
                    case "remarks": field = p.Remarks; break;
                    case "age": field = p.Age; break;
                    case "sex": field = p.Sex; break;
                    case "matching_status": field = p.MatchingStatus; break;
                    case "category": field = p.Category; break;
                    case "threshold": field = p.Threshold; break;
                    case "area_id":
                        if (!p.Areas.Contains(Int(value, int.MinValue))) return false;
                        continue;
                    default: continue;
                }
                if (op == "like")
                {
                    if ((field ?? "").IndexOf(value ?? "", StringComparison.OrdinalIgnoreCase) < 0) return false;
                }
                else if (op == "equal")
                {
                    if (field != value) return false;
                }
                else if (op == "range")
                {
                    double v;
                    if (!double.TryParse(field, NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return false;
                    string min = Str(c, "value_min"), max = Str(c, "value_max");
                    if (min != null && v < double.Parse(min, CultureInfo.InvariantCulture)) return false;
                    if (max != null && v > double.Parse(max, CultureInfo.InvariantCulture)) return false;
                }
            }
            return true;
        }

        private static IEnumerable<Person> Sort(IEnumerable<Person> found, string item, string order, Dictionary<Person, double> similarity)
        {
            Func<Person, IComparable> key;
            switch (item)
            {
                case "threshold": key = p => (IComparable)Int(p.Threshold, 0); break;
                case "degree_of_similarity": key = p => (IComparable)(similarity.ContainsKey(p) ? similarity[p] : 0.0); break;
                case "first_name": key = p => p.FirstName + " " + p.LastName; break;
                default: key = p => p.RegistrationDate; break;
            }
            return order == "desc" ? found.OrderByDescending(key) : found.OrderBy(key);
        }

        private Person Find(string id)
        {
            return persons.FirstOrDefault(p => p.Id == id);
        }

        private static string Str(Dictionary<string, object> d, string key)
        {
            object v;
            if (d == null || !d.TryGetValue(key, out v) || v == null) return null;
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static int Int(string s, int fallback)
        {
            int v;
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : fallback;
        }

        /// <summary>Persons registered so far (for the stand-in's own checks).</summary>
        public int PersonCount { get { lock (sync) return persons.Count; } }
    }

    public class Area
    {
        public int Id, Order, DetectStatus;
        public string Name;
    }

    public class Person
    {
        public string Id, LastName, FirstName, Age, Sex, Remarks, Category, DisplayStatus, MatchingStatus, Threshold, ExpireDate, DeleteType;
        public DateTime RegistrationDate;
        public List<int> Areas = new List<int>();
        public List<Face> Faces = new List<Face>();

        /// <summary>The face with img_id "0" (else the first one).</summary>
        public Face MainFace { get { return Faces.FirstOrDefault(f => f.ImgId == "0") ?? Faces.First(); } }
    }

    public class Face
    {
        public string Id, ImgId;
        public byte[] Image;
        public string RightX = "", RightY = "", LeftX = "", LeftY = "", MouthX = "", MouthY = "";

        public Face Clone() { return (Face)MemberwiseClone(); }
    }

    /// <summary>Similarity of two face pictures: 100 minus the mean grey-level difference (in %) of 16x16 reductions.</summary>
    public static class ImageCompare
    {
        public static double Similarity(byte[] a, byte[] b)
        {
            double[] ga = Grey(a), gb = Grey(b);
            if (ga == null || gb == null) return 0.0;
            double diff = 0;
            for (int i = 0; i < ga.Length; i++) diff += Math.Abs(ga[i] - gb[i]);
            return Math.Round(100.0 - diff / ga.Length / 255.0 * 100.0, 3);
        }

        private static double[] Grey(byte[] data)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream(data))
                using (Bitmap src = new Bitmap(ms))
                using (Bitmap small = new Bitmap(src, 16, 16))
                {
                    double[] g = new double[256];
                    for (int y = 0; y < 16; y++)
                        for (int x = 0; x < 16; x++)
                        {
                            Color c = small.GetPixel(x, y);
                            g[y * 16 + x] = 0.299 * c.R + 0.587 * c.G + 0.114 * c.B;
                        }
                    return g;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string ContentType(byte[] data)
        {
            if (data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8) return "image/jpeg";
            if (data.Length > 3 && data[0] == 0x89 && data[1] == 0x50) return "image/png";
            if (data.Length > 2 && data[0] == 0x42 && data[1] == 0x4D) return "image/bmp";
            return "application/octet-stream";
        }
    }

    public class Request
    {
        public string Method, Path, RawQuery, Host, BodyText;
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Header(string name)
        {
            string v;
            return Headers.TryGetValue(name, out v) ? v : null;
        }

        public string Query(string name)
        {
            foreach (string part in (RawQuery ?? "").Split('&'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && Uri.UnescapeDataString(part.Substring(0, eq)) == name) return Uri.UnescapeDataString(part.Substring(eq + 1));
            }
            return null;
        }

        public static Request Read(Stream s)
        {
            string line = ReadLine(s);
            if (string.IsNullOrEmpty(line)) return null;
            string[] first = line.Split(' ');
            Request r = new Request { Method = first[0] };
            string target = first.Length > 1 ? first[1] : "/";
            int q = target.IndexOf('?');
            r.Path = q >= 0 ? target.Substring(0, q) : target;
            r.RawQuery = q >= 0 ? target.Substring(q + 1) : "";
            while (!string.IsNullOrEmpty(line = ReadLine(s)))
            {
                int colon = line.IndexOf(':');
                if (colon > 0) r.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            r.Host = r.Header("Host") ?? "127.0.0.1";
            int length = 0;
            // Only Content-Length sizes the body here. A request body sent with Transfer-Encoding:
            // chunked, which an HTTP/1.1 recipient must be able to parse, leaves length at 0, so
            // BodyText is empty. A POST sent that way therefore gets the ERR_REQUEST answer in
            // Handle.
            int.TryParse(r.Header("Content-Length"), out length);
            byte[] body = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = s.Read(body, read, length - read);
                if (n <= 0) break;
                read += n;
            }
            r.BodyText = Encoding.UTF8.GetString(body, 0, read);
            return r;
        }

        private static string ReadLine(Stream s)
        {
            List<byte> bytes = new List<byte>();
            int b;
            while ((b = s.ReadByte()) >= 0)
            {
                if (b == '\n') break;
                if (b != '\r') bytes.Add((byte)b);
            }
            if (b < 0 && bytes.Count == 0) return null;
            return Encoding.ASCII.GetString(bytes.ToArray());
        }
    }

    public class Response
    {
        public int Code = 200;
        public byte[] Body = new byte[0];
        public string ContentType = "application/json; charset=UTF-8";
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public static Response Status(int code)
        {
            return new Response { Code = code };
        }

        /// <summary>An interface error: X-Status -1 with its X-Error-code and an empty body.</summary>
        public static Response Error(string errorCode, string ifVersion)
        {
            Response r = new Response();
            r.Headers["X-Status"] = FaceServer.NG;
            r.Headers["X-Error-code"] = errorCode;
            r.Headers["X-IFVersion"] = ifVersion;
            return r;
        }

        public void Write(Stream s)
        {
            StringBuilder head = new StringBuilder();
            head.Append("HTTP/1.1 ").Append(Code).Append(Code == 200 ? " OK" : Code == 404 ? " Not Found" : " Error").Append("\r\n");
            head.Append("Content-Type: ").Append(ContentType).Append("\r\n");
            head.Append("Content-Length: ").Append(Body.Length).Append("\r\n");
            head.Append("Connection: close\r\n");
            foreach (KeyValuePair<string, string> h in Headers) head.Append(h.Key).Append(": ").Append(h.Value).Append("\r\n");
            head.Append("\r\n");
            byte[] h2 = Encoding.ASCII.GetBytes(head.ToString());
            s.Write(h2, 0, h2.Length);
            s.Write(Body, 0, Body.Length);
            s.Flush();
        }
    }
}
