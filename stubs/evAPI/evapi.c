/*
 * Stand-in for evAPI.dll, the native client library of the network video recorder that
 * 037 CALRIVEX.Lib.EvApi (Library.cs) calls through P/Invoke. It exports the functions the
 * UserEvAPI control uses: session, server/device/camera/audio information, recording search,
 * export and the report callback. The recorder itself is simulated from a small data file
 * (EVAPI_STANDIN_DATA, else evapi-standin.txt beside this library): a section per recorder
 * with its cameras and recorded spans; searches and exports are computed from those spans.
 * Frames are pictures computed from the camera and the time (no video): the live frame of a
 * streamed camera, and in playback the frame played. Frame n of a play is the second n after the
 * last search's start (EVAPI_SetFrame); EVAPI_SetPlaySpeed runs it at so many recorded seconds a
 * second (negative in reverse, 0 paused), stepping over the gaps between the camera's recordings
 * and stopping at its first and last recorded frame. Audio data is not served.
 *
 * Data file lines (times in UTC, "YYYY-MM-DDTHH:MM:SS"):
 *   recorder <host> <port> <user> <password>
 *   server <timezone-minutes> <dst 0|1> <serial> <model> <version> <description...>
 *   device <id> <port> <ip> <serial> <firmware> <user> <password> <name...>
 *   camera <id> <device-id> <input> <format> <width> <height> <fps> <ptz 0|1> <name...>
 *   audio <id> <device-id> <type-bits> <samples-per-second> <name...>
 *   rec <camera-or-audio-id> <start> <end> <event-bits>
 *   log <ERR|ACCESS|EVENT> <time> <text...>
 *
 * A recorder also serves its web pages on its host and port once a session has opened it: the
 * log list the recorder plug-in asks over HTTP (GET /cgi-bin/loglist.cgi?UID=&KIND=...), answered
 * from its "log" lines as LOG_DATA="No,YYYY/MM/DD hh:mm:ss,0,text",... newest first. The network
 * log (KIND=NW), whose entries need codes from a LogNoList.xml standing nowhere, is not served.
 * The same pages answer the recorder's play mode as the last play command of a session of it left
 * it (GET /cgi-bin/playinfo.cgi: PLAY_MODE= 0 none yet, 1 play, 2 reverse, 3 fast, 4 fast reverse,
 * 5 paused at a frame), keep captions (settext.cgi: CH RECNO TIMEF TEXT) and answer them
 * (gettext.cgi: TEXT=), and take the live picture mask (sendmask.cgi: MASK, kept).
 * The heads of its PTZ cameras (EVAPI_PTZ*) are kept with these pages, each command logged as an
 * EVENT of the log list (see "camera heads" below).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <sys/socket.h>

typedef void (*evapi_callback)(void *handle, int type, unsigned value, void *payload);

enum { CB_LOGIN = 1, CB_DISCONNECTED = 2, CB_SEARCH_RESULT = 3, CB_SEARCH_COMPLETE = 4,
       CB_EXPORT_PROGRESS = 5, CB_EXPORT_COMPLETE = 6, CB_LICENSE = 7 };

#pragma pack(push, 1)
typedef struct { unsigned camera; int start; int end; unsigned events; } search_payload;
typedef struct {
    unsigned cb; unsigned id; int deviceId; const char *name; unsigned cbName;
    int type; int format; int samplesPerSecond; int bitsPerSecond; int samplesPerBuffer;
} audio_stream;
#pragma pack(pop)

typedef struct { unsigned id, port; char ip[64], serial[64], firmware[64], user[64], pass[64], name[128]; } device_t;
typedef struct { unsigned id, device, input, format, width, height, fps, ptz; char name[128]; } camera_t;
typedef struct { unsigned id, device, type, rate; char name[128]; } audio_t;
typedef struct { unsigned id; int start, end; unsigned events; } rec_t;

typedef struct { int type; unsigned value; search_payload payload; } event_t;

#define MAXN 256
typedef struct {
    evapi_callback cb;
    int nonblocking, open, timeout;
    char user[64], pass[64];
    int tz, dst;
    char serial[64], model[64], version[64], description[128];
    device_t dev[MAXN]; int ndev;
    camera_t cam[MAXN]; int ncam;
    audio_t aud[MAXN]; int naud;
    rec_t rec[4 * MAXN]; int nrec;
    event_t *queue; int nqueue, cqueue;
    unsigned search_ids[MAXN]; int nsearch; int search_start, search_end;
    int export_done; /* 1 + result of a finished export, reported by the next EVAPI_Select */
    unsigned live_ids[MAXN]; int nlive;        /* cameras streamed live */
    int playing, play_frame, play_speed;       /* play of the searched camera: frame at play_since */
    double play_since;
    int pages;                                 /* 1 + index of the recorder's web pages */
} evapi_t;

/* The caller pumps EVAPI_Select from a timer thread while other calls run on its own thread:
 * the queue is changed under this lock; callbacks run outside it. */
static pthread_mutex_t queue_lock = PTHREAD_MUTEX_INITIALIZER;

static void push(evapi_t *h, int type, unsigned value, const search_payload *p)
{
    pthread_mutex_lock(&queue_lock);
    if (h->nqueue == h->cqueue) {
        h->cqueue = h->cqueue ? h->cqueue * 2 : 64;
        h->queue = realloc(h->queue, h->cqueue * sizeof(event_t));
    }
    event_t *e = &h->queue[h->nqueue++];
    e->type = type;
    e->value = value;
    if (p) e->payload = *p; else memset(&e->payload, 0, sizeof e->payload);
    pthread_mutex_unlock(&queue_lock);
}

/* Delivers queued reports; a callback may start another call that queues more. */
static void deliver(evapi_t *h)
{
    for (;;) {
        pthread_mutex_lock(&queue_lock);
        if (h->nqueue == 0) {
            pthread_mutex_unlock(&queue_lock);
            break;
        }
        event_t e = h->queue[0];
        memmove(h->queue, h->queue + 1, (h->nqueue - 1) * sizeof(event_t));
        h->nqueue--;
        pthread_mutex_unlock(&queue_lock);
        if (h->cb) h->cb(h, e.type, e.value, e.type == CB_SEARCH_RESULT ? &e.payload : NULL);
    }
}

static void report(evapi_t *h, int type, unsigned value, const search_payload *p)
{
    push(h, type, value, p);
    if (!h->nonblocking) deliver(h);
}

static int parse_time(const char *s)
{
    struct tm t;
    memset(&t, 0, sizeof t);
    if (sscanf(s, "%d-%d-%dT%d:%d:%d", &t.tm_year, &t.tm_mon, &t.tm_mday, &t.tm_hour, &t.tm_min, &t.tm_sec) != 6) return 0;
    t.tm_year -= 1900;
    t.tm_mon -= 1;
    return (int)timegm(&t);
}

static const char *rest(const char *line, int skip)
{
    while (skip-- > 0) {
        while (*line == ' ') line++;
        while (*line && *line != ' ') line++;
    }
    while (*line == ' ') line++;
    return line;
}

static FILE *open_data(void)
{
    const char *env = getenv("EVAPI_STANDIN_DATA");
    if (env && *env) return fopen(env, "r");
    Dl_info info;
    char path[1024];
    if (!dladdr((void *)open_data, &info) || !info.dli_fname) return NULL;
    snprintf(path, sizeof path, "%s", info.dli_fname);
    char *slash = strrchr(path, '/');
    snprintf(slash ? slash + 1 : path, sizeof path - (slash ? (size_t)(slash + 1 - path) : 0), "evapi-standin.txt");
    return fopen(path, "r");
}

/* Loads the section of the recorder at host:port; 0 when there is none. */
static int load(evapi_t *h, const char *host, unsigned port)
{
    FILE *f = open_data();
    if (!f) return 0;
    char line[512];
    int in = 0, found = 0;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        char kind[16] = "";
        sscanf(line, "%15s", kind);
        if (!strcmp(kind, "recorder")) {
            char rhost[128];
            unsigned rport;
            in = sscanf(line, "recorder %127s %u %63s %63s", rhost, &rport, h->user, h->pass) == 4
                 && !strcmp(rhost, host) && rport == port;
            found |= in;
        } else if (!in) {
            continue;
        } else if (!strcmp(kind, "server")) {
            sscanf(line, "server %d %d %63s %63s %63s", &h->tz, &h->dst, h->serial, h->model, h->version);
            snprintf(h->description, sizeof h->description, "%s", rest(line, 6));
        } else if (!strcmp(kind, "device") && h->ndev < MAXN) {
            device_t *d = &h->dev[h->ndev];
            if (sscanf(line, "device %u %u %63s %63s %63s %63s %63s", &d->id, &d->port, d->ip, d->serial, d->firmware, d->user, d->pass) == 7) {
                snprintf(d->name, sizeof d->name, "%s", rest(line, 8));
                h->ndev++;
            }
        } else if (!strcmp(kind, "camera") && h->ncam < MAXN) {
            camera_t *c = &h->cam[h->ncam];
            if (sscanf(line, "camera %u %u %u %u %u %u %u %u", &c->id, &c->device, &c->input, &c->format, &c->width, &c->height, &c->fps, &c->ptz) == 8) {
                snprintf(c->name, sizeof c->name, "%s", rest(line, 9));
                h->ncam++;
            }
        } else if (!strcmp(kind, "audio") && h->naud < MAXN) {
            audio_t *a = &h->aud[h->naud];
            if (sscanf(line, "audio %u %u %u %u", &a->id, &a->device, &a->type, &a->rate) == 4) {
                snprintf(a->name, sizeof a->name, "%s", rest(line, 5));
                h->naud++;
            }
        } else if (!strcmp(kind, "rec") && h->nrec < 4 * MAXN) {
            rec_t *r = &h->rec[h->nrec];
            char s[32], e[32];
            if (sscanf(line, "rec %u %31s %31s %u", &r->id, s, e, &r->events) == 4) {
                r->start = parse_time(s);
                r->end = parse_time(e);
                h->nrec++;
            }
        }
    }
    fclose(f);
    return found;
}

static camera_t *find_camera(evapi_t *h, unsigned id)
{
    for (int i = 0; i < h->ncam; i++) if (h->cam[i].id == id) return &h->cam[i];
    return NULL;
}

static device_t *find_device(evapi_t *h, unsigned id)
{
    for (int i = 0; i < h->ndev; i++) if (h->dev[i].id == id) return &h->dev[i];
    return NULL;
}

static audio_t *find_audio(evapi_t *h, unsigned id)
{
    for (int i = 0; i < h->naud; i++) if (h->aud[i].id == id) return &h->aud[i];
    return NULL;
}

static int copy_str(char *buf, unsigned size, const char *s)
{
    if (!buf || size == 0) return -1;
    snprintf(buf, size, "%s", s);
    return (int)strlen(buf);
}

/* ---------------- web pages of the recorder ---------------- */
typedef struct { char key[96]; char text[512]; } caption_t;
typedef struct { int time, seq; char kind[16]; char text[256]; } log_t;
typedef struct { int id; double pan, tilt, zoom; } preset_t;
/* The head of a PTZ camera: its position when the moves last changed (since), each axis moving
   (-1, 0, 1) at its speed in units a second; presets by number. */
typedef struct {
    unsigned camera;
    double pan, tilt, zoom, since;
    int pan_dir, tilt_dir, zoom_dir, pan_speed, tilt_speed, zoom_speed;
    preset_t presets[32]; int npresets;
} head_t;
typedef struct {
    char host[128]; unsigned port;
    int play_mode;                         /* PLAY_MODE of the last play command */
    char mask[160];                        /* live picture mask last sent */
    caption_t captions[64]; int ncaptions; /* kept by CH/RECNO/TIMEF */
    head_t heads[16]; int nheads;          /* camera heads moved (PTZ) */
    log_t events[128]; int nevents;        /* EVENT log entries of the camera control */
} page_server_t;
static page_server_t page_servers[16];
static int npage_servers;
static pthread_mutex_t page_lock = PTHREAD_MUTEX_INITIALIZER;

static int newest_first(const void *a, const void *b)
{
    const log_t *x = a, *y = b;
    return x->time != y->time ? y->time - x->time : y->seq - x->seq;
}

/* The "log" lines of the recorder at host:port, newest first; the count. */
static int load_logs(page_server_t *ps, log_t *logs, int max)
{
    FILE *f = open_data();
    if (!f) return 0;
    char line[512], when[32];
    int in = 0, n = 0;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        char rhost[128];
        unsigned rport;
        if (!strncmp(line, "recorder ", 9)) {
            in = sscanf(line, "recorder %127s %u", rhost, &rport) == 2 && !strcmp(rhost, ps->host) && rport == ps->port;
        } else if (in && n < max && sscanf(line, "log %15s %31s", logs[n].kind, when) == 2) {
            logs[n].time = parse_time(when);
            logs[n].seq = n;
            snprintf(logs[n].text, sizeof logs[n].text, "%s", rest(line, 3));
            n++;
        }
    }
    fclose(f);
    pthread_mutex_lock(&page_lock);
    for (int i = 0; i < ps->nevents && n < max; i++) {
        logs[n] = ps->events[i];
        logs[n++].seq = 100000 + i;
    }
    pthread_mutex_unlock(&page_lock);
    qsort(logs, (size_t)n, sizeof(log_t), newest_first);
    return n;
}

static const char *query_arg(const char *query, const char *name, char *value, size_t size)
{
    size_t len = strlen(name);
    value[0] = 0;
    for (const char *p = query; p && *p; p = strchr(p, '&') ? strchr(p, '&') + 1 : NULL) {
        if (!strncmp(p, name, len) && p[len] == '=') {
            size_t n = strcspn(p + len + 1, "& ");
            snprintf(value, size, "%.*s", (int)(n < size ? n : size - 1), p + len + 1);
            break;
        }
    }
    return value;
}

/* %xx and + of a query value, in place. */
static void url_decode(char *s)
{
    char *o = s;
    for (; *s; s++, o++) {
        unsigned v;
        if (*s == '+') *o = ' ';
        else if (*s == '%' && sscanf(s + 1, "%2x", &v) == 1) { *o = (char)v; s += 2; }
        else *o = *s;
    }
    *o = 0;
}

/* The play pages: play mode, captions and the mask; 0 for other pages. */
static int play_page(page_server_t *ps, const char *req, const char *query, char *body, size_t size, const char **status)
{
    char page[32] = "", uid[64], ch[16], recno[16], timef[32], text[512], key[96];
    sscanf(req, "GET /cgi-bin/%31[a-z].cgi", page);
    if (strcmp(page, "playinfo") && strcmp(page, "gettext") && strcmp(page, "settext") && strcmp(page, "sendmask")) return 0;
    if (!*query_arg(query, "UID", uid, sizeof uid)) {
        *status = "403 Forbidden";
        snprintf(body, size, "Session error");
        return 1;
    }
    pthread_mutex_lock(&page_lock);
    if (!strcmp(page, "playinfo")) {
        snprintf(body, size, "PLAY_MODE=%d\r\n", ps->play_mode);
    } else if (!strcmp(page, "sendmask")) {
        query_arg(query, "MASK", ps->mask, sizeof ps->mask);
        snprintf(body, size, "OK\r\n");
    } else {
        query_arg(query, "CH", ch, sizeof ch);
        query_arg(query, "RECNO", recno, sizeof recno);
        query_arg(query, "TIMEF", timef, sizeof timef);
        snprintf(key, sizeof key, "%s/%s/%s", ch, recno, timef);
        int i;
        for (i = 0; i < ps->ncaptions && strcmp(ps->captions[i].key, key); i++) {}
        if (!strcmp(page, "settext")) {
            query_arg(query, "TEXT", text, sizeof text);
            url_decode(text);
            if (i == ps->ncaptions && i < 64) snprintf(ps->captions[ps->ncaptions++].key, sizeof key, "%s", key);
            if (i < 64) snprintf(ps->captions[i].text, sizeof ps->captions[i].text, "%s", text);
            snprintf(body, size, "OK\r\n");
        } else {
            snprintf(body, size, "TEXT=%s\r\n", i < ps->ncaptions ? ps->captions[i].text : "");
        }
    }
    pthread_mutex_unlock(&page_lock);
    return 1;
}

static void *page_thread(void *arg)
{
    page_server_t *ps = arg;
    int ls = socket(AF_INET, SOCK_STREAM, 0), one = 1;
    struct sockaddr_in a;
    memset(&a, 0, sizeof a);
    a.sin_family = AF_INET;
    a.sin_port = htons((unsigned short)ps->port);
    inet_pton(AF_INET, ps->host, &a.sin_addr);
    setsockopt(ls, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (ls < 0 || bind(ls, (struct sockaddr *)&a, sizeof a) || listen(ls, 8)) {
        if (ls >= 0) close(ls);
        return NULL;
    }
    for (;;) {
        int c = accept(ls, NULL, NULL);
        if (c < 0) continue;
        char req[2048];
        int got = 0, r;
        while (got < (int)sizeof req - 1 && (r = (int)recv(c, req + got, sizeof req - 1 - got, 0)) > 0) {
            got += r;
            req[got] = 0;
            if (strstr(req, "\r\n\r\n")) break;
        }
        req[got] = 0;
        static char body[65536];
        char uid[64], kind[16];
        const char *status = "200 OK";
        const char *query = strchr(req, '?');
        if (play_page(ps, req, query ? query + 1 : "", body, sizeof body, &status)) {
            /* answered */
        } else if (strncmp(req, "GET /cgi-bin/loglist.cgi", 24) || (query && strstr(query, "KIND=NW"))) {
            status = "404 Not Found";
            snprintf(body, sizeof body, "Not Found");
        } else if (!*query_arg(query ? query + 1 : "", "UID", uid, sizeof uid)) {
            status = "403 Forbidden";
            snprintf(body, sizeof body, "Session error");
        } else {
            static log_t logs[512];
            int n = load_logs(ps, logs, 512), len = snprintf(body, sizeof body, "LOG_DATA="), k = 0;
            query_arg(query + 1, "KIND", kind, sizeof kind);
            for (int i = 0; i < n && len < (int)sizeof body - 512; i++) {
                if (strcmp(logs[i].kind, kind)) continue;
                time_t t = logs[i].time;
                struct tm tm;
                gmtime_r(&t, &tm);
                char text[256];
                snprintf(text, sizeof text, "%s", logs[i].text);
                for (char *p = text; *p; p++) if (*p == ',') *p = ' ';
                len += snprintf(body + len, sizeof body - len, "%s\"%d,%04d/%02d/%02d %02d:%02d:%02d,0,%s\"", k ? "," : "", k + 1,
                                tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec, text);
                k++;
            }
            snprintf(body + len, sizeof body - len, "\r\n");
        }
        char head[256];
        int hl = snprintf(head, sizeof head, "HTTP/1.1 %s\r\nContent-Type: text/plain\r\nContent-Length: %d\r\nConnection: close\r\n\r\n", status, (int)strlen(body));
        send(c, head, (size_t)hl, 0);
        send(c, body, strlen(body), 0);
        close(c);
    }
    return NULL;
}

/* Starts the web pages of the recorder at host:port, once per process; 1 + their index. */
static int serve_pages(const char *host, unsigned port)
{
    pthread_mutex_lock(&page_lock);
    int i;
    for (i = 0; i < npage_servers; i++) if (!strcmp(page_servers[i].host, host) && page_servers[i].port == port) break;
    if (i == npage_servers && npage_servers < 16) {
        page_server_t *ps = &page_servers[npage_servers++];
        snprintf(ps->host, sizeof ps->host, "%s", host);
        ps->port = port;
        pthread_t t;
        if (!pthread_create(&t, NULL, page_thread, ps)) pthread_detach(t);
    }
    pthread_mutex_unlock(&page_lock);
    return i < 16 ? i + 1 : 0;
}

/* ---------------- session ---------------- */
const char *EVAPI_GetVersion(void) { return "stand-in 1.0"; }
void *EVAPI_Init(void) { return calloc(1, sizeof(evapi_t)); }
int EVAPI_SetCallback(evapi_t *h, evapi_callback cb) { if (!h) return -1; h->cb = cb; return 0; }
void EVAPI_SetTimeout(evapi_t *h, unsigned timeout) { if (h) h->timeout = (int)timeout; }
int EVAPI_SetNonBlocking(evapi_t *h, int mode) { if (!h) return -1; h->nonblocking = mode; return 0; }

int EVAPI_Open(evapi_t *h, const char *host, unsigned short port)
{
    if (!h || !host) return -1;
    h->ndev = h->ncam = h->naud = h->nrec = 0;
    h->open = load(h, host, port);
    if (h->open) h->pages = serve_pages(host, port);
    return h->open ? 0 : -1;
}

int EVAPI_Login(evapi_t *h, const char *user, const char *pass)
{
    if (!h || !h->open) return -1;
    int ok = user && pass && !strcmp(user, h->user) && !strcmp(pass, h->pass);
    report(h, CB_LOGIN, ok, NULL);
    return 0;
}

int EVAPI_Select(evapi_t *h, unsigned timeout)
{
    if (!h || !h->open) return -1;
    /* In blocking mode each call has delivered its own reports before returning. */
    if (h->nonblocking) deliver(h);
    if (h->export_done) {
        unsigned result = (unsigned)(h->export_done - 1);
        h->export_done = 0;
        report(h, CB_EXPORT_COMPLETE, result, NULL);
    }
    return 0;
}

int EVAPI_Close(evapi_t *h) { if (!h) return -1; h->open = 0; h->nqueue = 0; h->export_done = 0; return 0; }
void EVAPI_Cleanup(evapi_t *h) { if (h) { free(h->queue); free(h); } }

/* ---------------- server ---------------- */
int EVAPI_GetServerDescription(evapi_t *h, char *b, unsigned n) { return copy_str(b, n, h->description); }
int EVAPI_GetServerSerial(evapi_t *h, char *b, unsigned n) { return copy_str(b, n, h->serial); }
int EVAPI_GetServerVersion(evapi_t *h, char *b, unsigned n) { return copy_str(b, n, h->version); }
int EVAPI_GetServerModel(evapi_t *h, char *b, unsigned n) { return copy_str(b, n, h->model); }
int EVAPI_GetServerPackageType(evapi_t *h, char *b, unsigned n) { return copy_str(b, n, "standard"); }
int EVAPI_GetServerTimezone(evapi_t *h) { return h ? h->tz : 0; }
int EVAPI_IsServerDST(evapi_t *h) { return h && h->open ? h->dst : -1; }
int EVAPI_GetMemoryThrottle(evapi_t *h) { return 0; }
int EVAPI_IsEnterpriseEx(evapi_t *h) { return 0; }
int EVAPI_IsEnterprise(evapi_t *h) { return 0; }
int EVAPI_IsRestricted(evapi_t *h) { return 0; }

/* Licence queries are always answered "not licensed". */
int EVAPI_LicenseRequest(evapi_t *h) { if (!h || !h->open) return -1; report(h, CB_LICENSE, 0, NULL); return 0; }
int EVAPI_GetLicenseExpiration(evapi_t *h) { return 0; }
int EVAPI_IsLicenseExpired(evapi_t *h) { return 1; }
int EVAPI_GetLicensedMac(evapi_t *h, char *b, unsigned n) { copy_str(b, n, ""); return -1; }

/* ---------------- devices ---------------- */
unsigned EVAPI_NumDevices(evapi_t *h) { return h ? (unsigned)h->ndev : 0; }
unsigned EVAPI_GetDeviceId(evapi_t *h, unsigned i) { return h && i < (unsigned)h->ndev ? h->dev[i].id : 0; }
int EVAPI_IsDeviceEnabled(evapi_t *h, unsigned id) { return find_device(h, id) ? 1 : 0; }
int EVAPI_GetDeviceName(evapi_t *h, unsigned id, char *b, unsigned n) { device_t *d = find_device(h, id); return d ? copy_str(b, n, d->name) : -1; }
int EVAPI_GetDeviceIP(evapi_t *h, unsigned id, char *b, unsigned n) { device_t *d = find_device(h, id); return d ? copy_str(b, n, d->ip) : -1; }
int EVAPI_GetDevicePort(evapi_t *h, unsigned id) { device_t *d = find_device(h, id); return d ? (int)d->port : -1; }
int EVAPI_GetDeviceSerial(evapi_t *h, unsigned id, char *b, unsigned n) { device_t *d = find_device(h, id); return d ? copy_str(b, n, d->serial) : -1; }
int EVAPI_GetDeviceSerialCanonical(evapi_t *h, unsigned id, char *b, unsigned n) { return EVAPI_GetDeviceSerial(h, id, b, n); }

int EVAPI_GetDeviceFirmware(evapi_t *h, unsigned id, char *b, unsigned *n)
{
    device_t *d = find_device(h, id);
    if (!d || !n) return -1;
    int len = copy_str(b, *n, d->firmware);
    *n = (unsigned)len;
    return len;
}

int EVAPI_GetDeviceCredentials(evapi_t *h, unsigned id, char *u, unsigned *un, char *p, unsigned *pn)
{
    device_t *d = find_device(h, id);
    if (!d || !un || !pn) return -1;
    *un = (unsigned)copy_str(u, *un, d->user);
    *pn = (unsigned)copy_str(p, *pn, d->pass);
    return 0;
}

/* ---------------- cameras ---------------- */
unsigned EVAPI_NumCameras(evapi_t *h) { return h ? (unsigned)h->ncam : 0; }
unsigned EVAPI_GetCameraId(evapi_t *h, unsigned i) { return h && i < (unsigned)h->ncam ? h->cam[i].id : 0xFFFFFFFFu; }
unsigned EVAPI_NumMultistreamCameras(evapi_t *h) { return 0; }
unsigned EVAPI_GetMultistreamCameraId(evapi_t *h, unsigned i) { return 0xFFFFFFFFu; }
unsigned EVAPI_GetParentCameraId(evapi_t *h, unsigned id) { return id; }
int EVAPI_IsPrimary(evapi_t *h, unsigned id) { return find_camera(h, id) ? 1 : 0; }
int EVAPI_IsCropped(evapi_t *h, unsigned id) { return 0; }
int EVAPI_GetCameraName(evapi_t *h, unsigned id, char *b, unsigned n) { camera_t *c = find_camera(h, id); return c ? copy_str(b, n, c->name) : -1; }
unsigned EVAPI_GetCamerasDeviceId(evapi_t *h, unsigned id) { camera_t *c = find_camera(h, id); return c ? c->device : 0xffffff00u; }
int EVAPI_GetCameraInputNumber(evapi_t *h, unsigned id) { camera_t *c = find_camera(h, id); return c ? (int)c->input : -1; }
int EVAPI_GetCameraFormat(evapi_t *h, unsigned id) { camera_t *c = find_camera(h, id); return c ? (int)c->format : -1; }
int EVAPI_GetCameraFramerate(evapi_t *h, unsigned id) { camera_t *c = find_camera(h, id); return c ? (int)c->fps : -1; }
int EVAPI_GetCameraQuality(evapi_t *h, unsigned id) { return find_camera(h, id) ? 0 : -1; }
int EVAPI_IsPTZEnabled(evapi_t *h, unsigned id) { camera_t *c = find_camera(h, id); return c ? (int)c->ptz : 0; }
int EVAPI_IsCameraEnabled(evapi_t *h, unsigned id) { return find_camera(h, id) ? 1 : 0; }
int EVAPI_GetType(evapi_t *h, unsigned id, char *b, unsigned n) { camera_t *c = find_camera(h, id); return c ? copy_str(b, n, c->format == 5 ? "H.264" : "JPEG") : -1; }

int EVAPI_GetCameraResolution(evapi_t *h, unsigned id, intptr_t *w, intptr_t *ht)
{
    camera_t *c = find_camera(h, id);
    if (!c || !w || !ht) return -1;
    *w = c->width;
    *ht = c->height;
    return 0;
}

/* ---------------- audio ---------------- */
unsigned EVAPI_NumAudios(evapi_t *h, int device)
{
    unsigned n = 0;
    for (int i = 0; h && i < h->naud; i++) if ((int)h->aud[i].device == device) n++;
    return n;
}

unsigned EVAPI_GetAudioId(evapi_t *h, int device, unsigned index)
{
    for (int i = 0; h && i < h->naud; i++)
        if ((int)h->aud[i].device == device && index-- == 0) return h->aud[i].id;
    return 0;
}

int EVAPI_GetAudioInfo(evapi_t *h, unsigned id, audio_stream *s)
{
    audio_t *a = find_audio(h, id);
    if (!a || !s) return -1;
    s->id = a->id;
    s->deviceId = (int)a->device;
    s->name = a->name;
    s->cbName = (unsigned)strlen(a->name);
    s->type = (int)a->type;
    s->format = 0;
    s->samplesPerSecond = (int)a->rate;
    s->bitsPerSecond = (int)a->rate * 16;
    s->samplesPerBuffer = (int)a->rate / 10;
    return 0;
}

int EVAPI_RecvStream(evapi_t *h, unsigned id, int enable) { return find_audio(h, id) ? 0 : -1; }
void *EVAPI_GetAudioData(evapi_t *h, int decomp, unsigned *pcb) { if (pcb) *pcb = 0; return NULL; }

/* ---------------- live (no frames are served) ---------------- */
int EVAPI_StreamMultiCamera(evapi_t *h, const unsigned *cams, unsigned count)
{
    for (unsigned i = 0; i < count; i++) if (!find_camera(h, cams[i])) return -1;
    h->nlive = 0;
    for (unsigned i = 0; i < count && i < MAXN; i++) h->live_ids[h->nlive++] = cams[i];
    return 0;
}

static int play_position(evapi_t *h);
static int recorded(evapi_t *h, unsigned cam, int t);

/* The frame of the camera played, or its live frame: a 24-bit picture shaded from the camera and
   the minute (as the exported frames are); 0 bytes in a gap of the recordings or for a camera not
   shown. */
int EVAPI_GetDibSizedEx(evapi_t *h, unsigned id, void *buf, unsigned size, void *hdr, int w, int ht)
{
    if (!h || !h->open || !buf || w <= 0 || ht <= 0) return -1;
    int t = -1;
    if (h->playing && h->nsearch > 0 && id == h->search_ids[0]) {
        t = h->search_start + play_position(h);
        if (!recorded(h, id, t)) return 0;
    } else {
        for (int i = 0; i < h->nlive; i++) if (h->live_ids[i] == id) t = (int)time(NULL);
    }
    if (t < 0) return 0;
    unsigned stride = ((unsigned)w * 3 + 3) & ~3u, need = stride * (unsigned)ht;
    if (size < need) return -1;
    unsigned char *px = buf;
    for (int y = 0; y < ht; y++)
        for (int x = 0; x < w; x++) {
            px[y * stride + x * 3] = (unsigned char)((t / 60) % 200 + 40);
            px[y * stride + x * 3 + 1] = (unsigned char)(id * 40);
            px[y * stride + x * 3 + 2] = (unsigned char)(x % 256);
        }
    if (hdr) {
        struct __attribute__((packed)) { uint32_t size; int32_t width, height; uint16_t planes, bits;
            uint32_t compression, image_size; int32_t x_res, y_res; uint32_t n_colors, important; } *d = hdr;
        memset(d, 0, sizeof *d);
        d->size = sizeof *d; d->width = w; d->height = ht; d->planes = 1; d->bits = 24; d->image_size = need;
    }
    return (int)need;
}

/* ---------------- search and export ---------------- */

/*
 * Reports every recorded span of the given cameras/audio inputs that overlaps [start, end],
 * whole, then the completion. A new search replaces the reports still queued from the last one.
 */
int EVAPI_SearchMultiCamera(evapi_t *h, const unsigned *ids, unsigned count, int *start, int *end)
{
    if (!h || !h->open || !start || !end) return -1;
    pthread_mutex_lock(&queue_lock);
    h->nqueue = 0;
    pthread_mutex_unlock(&queue_lock);
    h->nsearch = 0;
    for (unsigned i = 0; i < count && i < MAXN; i++) h->search_ids[h->nsearch++] = ids[i];
    h->search_start = *start;
    h->search_end = *end;
    unsigned found = 0;
    for (int r = 0; r < h->nrec; r++) {
        rec_t *rec = &h->rec[r];
        for (int i = 0; i < h->nsearch; i++) {
            if (rec->id != h->search_ids[i] || rec->end < *start || *end < rec->start) continue;
            search_payload p = { rec->id, rec->start, rec->end, rec->events };
            push(h, CB_SEARCH_RESULT, 0, &p);
            found++;
        }
    }
    push(h, CB_SEARCH_COMPLETE, found, NULL);
    if (!h->nonblocking) deliver(h);
    return 0;
}

int EVAPI_SearchCamera(evapi_t *h, unsigned camera, int *start, int *end)
{
    return EVAPI_SearchMultiCamera(h, &camera, 1, start, end);
}

static void put32(FILE *f, uint32_t v) { fputc(v & 0xff, f); fputc((v >> 8) & 0xff, f); fputc((v >> 16) & 0xff, f); fputc(v >> 24, f); }
static void put16(FILE *f, uint16_t v) { fputc(v & 0xff, f); fputc(v >> 8, f); }
static void fcc(FILE *f, const char *s) { fwrite(s, 1, 4, f); }
static long begin(FILE *f, const char *id, const char *type) { long p = ftell(f); fcc(f, id); put32(f, 0); fcc(f, type); return p; }
static void end_chunk(FILE *f, long p) { long e = ftell(f); fseek(f, p + 4, SEEK_SET); put32(f, (uint32_t)(e - p - 8)); fseek(f, e, SEEK_SET); }

/*
 * Writes the spans of the first searched camera, clipped to the last search's range, as an
 * uncompressed AVI: one 160x120 frame per started minute of footage, its shade taken from the
 * camera and the minute, so different footage gives different files.
 */
int EVAPI_Export(evapi_t *h, const char *fn, int type)
{
    if (!h || !h->open || !fn || h->nsearch == 0) return -1;
    enum { W = 160, H = 120 };
    unsigned cam = h->search_ids[0];
    int frames = 0;
    for (int r = 0; r < h->nrec; r++) {
        rec_t *rec = &h->rec[r];
        if (rec->id != cam || rec->end < h->search_start || h->search_end < rec->start) continue;
        int s = rec->start > h->search_start ? rec->start : h->search_start;
        int e = rec->end < h->search_end ? rec->end : h->search_end;
        frames += (e - s) / 60 + 1;
    }
    /* the callers pass Windows paths: '\\' separates folders as on Windows */
    char path[4096];
    snprintf(path, sizeof path, "%s", fn);
    for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
    FILE *f = fopen(path, "wb");
    if (!f) { h->export_done = 2; return 0; }
    long riff = begin(f, "RIFF", "AVI ");
    long hdrl = begin(f, "LIST", "hdrl");
    fcc(f, "avih"); put32(f, 56);
    put32(f, 1000000); put32(f, 0); put32(f, 0); put32(f, 0x10); put32(f, frames); put32(f, 0);
    put32(f, 1); put32(f, 0); put32(f, W); put32(f, H); put32(f, 0); put32(f, 0); put32(f, 0); put32(f, 0);
    long strl = begin(f, "LIST", "strl");
    fcc(f, "strh"); put32(f, 56);
    fcc(f, "vids"); fcc(f, "DIB "); put32(f, 0); put32(f, 0); put32(f, 0); put32(f, 1); put32(f, 1);
    put32(f, 0); put32(f, frames); put32(f, W * H * 3); put32(f, (uint32_t)-1); put32(f, 0);
    put16(f, 0); put16(f, 0); put16(f, W); put16(f, H);
    fcc(f, "strf"); put32(f, 40);
    put32(f, 40); put32(f, W); put32(f, H); put16(f, 1); put16(f, 24); put32(f, 0); put32(f, W * H * 3);
    put32(f, 0); put32(f, 0); put32(f, 0); put32(f, 0);
    end_chunk(f, strl);
    end_chunk(f, hdrl);
    long movi = begin(f, "LIST", "movi");
    static unsigned char pixels[W * H * 3];
    int done = 0;
    for (int r = 0; r < h->nrec; r++) {
        rec_t *rec = &h->rec[r];
        if (rec->id != cam || rec->end < h->search_start || h->search_end < rec->start) continue;
        int s = rec->start > h->search_start ? rec->start : h->search_start;
        int e = rec->end < h->search_end ? rec->end : h->search_end;
        for (int t = s; t <= e; t += 60) {
            unsigned char shade = (unsigned char)((t / 60) % 200 + 40);
            for (int i = 0; i < W * H; i++) {
                pixels[i * 3] = shade;
                pixels[i * 3 + 1] = (unsigned char)(cam * 40);
                pixels[i * 3 + 2] = (unsigned char)(i % W);
            }
            fcc(f, "00db"); put32(f, sizeof pixels);
            fwrite(pixels, 1, sizeof pixels, f);
            done++;
            report(h, CB_EXPORT_PROGRESS, (unsigned)(done * 100 / (frames ? frames : 1)), NULL);
        }
    }
    end_chunk(f, movi);
    end_chunk(f, riff);
    int failed = ferror(f);
    fclose(f);
    /* As on a recorder, the export ends after the call has returned: the completion is
       reported by the next EVAPI_Select, also in blocking mode. */
    h->export_done = failed ? 2 : 1;
    return 0;
}

int EVAPI_EndExport(evapi_t *h) { return h ? 0 : -1; }

/* ---------------- playback ---------------- */
static double now_seconds(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* The recording of the camera that covers t, or the nearest one after (dir > 0) or before it. */
static rec_t *find_rec(evapi_t *h, unsigned cam, int t, int dir)
{
    rec_t *best = NULL;
    for (int r = 0; r < h->nrec; r++) {
        rec_t *rec = &h->rec[r];
        if (rec->id != cam) continue;
        if (rec->start <= t && t <= rec->end) return rec;
        if (dir > 0 && rec->start > t && (!best || rec->start < best->start)) best = rec;
        if (dir < 0 && rec->end < t && (!best || rec->end > best->end)) best = rec;
    }
    return best;
}

static int recorded(evapi_t *h, unsigned cam, int t)
{
    rec_t *rec = find_rec(h, cam, t, 0);
    return rec && rec->start <= t && t <= rec->end;
}

/* The frame played now: from play_frame, so many recorded seconds on as the speed and the time
   since play_since give, over the gaps, up to the first or last recorded second. */
static int play_position(evapi_t *h)
{
    if (!h->playing || h->play_speed == 0 || h->nsearch == 0) return h->play_frame;
    unsigned cam = h->search_ids[0];
    int dir = h->play_speed > 0 ? 1 : -1;
    long steps = (long)((now_seconds() - h->play_since) * abs(h->play_speed));
    int t = h->search_start + h->play_frame;
    while (steps > 0) {
        rec_t *rec = find_rec(h, cam, t, dir);
        if (!rec) break;
        if (t < rec->start || t > rec->end) {   /* in a gap: on to the next recording */
            t = dir > 0 ? rec->start : rec->end;
            steps--;
            continue;
        }
        long room = dir > 0 ? rec->end - t : t - rec->start;
        if (steps <= room) { t += (int)(dir * steps); break; }
        t += (int)(dir * room);
        steps -= room;
        rec_t *next = find_rec(h, cam, t + dir, dir);
        if (!next) break;
        t = dir > 0 ? next->start : next->end;
        steps--;
    }
    return t - h->search_start;
}

/* The recorder's play mode (its playinfo page) as the speed gives it. */
static void report_play_mode(evapi_t *h)
{
    if (!h->pages) return;
    int s = h->play_speed;
    pthread_mutex_lock(&page_lock);
    page_servers[h->pages - 1].play_mode = s == 0 ? 5 : s == 1 ? 1 : s == -1 ? 2 : s > 0 ? 3 : 4;
    pthread_mutex_unlock(&page_lock);
}

int EVAPI_SetFrame(evapi_t *h, unsigned index)
{
    if (!h || !h->open || h->nsearch == 0) return -1;
    h->playing = 1;
    h->play_frame = (int)index;
    h->play_since = now_seconds();
    report_play_mode(h);
    return 0;
}

unsigned EVAPI_GetFrame(evapi_t *h) { return h && h->playing ? (unsigned)play_position(h) : 0; }

int EVAPI_SetPlaySpeed(evapi_t *h, int speed)
{
    if (!h || !h->open || !h->playing) return -1;
    h->play_frame = play_position(h);
    h->play_since = now_seconds();
    h->play_speed = speed;
    report_play_mode(h);
    return 0;
}

/* ---------------- camera heads (PTZ) ---------------- */
/*
 * The head of a PTZ camera (ptz 1) is kept by the recorder, so all its sessions move the same head:
 * pan, tilt and zoom each move while their command (-1, 0 stop, 1: left/down/wide, right/up/tele) is
 * on, at their speed (1-100, default EVAPI_PTZ_DEFAULT_SPEED 50) in units a second, the zoom staying
 * at 1 or more; presets keep a position by number and recall it. Every command is logged as an EVENT
 * of the recorder's log list page ("Camera control <command>: cam<id> pan= tilt= zoom="), as the
 * device stand-in logs its camera control.
 */
static head_t *head_of(evapi_t *h, unsigned id)
{
    camera_t *c = h && h->open && h->pages ? find_camera(h, id) : NULL;
    if (!c || !c->ptz) return NULL;
    page_server_t *ps = &page_servers[h->pages - 1];
    for (int i = 0; i < ps->nheads; i++) if (ps->heads[i].camera == id) return &ps->heads[i];
    if (ps->nheads == 16) return NULL;
    head_t *hd = &ps->heads[ps->nheads++];
    memset(hd, 0, sizeof *hd);
    hd->camera = id;
    hd->zoom = 1;
    hd->since = now_seconds();
    hd->pan_speed = hd->tilt_speed = hd->zoom_speed = 50;
    return hd;
}

/* Brings the position up to now. */
static void settle(head_t *hd)
{
    double now = now_seconds(), dt = now - hd->since;
    hd->pan += hd->pan_dir * hd->pan_speed * dt;
    hd->tilt += hd->tilt_dir * hd->tilt_speed * dt;
    hd->zoom += hd->zoom_dir * hd->zoom_speed * dt;
    if (hd->zoom < 1) hd->zoom = 1;
    hd->since = now;
}

static void head_log(evapi_t *h, head_t *hd, const char *command)
{
    page_server_t *ps = &page_servers[h->pages - 1];
    if (ps->nevents == 128) memmove(ps->events, ps->events + 1, --ps->nevents * sizeof(log_t));
    log_t *l = &ps->events[ps->nevents++];
    l->time = (int)time(NULL);
    snprintf(l->kind, sizeof l->kind, "EVENT");
    snprintf(l->text, sizeof l->text, "Camera control %s: cam%u pan=%.0f tilt=%.0f zoom=%.0f",
             command, hd->camera, hd->pan, hd->tilt, hd->zoom);
}

/* Runs a head command under the recorder's lock: axis 0 pan, 1 tilt, 2 zoom, 3 speed of pan, 4 of
   tilt, 5 recall a preset, 6 register one; -1 for no PTZ camera, a bad value or no such preset. */
static int ptz(evapi_t *h, unsigned id, int what, int value)
{
    static const char *const names[][3] = { { "pan left", "pan stop", "pan right" }, { "tilt down", "tilt stop", "tilt up" },
                                            { "zoom wide", "zoom stop", "zoom tele" } };
    pthread_mutex_lock(&page_lock);
    head_t *hd = head_of(h, id);
    int result = hd ? 0 : -1;
    char command[32] = "";
    if (hd) settle(hd);
    if (!hd) {
    } else if (what <= 2) {
        if (value < -1 || value > 1) result = -1;
        else {
            *(what == 0 ? &hd->pan_dir : what == 1 ? &hd->tilt_dir : &hd->zoom_dir) = value;
            snprintf(command, sizeof command, "%s", names[what][value + 1]);
        }
    } else if (what <= 4) {
        *(what == 3 ? &hd->pan_speed : &hd->tilt_speed) = value < 1 ? 1 : value > 100 ? 100 : value;
    } else {
        int i;
        for (i = 0; i < hd->npresets && hd->presets[i].id != value; i++) {}
        if (what == 5 && i == hd->npresets) {
            result = -1;
        } else if (what == 5) {
            hd->pan = hd->presets[i].pan; hd->tilt = hd->presets[i].tilt; hd->zoom = hd->presets[i].zoom;
            hd->pan_dir = hd->tilt_dir = hd->zoom_dir = 0;
            snprintf(command, sizeof command, "preset %d", value);
        } else if (i == 32) {
            result = -1;
        } else {
            if (i == hd->npresets) hd->npresets++;
            hd->presets[i] = (preset_t){ value, hd->pan, hd->tilt, hd->zoom };
            snprintf(command, sizeof command, "preset entry %d", value);
        }
    }
    if (*command) head_log(h, hd, command);
    pthread_mutex_unlock(&page_lock);
    return result;
}

int EVAPI_PTZPan(evapi_t *h, unsigned id, int command) { return ptz(h, id, 0, command); }
int EVAPI_PTZTilt(evapi_t *h, unsigned id, int command) { return ptz(h, id, 1, command); }
int EVAPI_PTZZoom(evapi_t *h, unsigned id, int command) { return ptz(h, id, 2, command); }
int EVAPI_PTZSetPanSpeed(evapi_t *h, unsigned id, int speed) { return ptz(h, id, 3, speed); }
int EVAPI_PTZSetTiltSpeed(evapi_t *h, unsigned id, int speed) { return ptz(h, id, 4, speed); }
int EVAPI_PTZGotoPreset(evapi_t *h, unsigned id, unsigned preset) { return ptz(h, id, 5, (int)preset); }
int EVAPI_PTZCreatePresetById(evapi_t *h, unsigned id, int preset, const char *name) { return ptz(h, id, 6, preset); }
