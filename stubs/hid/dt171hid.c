/*
 * Stand-in, for Mono on Linux, for the Windows hid.dll, setupapi.dll and kernel32.dll functions
 * that DT_171H.DeviceLibs.NativeMethods declares, with a plain DT-171 logger behind them.
 *
 * The logger is attached while the file named by the environment variable DT171_LOGGER exists.
 * That text file is the logger's state, one item a line:
 *   model 171C              (171C, 171F or 191A)
 *   name T+RH
 *   setup <56 hex digits>   (the 28-byte setup block of the last 0x03 command)
 *   reading 23.50 45.20     (what the sensor reads, degrees C and %RH; real-time goes through them in turn)
 *   sample 22.10 50.00      (the recorded samples that Download reads)
 * The logger answers the commands of shared/PROTOCOL.md from that state and writes it back.
 * As on Windows, a read on a handle opened without FILE_FLAG_OVERLAPPED waits for the next report;
 * an overlapped read with no report waiting stays pending until the logger answers or CancelIo.
 * Built by the project's build as libdt171hid.so (linked as libhid.so and libsetupapi.so);
 * kernel32.dll maps to __Internal under Mono, so start Mono with LD_PRELOAD=libdt171hid.so.
 */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define DEVICE_HANDLE ((void *)0x171)
#define INFO_SET ((void *)0x5e7)
#define INVALID_HANDLE ((void *)(intptr_t)-1)
#define DEVICE_PATH "\\\\?\\hid#vid_2047&pid_0301#dt171"
#define MAX_VALUES 20000
#define REPORT 64
#define STATUS_PENDING 0x103
#define STATUS_CANCELLED 0xC0000120
#define FILE_FLAG_OVERLAPPED 0x40000000

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { int cbSize; GUID guid; int flags; void *reserved; } SP_DEVICE_INTERFACE_DATA;
typedef struct { int size; uint16_t vendor, product, version; } HIDD_ATTRIBUTES;
typedef struct { int signaled; } EVENT;
typedef struct { uintptr_t internal, internal_high; uint32_t offset, offset_high; EVENT *event; } OVERLAPPED;

static const GUID hid_guid = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };
static __thread int last_error;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static unsigned char reply[REPORT];
static int has_reply, reading_index, overlapped_io;
static OVERLAPPED *pending; /* the overlapped read waiting for a report */
static unsigned char *pending_buf;
static int pending_len;

static struct {
    char model[8], name[17];
    unsigned char setup[28];
    int readings, samples;
    double reading[MAX_VALUES][2], sample[MAX_VALUES][2];
} st;

static const char *state_path(void) { return getenv("DT171_LOGGER"); }

static int attached(void)
{
    const char *p = state_path();
    FILE *f = p ? fopen(p, "r") : NULL;
    if (f) fclose(f);
    return f != NULL;
}

static int load(void)
{
    char line[256], hex[64];
    FILE *f = state_path() ? fopen(state_path(), "r") : NULL;
    if (!f) return 0;
    memset(&st, 0, sizeof st);
    while (fgets(line, sizeof line, f)) {
        double a, b;
        line[strcspn(line, "\r\n")] = 0;
        if (!strncmp(line, "model ", 6)) snprintf(st.model, sizeof st.model, "%s", line + 6);
        else if (!strncmp(line, "name ", 5)) snprintf(st.name, sizeof st.name, "%s", line + 5);
        else if (sscanf(line, "setup %56s", hex) == 1)
            for (int i = 0; i < 28; i++) sscanf(hex + 2 * i, "%2hhx", &st.setup[i]);
        else if (sscanf(line, "reading %lf %lf", &a, &b) == 2 && st.readings < MAX_VALUES) {
            st.reading[st.readings][0] = a; st.reading[st.readings++][1] = b;
        } else if (sscanf(line, "sample %lf %lf", &a, &b) == 2 && st.samples < MAX_VALUES) {
            st.sample[st.samples][0] = a; st.sample[st.samples++][1] = b;
        }
    }
    fclose(f);
    return 1;
}

static void save(void)
{
    FILE *f = fopen(state_path(), "w");
    if (!f) return;
    fprintf(f, "model %s\nname %s\nsetup ", st.model, st.name);
    for (int i = 0; i < 28; i++) fprintf(f, "%02X", st.setup[i]);
    fprintf(f, "\n");
    for (int i = 0; i < st.readings; i++) fprintf(f, "reading %.2f %.2f\n", st.reading[i][0], st.reading[i][1]);
    for (int i = 0; i < st.samples; i++) fprintf(f, "sample %.2f %.2f\n", st.sample[i][0], st.sample[i][1]);
    fclose(f);
}

static void put16(unsigned char *p, double value)
{
    int v = (int)(value * 100 + (value < 0 ? -0.5 : 0.5));
    p[0] = v & 0xFF;
    p[1] = (v >> 8) & 0xFF;
}

/* r: the 64-byte output report: [0]=0x3F, [1]=count, [2]=command, [3..]=payload */
static void answer(const unsigned char *r)
{
    unsigned char cmd = r[2];
    memset(reply, 0, REPORT);
    reply[0] = 0x3F;
    reply[1] = 3;
    reply[4] = cmd;
    switch (cmd) {
    case 0x30:
        reply[1] = 8;
        memcpy(reply + 6, st.model, 4);
        break;
    case 0x22:
        reply[1] = 24;
        memcpy(reply + 10, st.name, strlen(st.name));
        break;
    case 0x12:
        memset(st.name, 0, sizeof st.name);
        memcpy(st.name, r + 11, 16);
        save();
        break;
    case 0x03:
        memcpy(st.setup, r + 3, 28);
        st.setup[2] = st.setup[3] = 0;
        st.samples = 0;
        save();
        break;
    case 0x04:
        reply[1] = 31;
        memcpy(reply + 5, st.setup, 28);
        reply[7] = st.samples & 0xFF;
        reply[8] = (st.samples >> 8) & 0xFF;
        break;
    case 0x06:
        reply[1] = 7;
        if (st.readings > 0) {
            int i = reading_index++ % st.readings;
            put16(reply + 5, st.reading[i][0]);
            put16(reply + 7, st.reading[i][1]);
        }
        break;
    case 0x02: {
        int n = r[3] | (r[4] << 8), first = 15 * (n - 1), k = st.samples - first;
        if (n < 1 || k <= 0) {
            reply[4] = 0xA1;
            break;
        }
        if (k > 15) k = 15;
        reply[1] = 2 + 4 * k;
        reply[2] = r[3];
        reply[3] = r[4];
        for (int i = 0; i < k; i++) {
            put16(reply + 4 + 4 * i, st.sample[first + i][0]);
            put16(reply + 6 + 4 * i, st.sample[first + i][1]);
        }
        break;
    }
    }
    has_reply = 1;
}

/* Mono's Marshal.GetLastWin32Error reads errno */
static int fail(int code)
{
    last_error = errno = code;
    return 0;
}

/* an overlapped operation ends: its status, its byte count, its event set */
static void finish(OVERLAPPED *ov, uintptr_t status, int n)
{
    ov->internal = status;
    ov->internal_high = n;
    ov->event->signaled = 1;
}

/* the report goes to buf; ov (if any) completes with it */
static int take_reply(unsigned char *buf, int n, OVERLAPPED *ov)
{
    memcpy(buf, reply, n);
    has_reply = 0;
    if (ov) finish(ov, 0, n);
    return n;
}

/* hid.dll */
void HidD_GetHidGuid(GUID *guid) { *guid = hid_guid; }

int HidD_GetAttributes(void *h, HIDD_ATTRIBUTES *a)
{
    if (h != DEVICE_HANDLE) return 0;
    a->vendor = 0x2047;
    a->product = 0x0301;
    a->version = 0x0100;
    return 1;
}

int HidD_FreePreparsedData(void **data) { return 1; }

/* setupapi.dll */
void *SetupDiGetClassDevs(const GUID *guid, const char *enumerator, void *parent, int flags) { return INFO_SET; }

int SetupDiEnumDeviceInterfaces(void *set, void *info, const GUID *guid, int index, SP_DEVICE_INTERFACE_DATA *data)
{
    if (set != INFO_SET || index != 0 || !attached()) {
        last_error = 259; /* ERROR_NO_MORE_ITEMS */
        return 0;
    }
    data->guid = hid_guid;
    return 1;
}

int SetupDiGetDeviceInterfaceDetail(void *set, SP_DEVICE_INTERFACE_DATA *data, void *detail, int size, int *required, void *info)
{
    int need = 4 + (int)sizeof DEVICE_PATH;
    if (required) *required = need;
    if (!detail || size < need) {
        last_error = 122; /* ERROR_INSUFFICIENT_BUFFER */
        return 0;
    }
    memcpy((char *)detail + 4, DEVICE_PATH, sizeof DEVICE_PATH);
    return 1;
}

int SetupDiDestroyDeviceInfoList(void *set) { return 1; }

/* kernel32.dll */
void *CreateFile(const char *path, unsigned access, int share, void *security, int disposition, int flags, void *tmpl)
{
    if (strcmp(path, DEVICE_PATH) != 0 || !attached()) {
        last_error = 2; /* ERROR_FILE_NOT_FOUND */
        return INVALID_HANDLE;
    }
    overlapped_io = (flags & FILE_FLAG_OVERLAPPED) != 0;
    return DEVICE_HANDLE;
}

int WriteFile(void *h, const unsigned char *buf, int n, int *written, OVERLAPPED *ov)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    has_reply = 0;
    if (h == DEVICE_HANDLE && n >= REPORT && buf[0] == 0x3F && load()) {
        answer(buf);
        if (pending) {
            take_reply(pending_buf, pending_len, pending);
            pending = NULL;
        }
        if (ov) finish(ov, 0, n);
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    *written = ok ? n : 0;
    return ok ? 1 : fail(1167); /* ERROR_DEVICE_NOT_CONNECTED */
}

int ReadFile(void *h, unsigned char *buf, int n, int *read, OVERLAPPED *ov)
{
    int len = n < REPORT ? n : REPORT;
    *read = 0;
    if (ov) ov->event->signaled = 0;
    pthread_mutex_lock(&lock);
    while (!ov && !overlapped_io && h == DEVICE_HANDLE && !has_reply && attached()) {
        pthread_mutex_unlock(&lock);
        usleep(10000);
        pthread_mutex_lock(&lock);
    }
    if (h == DEVICE_HANDLE && has_reply && attached()) {
        *read = take_reply(buf, len, ov);
        pthread_mutex_unlock(&lock);
        return 1;
    }
    if (ov && h == DEVICE_HANDLE && attached()) {
        ov->internal = STATUS_PENDING;
        pending = ov;
        pending_buf = buf;
        pending_len = len;
        pthread_mutex_unlock(&lock);
        return fail(997); /* ERROR_IO_PENDING */
    }
    pthread_mutex_unlock(&lock);
    return fail(1167);
}

void *CreateEvent(void *security, int manual, int initial, const char *name)
{
    EVENT *e = calloc(1, sizeof *e);
    e->signaled = initial;
    return e;
}

int WaitForSingleObject(EVENT *e, int ms)
{
    for (int t = 0; !e->signaled; t += 10) {
        if (t >= ms) return 0x102; /* WAIT_TIMEOUT */
        usleep(10000);
    }
    return 0;
}

int CancelIo(void *h)
{
    pthread_mutex_lock(&lock);
    if (pending) {
        finish(pending, STATUS_CANCELLED, 0);
        pending = NULL;
    }
    pthread_mutex_unlock(&lock);
    return 1;
}

int GetOverlappedResult(void *h, OVERLAPPED *ov, int *n, int wait)
{
    while (wait && ov->internal == STATUS_PENDING) usleep(10000);
    *n = ov->internal == 0 ? (int)ov->internal_high : 0;
    if (ov->internal == STATUS_PENDING) return fail(996); /* ERROR_IO_INCOMPLETE */
    return ov->internal == 0 ? 1 : fail(995); /* ERROR_OPERATION_ABORTED */
}

int CloseHandle(void *h)
{
    if (h != DEVICE_HANDLE && h != INFO_SET && h != INVALID_HANDLE) free(h); /* an event */
    return 1;
}

int GetLastError(void) { return last_error; }
