/*
 * A plain stand-in for the USB data logger and its HID driver (hidapi.dll), not the real device.
 * It exports the hidapi calls that src/Device.cs makes and answers the commands of
 * shared/logger-protocol.md from an in-memory logger.
 *
 * Build: gcc -shared -fPIC -O2 -o libhidapi.so hidapi.c
 *
 * One logger is plugged in while HIDAPI_STUB_LOGGER names a readable logger file. The file is read at
 * hid_enumerate / hid_open_path when that path differs from the one loaded; with the same path the
 * logger keeps its memory, so writes last for the rest of the run. No variable or no such file:
 * nothing is plugged in.
 *
 * Logger file: one key=value a line, '#' starts a comment. Keys (all optional but model):
 *   model=TH-01            model text (TE-01 .. HV-02, TE-03, TH-1B, TH-1W)
 *   serial=TH01000001      up to 10 characters
 *   firmware=3             memory=16000 (size in samples)
 *   status=running         notset, set, running, stopped or delaying
 *   unit=C                 C or F
 *   alarms=both            none, temp, humid or both
 *   temp_max= temp_min= humid_max= humid_min=    alarm limits, e.g. 30.0
 *   delay=0                start delay, seconds
 *   duration_days= duration_hours=   interval=60 (seconds)
 *   description=Cold room  up to 19 characters
 *   continuous= stop_key= auto_start=   0 or 1
 *   clock=2026-12-14 10:00:00   device clock when the file is loaded (default: the local time)
 *   start= stop=           times as the clock; absent: none
 *   zone=Europe/Paris      time zone id;   zone_description= (TH-1B)
 *   password=              up to 4 characters, empty: none
 *   offset_temp= offset_humid= factory_temp= factory_humid=   tenths, one byte (-128..255, 255 erased)
 *   live_temp= live_humid= live_x= live_y= live_z=   current readings (vibration in g)
 *   vib_max= vib_min= (g)  vib_rate= vib_threshold= vib_full_scale= vib_alarm=0|1
 *   wraps=0 downloads=0    continuous-memory wraps and download count
 *   wifi_name= wifi_password=   Wi-Fi network (TH-1W); a 0x17 write appends them to the file
 *   temp= humid= x= y= z=  recorded samples, comma-separated; a repeated key appends. A value ending
 *                          in '*' carries a mark. 1631.9 is the end mark (write it where wrapped
 *                          memory has it).
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

struct hid_device_info {
    char *path;
    unsigned short vendor_id;
    unsigned short product_id;
    uint16_t *serial_number;
    unsigned short release_number;
    uint16_t *manufacturer_string;
    uint16_t *product_string;
    unsigned short usage_page;
    unsigned short usage;
    int interface_number;
    struct hid_device_info *next;
};

#define END_MARK 16319
#define NCH 5

/* mem follows the TE-03 address map: 0x00 the 0x02 reply's [1..56], 0x38 the 0x03 reply's [1..32],
   0x58 password, 0x5C status, 0x5D offsets, 0x80 time zone id. */
enum { M_CLOCK = 13, M_DAYS = 29, M_DESC = 35, M_FLAGS = 55, M_START = 0x38, M_STOP = 0x3E,
       M_SERIAL = 0x4D, M_FIRMWARE = 0x57, M_PASS = 0x58, M_STATUS = 0x5C, M_OFFSET = 0x5D, M_ZONE = 0x80 };

static char loaded[4096];
static char model[8];
static unsigned char mem[256];
static int memsize, wraps, downloads;
static int live[NCH], factory[2], vib_max, vib_min, vib_rate, vib_threshold, vib_scale, vib_alarm;
static char zone_desc[21], wifi_name[33], wifi_pass[31];
static int *samples[NCH], count[NCH], cap[NCH], readpos[2];
static time_t clock_base, clock_loaded;
static unsigned char reply[64];
static int queued;
static int handle_dummy;
static struct hid_device_info info;
static uint16_t w_serial[16], w_product[16];

/* A decimal number with '.' whatever the C locale; *end is set past it. */
static double number(const char *s, const char **end)
{
    double v = 0, f = 1;
    int neg = 0;
    *end = s;
    while (isspace((unsigned char)*s)) s++;
    if (*s == '-' || *s == '+') neg = *s++ == '-';
    for (; isdigit((unsigned char)*s); s++) v = v * 10 + (*s - '0'), *end = s + 1;
    if (*s == '.')
        for (s++; isdigit((unsigned char)*s); s++) v += (*s - '0') * (f /= 10), *end = s + 1;
    return neg ? -v : v;
}

static int scaled(double v, int by) { return (int)(v * by + (v < 0 ? -0.5 : 0.5)); }
static int tenths(double v) { return scaled(v, 10); }
static int thousandths(double v) { return scaled(v, 1000); }
static void put16(unsigned char *p, int v) { p[0] = (v >> 8) & 0xFF; p[1] = v & 0xFF; }

/* n bytes of text: src up to its 0, then zeros */
static void text(void *dst, const void *src, int n)
{
    const char *s = src;
    char *d = dst;
    int i, end = 0;
    for (i = 0; i < n; i++) d[i] = end || !s[i] ? (end = 1, 0) : s[i];
}

static time_t fields_to_time(const unsigned char *t)
{
    struct tm tm = {0};
    tm.tm_sec = t[0]; tm.tm_min = t[1]; tm.tm_hour = t[2];
    tm.tm_mday = t[3]; tm.tm_mon = t[4] - 1; tm.tm_year = t[5] + 100;
    return timegm(&tm);
}

static void time_to_fields(time_t s, unsigned char *t)
{
    struct tm tm;
    gmtime_r(&s, &tm);
    t[0] = tm.tm_sec; t[1] = tm.tm_min; t[2] = tm.tm_hour;
    t[3] = tm.tm_mday; t[4] = tm.tm_mon + 1; t[5] = tm.tm_year - 100;
}

static time_t device_clock(void) { return clock_base + (time(NULL) - clock_loaded); }

static void parse_time(const char *v, unsigned char *t)
{
    int Y, M, D, h, m, s;
    memset(t, 0, 6);
    if (sscanf(v, "%d-%d-%d %d:%d:%d", &Y, &M, &D, &h, &m, &s) == 6) {
        t[0] = s; t[1] = m; t[2] = h; t[3] = D; t[4] = M; t[5] = Y - 2000;
    }
}

static void add_samples(int ch, char *v)
{
    char *tok, *save;
    for (tok = strtok_r(v, ",", &save); tok; tok = strtok_r(NULL, ",", &save)) {
        const char *e;
        double d = number(tok, &e);
        int raw = tenths(d) == END_MARK || ch < 2 ? tenths(d) : thousandths(d);
        if (e == tok) continue;
        if (count[ch] == cap[ch]) {
            cap[ch] = cap[ch] ? cap[ch] * 2 : 256;
            samples[ch] = realloc(samples[ch], cap[ch] * sizeof(int));
        }
        samples[ch][count[ch]++] = (raw & 0x7FFF) << 1 | (strchr(e, '*') != NULL);
    }
}

static void set_key(char *k, char *v)
{
    static const char *chans[NCH] = { "temp", "humid", "x", "y", "z" };
    static const char *stats[5] = { "notset", "set", "running", "stopped", "delaying" };
    static const char *alarms[4] = { "none", "temp", "humid", "both" };
    const char *e;
    double d = number(v, &e);
    int i;
    for (i = 0; i < NCH; i++)
        if (!strcmp(k, chans[i])) { add_samples(i, v); return; }
    if (!strcmp(k, "model")) snprintf(model, sizeof model, "%s", v);
    else if (!strcmp(k, "serial")) text(mem + M_SERIAL, v, 10);
    else if (!strcmp(k, "firmware")) mem[M_FIRMWARE] = atoi(v);
    else if (!strcmp(k, "memory")) memsize = atoi(v);
    else if (!strcmp(k, "status")) { for (i = 0; i < 5; i++) if (!strcmp(v, stats[i])) mem[M_STATUS] = i; }
    else if (!strcmp(k, "unit")) mem[0] = v[0] == 'F';
    else if (!strcmp(k, "alarms")) { for (i = 0; i < 4; i++) if (!strcmp(v, alarms[i])) mem[1] = i; }
    else if (!strcmp(k, "temp_max")) put16(mem + 2, tenths(d));
    else if (!strcmp(k, "temp_min")) put16(mem + 4, tenths(d));
    else if (!strcmp(k, "humid_max")) put16(mem + 6, tenths(d));
    else if (!strcmp(k, "humid_min")) put16(mem + 8, tenths(d));
    else if (!strcmp(k, "delay")) { i = atoi(v); mem[10] = i >> 16; mem[11] = i >> 8; mem[12] = i; }
    else if (!strcmp(k, "duration_days")) put16(mem + M_DAYS, atoi(v));
    else if (!strcmp(k, "duration_hours")) mem[M_DAYS + 2] = atoi(v);
    else if (!strcmp(k, "interval")) { i = atoi(v); mem[32] = i / 3600; mem[33] = i / 60 % 60; mem[34] = i % 60; }
    else if (!strcmp(k, "description")) text(mem + M_DESC, v, 19);
    else if (!strcmp(k, "continuous")) mem[M_FLAGS] |= atoi(v) ? 4 : 0;
    else if (!strcmp(k, "stop_key")) mem[M_FLAGS] |= atoi(v) ? 2 : 0;
    else if (!strcmp(k, "auto_start")) mem[M_FLAGS] |= atoi(v) ? 1 : 0;
    else if (!strcmp(k, "clock")) { unsigned char t[6]; parse_time(v, t); clock_base = fields_to_time(t); }
    else if (!strcmp(k, "start")) parse_time(v, mem + M_START);
    else if (!strcmp(k, "stop")) parse_time(v, mem + M_STOP);
    else if (!strcmp(k, "zone")) text(mem + M_ZONE, v, 62);
    else if (!strcmp(k, "zone_description")) snprintf(zone_desc, sizeof zone_desc, "%s", v);
    else if (!strcmp(k, "password")) text(mem + M_PASS, v, 4);
    else if (!strcmp(k, "offset_temp")) mem[M_OFFSET] = atoi(v);
    else if (!strcmp(k, "offset_humid")) mem[M_OFFSET + 1] = atoi(v);
    else if (!strcmp(k, "factory_temp")) factory[0] = atoi(v) & 0xFF;
    else if (!strcmp(k, "factory_humid")) factory[1] = atoi(v) & 0xFF;
    else if (!strcmp(k, "live_temp")) live[0] = tenths(d);
    else if (!strcmp(k, "live_humid")) live[1] = tenths(d);
    else if (!strcmp(k, "live_x")) live[2] = thousandths(d);
    else if (!strcmp(k, "live_y")) live[3] = thousandths(d);
    else if (!strcmp(k, "live_z")) live[4] = thousandths(d);
    else if (!strcmp(k, "vib_max")) vib_max = thousandths(d);
    else if (!strcmp(k, "vib_min")) vib_min = thousandths(d);
    else if (!strcmp(k, "vib_rate")) vib_rate = atoi(v);
    else if (!strcmp(k, "vib_threshold")) vib_threshold = atoi(v);
    else if (!strcmp(k, "vib_full_scale")) vib_scale = atoi(v);
    else if (!strcmp(k, "vib_alarm")) vib_alarm = atoi(v);
    else if (!strcmp(k, "wraps")) wraps = atoi(v);
    else if (!strcmp(k, "downloads")) downloads = atoi(v);
    else if (!strcmp(k, "wifi_name")) snprintf(wifi_name, sizeof wifi_name, "%s", v);
    else if (!strcmp(k, "wifi_password")) snprintf(wifi_pass, sizeof wifi_pass, "%s", v);
}

static int load(const char *path)
{
    FILE *f = fopen(path, "r");
    char *line = NULL, *eq, *k, *v, *e;
    size_t n = 0;
    int i;
    if (!f) return 0;
    memset(mem, 0, sizeof mem);
    model[0] = zone_desc[0] = wifi_name[0] = wifi_pass[0] = 0;
    memsize = wraps = downloads = vib_max = vib_min = vib_rate = vib_threshold = vib_scale = vib_alarm = 0;
    memset(live, 0, sizeof live);
    memset(factory, 0, sizeof factory);
    for (i = 0; i < NCH; i++) count[i] = 0;
    readpos[0] = readpos[1] = 0;
    clock_base = 0;
    while (getline(&line, &n, f) > 0) {
        if ((e = strchr(line, '#'))) *e = 0;
        if (!(eq = strchr(line, '='))) continue;
        *eq = 0;
        for (k = line; isspace((unsigned char)*k); k++) ;
        for (e = eq; e > k && isspace((unsigned char)e[-1]); ) *--e = 0;
        for (v = eq + 1; isspace((unsigned char)*v); v++) ;
        for (e = v + strlen(v); e > v && isspace((unsigned char)e[-1]); ) *--e = 0;
        set_key(k, v);
    }
    free(line);
    fclose(f);
    if (!clock_base) {
        time_t now = time(NULL);
        struct tm tm;
        localtime_r(&now, &tm);
        clock_base = timegm(&tm);
    }
    clock_loaded = time(NULL);
    return 1;
}

/* The logger named by HIDAPI_STUB_LOGGER, loaded when the name changes; 0 when none is plugged in. */
static int plugged(void)
{
    const char *path = getenv("HIDAPI_STUB_LOGGER");
    if (!path || !*path) return 0;
    if (strcmp(path, loaded)) {
        loaded[0] = 0;
        if (!load(path)) return 0;
        snprintf(loaded, sizeof loaded, "%s", path);
    }
    return 1;
}

static void wide(uint16_t *w, const char *s, int n)
{
    int i;
    for (i = 0; i < n - 1 && s[i]; i++) w[i] = (unsigned char)s[i];
    w[i] = 0;
}

static void ok(void) { memcpy(reply + 1, "OK", 2); }

static int sample(int ch, int i) { return i < count[ch] ? samples[ch][i] : END_MARK << 1; }

/* A setting write: the clock restarts from the written time and a new recording begins. */
static void setting_written(void)
{
    int delay = mem[10] << 16 | mem[11] << 8 | mem[12], i;
    clock_base = fields_to_time(mem + M_CLOCK);
    clock_loaded = time(NULL);
    memset(mem + M_START, 0, 12);
    if (!(mem[M_FLAGS] & 1)) mem[M_STATUS] = 1;
    else {
        mem[M_STATUS] = delay ? 4 : 2;
        time_to_fields(clock_base + delay, mem + M_START);
    }
    for (i = 0; i < NCH; i++) count[i] = 0;
    wraps = 0;
}

static void answer(const unsigned char *q)
{
    int cmd = q[1], te03 = !strcmp(model, "TE-03"), th1b = !strcmp(model, "TH-1B");
    int arg = q[2] << 8 | q[3], len = q[4], i;    /* block index or TE-03 address */
    unsigned char *r = reply + 1;
    FILE *f;
    memset(reply, 0, sizeof reply);
    reply[0] = q[0];
    time_to_fields(device_clock(), mem + M_CLOCK);
    if (te03 ? memchr("\x01\x02\x03\x07\x0D\x0E\x0F\x10\x13\x14", cmd, 10) != NULL : cmd == 0xBC || cmd == 0xAA) {
        memcpy(r, "ERROR", 5);
        return;
    }
    if (th1b && cmd == 0x02) {
        static const unsigned char alarm_codes[4] = { 0, 0x08, 0x02, 0x0A };
        r[0] = mem[0]; r[1] = alarm_codes[mem[1] & 3]; r[2] = mem[M_FLAGS]; put16(r + 3, wraps);
        memcpy(r + 5, mem + 2, 11);              /* limits and delay */
        memcpy(r + 16, mem + M_DAYS, 6);         /* duration and interval */
        memcpy(r + 22, mem + M_START, 12);       /* start and stop */
        memcpy(r + 34, mem + M_CLOCK, 6);
    } else if (th1b && (cmd == 0x04 || cmd == 0x05) && q[2] == 1) {
        int ch = cmd - 4;
        for (i = 0; i < 31; i++) {
            int s = sample(ch, readpos[ch]++);
            put16(r + 2 * i, (s >> 1 & 0x4000) ? (s >> 1) - 0x8000 : s >> 1);
        }
    } else if (th1b && cmd == 0x05) {
        readpos[1] = 0;
    } else if (th1b && cmd == 0x06 && q[2] == 1) {
        memcpy(r, mem + M_SERIAL, 10); r[10] = mem[M_FIRMWARE];
    } else if (th1b && cmd == 0x0F) {
        if (q[2] == 1) memcpy(r, mem + M_PASS, 4);
        else { text(mem + M_PASS, q + 3, 4); ok(); }
    } else if (th1b && cmd == 0x11) {
        if (q[2] == 1) { memcpy(r, zone_desc, 20); text(r + 20, mem + M_ZONE, 42); }
        else {
            snprintf(zone_desc, sizeof zone_desc, "%.20s", (const char *)q + 3);
            text(mem + M_ZONE, q + 23, 41);
            ok();
        }
    } else switch (cmd) {
    case 0x09: memcpy(r, model, 5); put16(r + 5, memsize); break;
    case 0x02: memcpy(r, mem, 56); break;
    case 0x03: memcpy(r, mem + M_START, 32); break;
    case 0x07: r[0] = mem[M_STATUS]; break;
    case 0x04: if (th1b) readpos[0] = 0; put16(r + 4, wraps); put16(r + 6, downloads); break;
    case 0x05: case 0x0C: case 0x23: case 0x24: case 0x25: {
        int ch = cmd == 0x05 ? 0 : cmd == 0x0C ? 1 : cmd - 0x21;
        for (i = 0; i < 30; i++) put16(r + 2 * i, sample(ch, arg * 30 + i));
        break;
    }
    case 0x0B: put16(r + 1, live[0]); put16(r + 3, live[1]); break;
    case 0x22: put16(r + 1, live[2]); put16(r + 3, live[3]); put16(r + 5, live[4]); break;
    case 0x11: put16(r, live[0]); put16(r + 2, live[1]); break;
    case 0x21:
        put16(r, vib_max); put16(r + 2, vib_min); put16(r + 4, vib_rate); put16(r + 6, vib_threshold);
        r[8] = vib_scale; r[9] = vib_alarm;
        break;
    case 0x10: memcpy(r, mem + M_PASS, 4); break;
    case 0x0F: text(mem + M_PASS, q + 2, 4); ok(); break;
    case 0x14: memcpy(r, mem + M_ZONE, 62); break;
    case 0x13: text(mem + M_ZONE, q + 2, 62); ok(); break;
    case 0x0A: mem[M_STATUS] = 3; time_to_fields(device_clock(), mem + M_STOP); ok(); break;
    case 0x08: mem[M_STATUS] = 0; ok(); break;
    case 0x0D: mem[M_OFFSET] = q[2]; mem[M_OFFSET + 1] = q[3]; ok(); break;
    case 0x0E: r[0] = mem[M_OFFSET]; r[1] = mem[M_OFFSET + 1]; break;
    case 0x15: factory[0] = q[2]; factory[1] = q[3]; ok(); break;
    case 0x16: r[0] = factory[0]; r[1] = factory[1]; break;
    case 0x01: memcpy(mem, q + 2, 56); setting_written(); ok(); break;
    case 0x06:
        if (q[2] != 0) { memcpy(r, "ERROR", 5); break; }
        memcpy(mem + M_SERIAL, q + 3, 10); ok();
        break;
    case 0x17:
        if (strcmp(model, "TH-1W")) { memcpy(r, "ERROR", 5); break; }
        snprintf(wifi_name, sizeof wifi_name, "%.32s", (const char *)q + 2);
        snprintf(wifi_pass, sizeof wifi_pass, "%.30s", (const char *)q + 34);
        if ((f = fopen(loaded, "a"))) {  /* the file shows the network the logger now holds */
            fprintf(f, "wifi_name=%s\nwifi_password=%s\n", wifi_name, wifi_pass);
            fclose(f);
        }
        ok();
        break;
    case 0xBC:
        if (len > 63) len = 63;
        if (arg + len <= (int)sizeof mem) memcpy(r, mem + arg, len);
        break;
    case 0xAA:
        if (len > 59) len = 59;
        if (arg + len <= (int)sizeof mem) memcpy(mem + arg, q + 5, len);
        if (arg == 0) setting_written();
        ok();
        break;
    default: memcpy(r, "ERROR", 5);
    }
}

int hid_init(void) { return 0; }
int hid_exit(void) { return 0; }

struct hid_device_info *hid_enumerate(unsigned short vendor_id, unsigned short product_id)
{
    char serial[11] = {0};
    (void)vendor_id; (void)product_id;
    if (!plugged()) return NULL;
    memcpy(serial, mem + M_SERIAL, 10);
    wide(w_serial, serial, 16);
    wide(w_product, model, 16);
    info.path = (char *)"stub-logger";
    info.vendor_id = 0x0483;
    info.product_id = 0x5750;
    info.serial_number = w_serial;
    info.product_string = w_product;
    info.next = NULL;
    return &info;
}

void hid_free_enumeration(struct hid_device_info *devs) { (void)devs; }

void *hid_open_path(const char *path)
{
    (void)path;
    queued = 0;
    return plugged() ? &handle_dummy : NULL;
}

int hid_write(void *dev, const unsigned char *data, size_t length)
{
    unsigned char q[64] = {0};
    if (!dev) return -1;
    memcpy(q, data, length < 64 ? length : 64);
    answer(q);
    queued = 1;
    return (int)length;
}

int hid_read_timeout(void *dev, unsigned char *data, size_t length, int milliseconds)
{
    (void)milliseconds;
    if (!dev) return -1;
    if (!queued) return 0;
    queued = 0;
    memcpy(data, reply, length < 64 ? length : 64);
    return length < 64 ? (int)length : 64;
}

int hid_read(void *dev, unsigned char *data, size_t length) { return hid_read_timeout(dev, data, length, -1); }

void hid_close(void *dev) { (void)dev; queued = 0; }
