/*
 * Stand-in for the USBXpress library SiUSBXp.dll, built as libSiUSBXp.so (Mono loads it for
 * "SiUSBXp.dll" when it lies next to the program). It implements only the SI_ functions that
 * USBCommunicate calls, with the USBXpress signatures (status int, SI_SUCCESS 0, opaque handles).
 *
 * Behind the library sits a simulated servo drive: every opened device talks to the same
 * simulated drive of this process. Each SI_Write is one request
 * frame [N][axis][cmd][N bytes][checksum]; a frame whose length byte is not (bytes written - 4),
 * whose bytes do not add to 0 mod 256, or whose command or N is unknown gets no reply (the read
 * times out). Otherwise the reply [M][0][cmd][M-1 bytes][error][checksum] is queued for SI_Read.
 * The drive keeps what is written (parameters, address map, outputs, axis address, trial-run
 * settings), reports 720 hours left on the registration read 0x61, simulates
 * a jog (speed ramp, position), waveform capture and an
 * FFT spectrum with a resonance, and always refuses registration (error bit 7). Firmware frames
 * 0x20 take flash time: the first frame of an image (after an open or for the other chip) erases
 * for 1.5 s, each further frame programs for 3 ms; SI_Write returns when the drive is done.
 *
 * Environment, read at SI_Open (a value that changed since the last open is applied then):
 *   SIUSBXP_DEVICES  device count reported by SI_GetNumDevices (default 1, at most 8; read each call)
 *   SIUSBXP_ALARM    current alarm "major.minor", e.g. "13.1" (also entered in the alarm history)
 *   SIUSBXP_MODEL    servo type put into characters 8-9 of the drive name: "0P" (default), "M2", "AP"
 *   SIUSBXP_BOOT     "1": answer the version read 0x10 as a boot loader (reply M = 3, version 1.07)
 *
 * Waveform signal addresses: 1 speed command (rpm), 2 actual speed (rpm), 3 Q-axis current
 * command, 4 actual Q-axis current; any other address returns its value in the address map
 * (0x47) or, if never written, a 1 Hz triangle of amplitude 1000.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef uint32_t DWORD;
typedef void *HANDLE;

#define SI_SUCCESS           0x00
#define SI_INVALID_HANDLE    0x01
#define SI_INVALID_PARAMETER 0x06
#define SI_DEVICE_IO_FAILED  0x08
#define SI_READ_TIMED_OUT    0x0D
#define SI_DEVICE_NOT_FOUND  0xFF

#define MAX_DEV   8
#define QUEUE     1024
#define K_PULSE   (10000.0 / 60.0)   /* pulses per (rpm * s): 10000 pulses per revolution */
#define RES_HZ    1200               /* mechanical resonance of the simulated machine */
#define ABS(x)    ((x) < 0 ? -(x) : (x))

typedef struct { int32_t val, def, min, max; int16_t prop; uint8_t used; } Param;
typedef struct { int open; int qlen; uint8_t q[QUEUE]; } Dev;
typedef struct { int n; int32_t key[128], val[128]; } Map;

static pthread_mutex_t mtx = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cond = PTHREAD_COND_INITIALIZER;
static Dev dev[MAX_DEV];
static DWORD read_timeout = 1000;
static Param par[256][256];
static Map amap;

static struct {
    int ready, boot;
    char env_alarm[16], env_model[16];
    uint8_t alarm[2], hist[14][2];
    int32_t axis;
    uint16_t make; int16_t date, number; char dname[20];
    int16_t myear, mnumber; uint8_t mmonth; char mname[20];
    int force_en; int16_t force_mask;
    int enc_cleared, upg_flag;
    double t902;
    /* trial run: parameters, servo, motion segment from t0 (p0, v0) towards vt at acc rpm/s */
    int32_t trp[16]; int servo, moving, paused, ranging; double t0, p0, v0, vt, acc, saved_vt, stop_at; int stop_dir;
    /* waveform: up to 4 slots (address, part 0 = 16 bit, 1 = low half, 2 = high half) */
    int wrun, wslots; double wnext, wperiod; int32_t saddr[4]; int spart[4], sact[4];
} S;

/* request reader and reply payload of the frame being handled (under mtx) */
static const uint8_t *rq;
static int rp, pos, reply_m;
static uint8_t cmd, pl[256];
static double now, busy;   /* busy: seconds the drive takes for the frame being handled */

static int g8(void) { return rq[rp++]; }
static int16_t g16(void) { int v = g8(); return (int16_t)(v | g8() << 8); }
static int32_t g32(void) { uint32_t v = (uint16_t)g16(); return (int32_t)(v | (uint32_t)(uint16_t)g16() << 16); }
static void p8(int x) { pl[pos++] = (uint8_t)x; }
static void p16(int x) { p8(x); p8(x >> 8); }
static void p32(int32_t x) { p16(x); p16(x >> 16); }
static void pstr(const char *s, int n) { memcpy(pl + pos, s, n); pos += n; }
static int rnd(double x) { return (int)(x + (x >= 0 ? 0.5 : -0.5)); }
static double tri(double x) { double f = x - (double)(long)x; if (f < 0) f += 1; return 4 * ABS(f - 0.5) - 1; }

static double clock_s(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec * 1e-9;
}

/* ---- parameters and maps ---- */
static Param *prm(int c, int n)
{
    Param *p = &par[c & 255][n & 255];
    if (!p->used) { p->used = 1; p->max = 0xFFFFFF; }
    return p;
}

static void prm_def(int c, int n, int32_t min, int32_t max, int32_t def)
{
    Param *p = prm(c, n);
    p->min = min; p->max = max; p->def = p->val = def;
}

static void prm_set(int c, int n, int32_t v)
{
    prm(c, n)->val = v;
    if (c == 9 && n == 2 && v == 1) S.t902 = now;   /* resonance test: the drive ends it after 2 s */
}

static int32_t *map_at(Map *m, int32_t key)
{
    for (int i = 0; i < m->n; i++) if (m->key[i] == key) return &m->val[i];
    return NULL;
}

static void map_set(Map *m, int32_t key, int32_t val)
{
    int32_t *v = map_at(m, key);
    if (!v && m->n < 128) { m->key[m->n] = key; v = &m->val[m->n++]; }
    if (v) *v = val;
}

static int32_t typed(int type, int32_t v)   /* PrType 0 i16, 1 u16, 2 i32, 3 u32 */
{
    return type == 0 ? (int16_t)v : type == 1 ? (uint16_t)v : v;
}

/* ---- simulation ---- */
static void raise_alarm(int major, int minor)
{
    S.alarm[0] = major; S.alarm[1] = minor;
    if (!major) return;
    memmove(S.hist[1], S.hist[0], sizeof S.hist - 2);
    S.hist[0][0] = major; S.hist[0][1] = minor;
}

/* speed (rpm), position (pulses) and acceleration (rpm/s) of the motor at time t */
static void motion(double t, double *v, double *p, double *a)
{
    double dt = t < S.t0 ? 0 : t - S.t0, dv = S.vt - S.v0, ramp = S.acc > 0 ? ABS(dv) / S.acc : 0;
    double acc = dv > 0 ? S.acc : -S.acc;
    if (dt < ramp) { *v = S.v0 + acc * dt; *p = S.p0 + K_PULSE * (S.v0 * dt + acc * dt * dt / 2); *a = acc; }
    else { *v = S.vt; *p = S.p0 + K_PULSE * ((S.v0 + S.vt) / 2 * ramp + S.vt * (dt - ramp)); *a = 0; }
}

static double actual_speed(double t)
{
    double v, p, a;
    motion(t, &v, &p, &a);
    return v == 0 ? 0 : v + 2 * tri(RES_HZ * t);   /* small ripple at the resonance while turning */
}

static double current_cmd(double t)
{
    double v, p, a;
    motion(t, &v, &p, &a);
    return a / 50 + v / 10;
}

/* starts a new motion segment now: target speed vt, optional stop position (dir 0 = none) */
static void drive_to(double vt, double stop_at, int dir)
{
    double v, p, a;
    motion(now, &v, &p, &a);
    S.t0 = now; S.v0 = v; S.p0 = p; S.vt = vt;
    S.acc = S.trp[7] > 0 ? 1e6 / S.trp[7] : 0;   /* trial parameter 7: ms per 1000 rpm */
    S.stop_at = stop_at; S.stop_dir = dir;
}

static void halt(double at)
{
    S.t0 = now; S.p0 = at; S.v0 = S.vt = 0; S.moving = S.paused = 0; S.stop_dir = 0;
}

/* applies what happened since the last request: limits, step ends, the resonance-test flag */
static void sim_update(void)
{
    double v, p, a;
    if (par[9][2].val == 1 && now - S.t902 >= 2) par[9][2].val = 0;
    if (!S.moving) return;
    motion(now, &v, &p, &a);
    if (S.stop_dir && (p - S.stop_at) * S.stop_dir >= 0) halt(S.stop_at);
    else if (S.ranging) { if (p > S.trp[15]) S.trp[15] = rnd(p); if (p < S.trp[14]) S.trp[14] = rnd(p); }   /* range jog: min/max follow */
    else if (S.trp[15] > S.trp[14] && (p > S.trp[15] || p < S.trp[14])) halt(p > S.trp[15] ? S.trp[15] : S.trp[14]);
}

static int32_t position(void)
{
    double v, p, a;
    motion(now, &v, &p, &a);
    return (int32_t)rnd(p);
}

static int32_t signal(int32_t addr, double t)
{
    int32_t *m;
    double v, p, a;
    motion(t, &v, &p, &a);
    switch (addr) {
    case 1: return rnd(v);
    case 2: return rnd(actual_speed(t));
    case 3: return rnd(current_cmd(t));
    case 4: return rnd(current_cmd(t) * 0.98 + (v == 0 ? 0 : tri(RES_HZ * t)));
    }
    m = map_at(&amap, addr);
    return m ? *m : rnd(1000 * tri(t));
}

static int spectrum(int bin)   /* 1024 bins over 0..4000 Hz: floor + resonance, notch filters damp it */
{
    double f = bin * 4000.0 / 1024, x = (f - RES_HZ) / 40, amp = 20000.0 * prm(6, 7)->val / 270;
    for (int n = 1; n <= 4; n++)
        if (prm(2, 3 * n)->val <= RES_HZ && prm(2, 3 * n - 1)->val >= RES_HZ) amp /= 20;
    return rnd(200 + 3000 / (1 + f / 100) + amp / (1 + x * x));
}

static int phys_out(void) { return S.force_en ? (uint16_t)S.force_mask : 0; }
static int ctrl_mode(void) { return prm(0, 1)->val; }
static int status_bits(void) { double v = actual_speed(now); return v > 0.5 ? 0x04 : v < -0.5 ? 0x08 : 0; }
static int32_t logic_out(void) { return S.alarm[0] != 0; }   /* bit 0 ALM */

/* ---- command handlers (each returns the error byte) ---- */
static int h_version(void)
{
    if (S.boot) { reply_m = 3; p16(107); return 0; }
    p8(1); p8(67); p8(1); p8(2); p8(27); p8(0);
    return 0;
}
static int h_axis_get(void) { p32(S.axis); return 0; }
static int h_axis_set(void) { S.axis = g32(); return 0; }
static int h_drive(void) { p16(S.make); p16(S.date); p16(S.number); pstr(S.dname, 20); return 0; }
static int h_motor(void) { p16(S.myear); p8(S.mmonth); p16(S.mnumber); pstr(S.mname, 20); return 0; }
static int h_register(void) { return 0x80; }   /* licence check: never accepted */
/* registration info 0x61: an unregistered drive with 720 hours left and no company code */
static int h_reg_info(void) { p16(720); pstr("\0\0\0\0\0\0\0", 8); return 0; }

static int h_status(void) { p8(ctrl_mode()); p8(status_bits()); return 0; }
static int h_pulses(void) { p32(position()); return 0; }
static int h_speed(void) { p16(rnd(actual_speed(now))); return 0; }
static int h_torque(void) { p16(rnd(current_cmd(now))); return 0; }
static int h_outputs(void) { p32(logic_out()); p16(phys_out()); p16(0); return 0; }
static int h_force(void) { S.force_en = g8(); S.force_mask = g16(); return 0; }
static int h_analog(void) { p16(500); p16(500); return 0; }
static int h_pulse_sum(void) { p32(position()); p32(0); return 0; }

static int h_state_io(void)
{
    p8(ctrl_mode()); p8(status_bits()); p32(0); p32(logic_out());
    p8(S.alarm[0]); p8(S.alarm[1]); p16(0);
    return 0;
}

static int h_tr_param(void) { int n = g8(); int32_t v = g32(); if (n < 16) S.trp[n] = v; return 0; }
static int h_tr_open(void) { if (g8() == 1) S.trp[14] = S.trp[15] = position(); return 0; }   /* 0x33 open: new range */
static int h_tr_state(void) { p8(S.moving); p32(S.trp[14]); p32(position()); p32(S.trp[15]); return 0; }

static int h_tr_cmd(void)
{
    int c = g8(), sign = (c & 1) ? -1 : 1;
    double p = position();
    if (c == 1) { S.servo = 1; return 0; }
    if (c == 0 || c == 15) {   /* CloseServo, Stop: ramp down, the run is over */
        if (c == 0) S.servo = 0;
        drive_to(0, 0, 0);
        S.moving = S.paused = 0;
        return 0;
    }
    if (!S.servo) return 0;   /* motion needs the servo enabled */
    if (c == 12) { if (S.moving && !S.paused) { S.saved_vt = S.vt; S.paused = 1; drive_to(0, S.stop_at, S.stop_dir); } return 0; }
    if (c == 14) { if (S.paused) { S.paused = 0; drive_to(S.saved_vt, S.stop_at, S.stop_dir); } return 0; }
    S.ranging = c == 2 || c == 3;   /* range-page jog at trial parameter 0, the others at 4 */
    if (c >= 2 && c <= 7) drive_to(sign * S.trp[S.ranging ? 0 : 4], 0, 0);
    else if (c >= 8 && c <= 11) drive_to(sign * S.trp[5], p + sign * S.trp[2], sign);
    else if (c == 13) drive_to(p > 0 ? -S.trp[6] : S.trp[6], 0, p > 0 ? -1 : 1);
    else return 0;
    S.moving = 1;
    return 0;
}

static int h_gain(void) { int c = g8(); p32(prm(c, g8())->val); return 0; }
static int h_freq(void) { p32(RES_HZ); return 0; }

static int h_fft(void)
{
    int type = g8(), start = g16(), end = g16();
    if (end > start + 25) end = start + 25;
    if (end > 1024) end = 1024;
    p8(type); p8(start >= 0 && end > start); p16(start); p16(end);
    for (int i = start; i < end; i++) p32(spectrum(i));
    return 0;
}

static int h_encoder(void)
{
    if (g8() == 1) { double v, p, a; motion(now, &v, &p, &a); S.p0 -= p; S.enc_cleared = 1; }
    p8(S.enc_cleared);
    return 0;
}

static int h_adjust(void) { p8(1); return 0; }
static int h_upgrade(void) { int flag = g8(); busy = flag != S.upg_flag ? 1.5 : 0.003; S.upg_flag = flag; return 0; }

static int h_prm_read(void) { int c = g8(); p32(prm(c, g8())->val); return 0; }
static int h_prm_write(void) { int c = g8(), n = g8(); prm_set(c, n, g32()); return 0; }
static int h_addr_write(void) { int t = g8(); int32_t a = g32(); map_set(&amap, a, typed(t, g32())); return 0; }

static int h_prm_props(void)   /* 0x77: eight times Cat, No, Value, Min, Max, Property */
{
    for (int i = 0; i < 8; i++) {
        int c = g8(), n = g8();
        Param *p = prm(c, n);
        p8(c); p8(n); p32(p->val); p32(p->min); p32(p->max); p16(p->prop);
    }
    return 0;
}

static int h_prm_wmulti(void)
{
    for (int i = 0; i < 8; i++) { int c = g8(), n = g8(); prm_set(c, n, g32()); p8(c); p8(n); }
    return 0;
}

static int h_prm_rmulti(void)   /* 0xA7 values, 0xB7 defaults */
{
    for (int i = 0; i < 16; i++) { int c = g8(), n = g8(); p8(c); p8(n); p32(cmd == 0xB7 ? prm(c, n)->def : prm(c, n)->val); }
    return 0;
}

static int h_defaults(void)
{
    int all = g8();
    if (S.servo) return 0x81;   /* refused while the servo is enabled */
    for (int c = 0; c < 256; c++)
        for (int n = 0; n < 256; n++)
            if (par[c][n].used && (all || c != 11)) par[c][n].val = par[c][n].def;
    return 0;
}

static int h_wave_ctl(void)
{
    int action = g8(), interval = g8(), j = 0;
    S.wrun = 0;
    memset(S.sact, 0, sizeof S.sact);
    for (int i = 0; i < 4 && j < 4; i++, j++) {   /* slot layout of the host: 32 bits take two slots */
        int32_t addr = g32();
        int bits = g8();
        S.saddr[j] = addr; S.sact[j] = bits > 0; S.spart[j] = bits == 32;
        if (bits == 32 && j + 1 < 4) { j++; S.saddr[j] = addr; S.sact[j] = 1; S.spart[j] = 2; }
    }
    S.wslots = 0;
    for (j = 0; j < 4; j++) S.wslots += S.sact[j];
    if (action == 1 && S.wslots) {
        S.wrun = 1; S.wnext = now;
        S.wperiod = (interval ? interval : 16) * 62.5e-6;   /* interval 0: 1 ms */
    }
    return 0;
}

static int h_wave_data(void)
{
    int n = 0, cap = S.wslots ? 100 / S.wslots : 0;
    if (S.wrun) {
        if (now - S.wnext > 0.5) S.wnext = now - 0.5;   /* the drive buffer keeps 0.5 s at most */
        if (now >= S.wnext) n = (int)((now - S.wnext) / S.wperiod) + 1;
        if (n > cap) n = cap;
    }
    for (int j = 0; j < 4; j++) p8(S.sact[j] ? 2 * n : 0);
    for (int j = 0; j < 4; j++) {
        if (!S.sact[j]) continue;
        for (int k = 0; k < n; k++) {
            int32_t v = signal(S.saddr[j], S.wnext + k * S.wperiod);
            if (S.spart[j] == 0) v = v > 32767 ? 32767 : v < -32768 ? -32768 : v;
            p16(S.spart[j] == 2 ? v >> 16 : v);
        }
    }
    S.wnext += n * S.wperiod;
    return 0;
}

static int h_alarm(void) { p8(S.alarm[0]); p8(S.alarm[1]); return 0; }
static int h_history(void) { pstr((const char *)S.hist, 28); return 0; }
static int h_history_clear(void) { memset(S.hist, 0, sizeof S.hist); return 0; }
static int h_alarm_clear(void) { S.alarm[0] = S.alarm[1] = 0; return 0; }

/* command, request N, reply M (payload + error byte), handler (NULL: plain acknowledgement) */
static const struct { uint8_t cmd, n, m; int (*h)(void); } table[] = {
    { 0x10, 0, 7, h_version },    { 0x20, 194, 1, h_upgrade },  { 0x40, 0, 5, h_axis_get },
    { 0x50, 0, 27, h_drive },     { 0x60, 0, 26, h_motor },
    { 0x41, 20, 1, h_register },  { 0x51, 4, 1, h_axis_set },   { 0x61, 0, 11, h_reg_info },
    { 0x02, 0, 3, h_status },     { 0x12, 0, 5, h_pulses },     { 0x22, 0, 5, h_pulses },
    { 0x32, 0, 9, NULL },         { 0x42, 0, 3, h_speed },      { 0x52, 0, 3, h_torque },
    { 0x62, 0, 9, NULL },         { 0x72, 0, 7, NULL },         { 0x82, 0, 9, h_outputs },
    { 0x92, 3, 1, h_force },      { 0xA2, 0, 15, h_state_io },  { 0xB2, 0, 5, h_analog },
    { 0xC2, 0, 11, NULL },        { 0xD2, 0, 11, NULL },        { 0xE2, 0, 9, h_pulse_sum },
    { 0x03, 5, 1, h_tr_param },   { 0x13, 0, 14, h_tr_state },  { 0x23, 1, 1, h_tr_cmd },
    { 0x33, 1, 1, h_tr_open },    { 0x04, 2, 5, h_gain },       { 0x14, 0, 5, h_freq },
    { 0x24, 5, 107, h_fft },      { 0x05, 1, 2, h_encoder },    { 0x06, 1, 2, h_adjust },
    { 0x07, 2, 5, h_prm_read },   { 0x17, 6, 1, h_prm_write },  { 0x27, 0, 1, NULL },
    { 0x47, 9, 1, h_addr_write }, { 0x57, 2, 5, h_prm_read },
    { 0x77, 16, 129, h_prm_props }, { 0x87, 48, 17, h_prm_wmulti },
    { 0x97, 1, 1, h_defaults },   { 0xA7, 32, 97, h_prm_rmulti }, { 0xB7, 32, 97, h_prm_rmulti },
    { 0x08, 22, 1, h_wave_ctl },  { 0x18, 0, 205, h_wave_data }, { 0x28, 25, 1, NULL },
    { 0x09, 0, 3, h_alarm },      { 0x29, 0, 29, h_history },   { 0x39, 0, 1, h_history_clear },
    { 0x49, 0, 1, h_alarm_clear },
};

static void init_rig(void)
{
    static const int32_t tbl[][5] = {   /* category, no, min, max, default */
        { 0, 1, 0, 3, 0 }, { 0, 4, 0, 10000, 250 }, { 6, 7, 10, 20000, 270 }, { 6, 8, 10, 10000, 210 },
        { 6, 9, 0, 20000, 480 }, { 8, 14, 0, 3, 0 }, { 8, 15, 0, 500, 0 }, { 9, 2, 0, 1, 0 },
        { 9, 7, 0, 20, 0 }, { 11, 0, 0, 100, 0 }, { 11, 22, 0, 999, 1 },
    };
    for (size_t i = 0; i < sizeof tbl / sizeof tbl[0]; i++) prm_def(tbl[i][0], tbl[i][1], tbl[i][2], tbl[i][3], tbl[i][4]);
    for (int n = 1; n <= 12; n++) {   /* notch filters: mode, high, low */
        if (n % 3 == 1) prm_def(2, n, 0, 1, 0);
        else prm_def(2, n, 50, 5000, 5000);
    }
    for (int n = 0; n < 256; n++) par[11][n].prop = 0x20;   /* group 11, the internal set: special-user bit 5 */
    S.make = 0x0001; S.date = 2401; S.number = 1;
    memcpy(S.dname, "WSDV2R820PAA", 12);
    S.myear = 24; S.mmonth = 1; S.mnumber = 1;
    memcpy(S.mname, "SIM-MOTOR-400W", 14);
    S.ready = 1;
}

static int changed(char *seen, const char *value)
{
    if (!value) value = "";
    if (!strncmp(seen, value, 15)) return 0;
    strncpy(seen, value, 15);
    return 1;
}

static void apply_env(void)
{
    const char *alarm = getenv("SIUSBXP_ALARM"), *model = getenv("SIUSBXP_MODEL"), *boot = getenv("SIUSBXP_BOOT");
    S.boot = boot && atoi(boot) == 1;
    if (changed(S.env_alarm, alarm) && *S.env_alarm) {
        char *end;
        int major = (int)strtol(S.env_alarm, &end, 10);
        raise_alarm(major, *end == '.' ? (int)strtol(end + 1, NULL, 10) : 0);
    }
    if (changed(S.env_model, model) && strlen(S.env_model) >= 2) memcpy(S.dname + 8, S.env_model, 2);
}

static void handle_frame(Dev *d, const uint8_t *f, int len)
{
    uint8_t sum = 0, *out;
    size_t i;
    for (int k = 0; k < len; k++) sum += f[k];
    if (len < 4 || f[0] != len - 4 || sum) return;
    for (i = 0; i < sizeof table / sizeof table[0] && table[i].cmd != f[2]; i++) {}
    if (i == sizeof table / sizeof table[0] || table[i].n != f[0]) return;
    now = clock_s();
    sim_update();
    cmd = f[2]; rq = f + 3; rp = pos = 0; reply_m = table[i].m;
    memset(pl, 0, sizeof pl);
    int err = table[i].h ? table[i].h() : 0;
    if (d->qlen + reply_m + 4 > QUEUE) return;
    out = d->q + d->qlen;
    out[0] = reply_m; out[1] = 0; out[2] = cmd;
    memcpy(out + 3, pl, reply_m - 1);
    out[reply_m + 2] = err;
    sum = 0;
    for (int k = 0; k < reply_m + 3; k++) sum += out[k];
    out[reply_m + 3] = (uint8_t)-sum;
    d->qlen += reply_m + 4;
}

static Dev *dev_of(HANDLE h)
{
    Dev *d = h;
    return d >= dev && d < dev + MAX_DEV && d->open ? d : NULL;
}

static int device_count(void)
{
    const char *s = getenv("SIUSBXP_DEVICES");
    int n = s ? atoi(s) : 1;
    return n < 0 ? 0 : n > MAX_DEV ? MAX_DEV : n;
}

/* ---- SiUSBXp API ---- */
int SI_GetNumDevices(DWORD *num)
{
    if (!num) return SI_INVALID_PARAMETER;
    *num = device_count();
    return SI_SUCCESS;
}

int SI_Open(DWORD num, HANDLE *handle)
{
    int status = SI_SUCCESS;
    if (!handle) return SI_INVALID_PARAMETER;
    pthread_mutex_lock(&mtx);
    if (num >= (DWORD)device_count()) status = SI_DEVICE_NOT_FOUND;
    else if (dev[num].open) status = SI_DEVICE_IO_FAILED;
    else {
        if (!S.ready) init_rig();
        now = clock_s();
        apply_env();
        S.upg_flag = -1;
        dev[num].open = 1; dev[num].qlen = 0;
        *handle = &dev[num];
    }
    pthread_mutex_unlock(&mtx);
    return status;
}

int SI_Close(HANDLE handle)
{
    int status = SI_SUCCESS;
    pthread_mutex_lock(&mtx);
    Dev *d = dev_of(handle);
    if (d) d->open = 0; else status = SI_INVALID_HANDLE;
    pthread_cond_broadcast(&cond);
    pthread_mutex_unlock(&mtx);
    return status;
}

int SI_SetTimeouts(DWORD readTimeout, DWORD writeTimeout)
{
    (void)writeTimeout;   /* writes never block here */
    pthread_mutex_lock(&mtx);
    read_timeout = readTimeout;
    pthread_mutex_unlock(&mtx);
    return SI_SUCCESS;
}

int SI_FlushBuffers(HANDLE handle, uint8_t flushTransmit, uint8_t flushReceive)
{
    int status = SI_SUCCESS;
    (void)flushTransmit;
    pthread_mutex_lock(&mtx);
    Dev *d = dev_of(handle);
    if (!d) status = SI_INVALID_HANDLE;
    else if (flushReceive) d->qlen = 0;
    pthread_mutex_unlock(&mtx);
    return status;
}

int SI_Write(HANDLE handle, void *buffer, DWORD count, DWORD *written, void *overlapped)
{
    int status = SI_SUCCESS;
    double wait = 0;
    (void)overlapped;
    if (!buffer || !written) return SI_INVALID_PARAMETER;
    pthread_mutex_lock(&mtx);
    Dev *d = dev_of(handle);
    if (!d) status = SI_INVALID_HANDLE;
    else {
        busy = 0;
        handle_frame(d, buffer, (int)count);
        wait = busy;
        *written = count;
        pthread_cond_broadcast(&cond);
    }
    pthread_mutex_unlock(&mtx);
    if (wait > 0) {
        struct timespec ts = { (time_t)wait, (long)((wait - (long)wait) * 1e9) };
        nanosleep(&ts, NULL);
    }
    return status;
}

int SI_Read(HANDLE handle, void *buffer, DWORD count, DWORD *got, void *overlapped)
{
    struct timespec until;
    int status = SI_SUCCESS, n;
    Dev *d;
    (void)overlapped;
    if (!buffer || !got) return SI_INVALID_PARAMETER;
    *got = 0;
    clock_gettime(CLOCK_REALTIME, &until);
    pthread_mutex_lock(&mtx);
    until.tv_sec += read_timeout / 1000;
    until.tv_nsec += (long)(read_timeout % 1000) * 1000000;
    if (until.tv_nsec >= 1000000000) { until.tv_sec++; until.tv_nsec -= 1000000000; }
    while ((d = dev_of(handle)) && (DWORD)d->qlen < count)
        if (pthread_cond_timedwait(&cond, &mtx, &until)) break;
    d = dev_of(handle);
    if (!d) status = SI_INVALID_HANDLE;
    else {
        n = (DWORD)d->qlen < count ? d->qlen : (int)count;
        memcpy(buffer, d->q, n);
        memmove(d->q, d->q + n, d->qlen - n);
        d->qlen -= n;
        *got = n;
        if ((DWORD)n < count) status = SI_READ_TIMED_OUT;
    }
    pthread_mutex_unlock(&mtx);
    return status;
}
