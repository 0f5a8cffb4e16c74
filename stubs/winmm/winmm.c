/*
 * winmm.c - a stand-in for the Windows sound-card API (winmm.dll) used by
 * NAudio's WaveIn, fed from a PCM file instead of a sound card.
 *
 * Build (Linux, run under Mono):
 *     gcc -shared -fPIC -O2 -o libwinmm_standin.so winmm.c -lpthread -ldl
 * Install: put libwinmm_standin.so and NAudio.dll.config (which holds
 *     <dllmap dll="winmm.dll" target="libwinmm_standin.so"/>) beside NAudio.dll.
 *
 * Samples: raw 16-bit little-endian mono PCM from the file named by the
 * environment variable EME_PCM_FILE, looped, delivered in real time at the
 * sample rate given to waveInOpen (mono file samples are copied to every
 * channel).  The file is opened at waveInStart.  Unset variable, missing or
 * empty file: silence (zeros).  WINMM_STANDIN_DEBUG=1 logs the calls on stderr.
 *
 * One capture device ("Stand-in sound card (PCM file)").  The functions are
 * the ones NAudio 1.10's WaveIn P/Invokes: waveInGetNumDevs, waveInGetDevCaps,
 * waveInOpen, waveInPrepareHeader, waveInAddBuffer, waveInStart, waveInStop,
 * waveInReset, waveInUnprepareHeader, waveInClose, waveInGetPosition.
 *
 * Notification: with CALLBACK_WINDOW (NAudio's `new WaveIn()`), a filled buffer
 * is announced by posting MM_WIM_DATA (WParam = device handle, LParam = WAVEHDR*)
 * to the window given to waveInOpen.  Under Mono there is no user32, so a
 * producer thread posts it with Mono's internal
 * System.Windows.Forms.XplatUI.PostMessage(IntPtr, Msg, IntPtr, IntPtr),
 * reached through the embedding API of the running mono (dlsym RTLD_DEFAULT).
 * CALLBACK_NULL is accepted too; function/event/thread callbacks are not.
 *
 * Traps handled (see NOTES.md):
 *  - the producer thread is attached to mono once, marked IsBackground (or the
 *    process never exits), and stays inside a GC-safe region except around the
 *    calls into the runtime (or the first GC hangs);
 *  - at exit mono aborts background threads and waits for them to end, which a
 *    thread blocked in native code never does: the producer wakes at least
 *    every 100 ms, and once mono_runtime_is_shutting_down() it detaches from
 *    mono and ends (or the process hangs after Main returns);
 *  - LParam points at a library-owned copy of the header; on stop/reset/close
 *    the copies still in flight get a userData that is a valid GCHandle to
 *    null, so a message posted before a stop and handled after a restart is
 *    ignored by NAudio (with the stale userData, a freed GCHandle, mono died
 *    with SIGSEGV here; a zero one makes NAudio's WndProc throw);
 *  - 64-bit layouts: WAVEHDR 48 bytes, WAVEFORMATEX packed to 2,
 *    WAVEINCAPS with an ANSI name (Mono marshals CharSet.Auto as ANSI).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdarg.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

/* ---- winmm constants ---------------------------------------------------- */
#define MMSYSERR_NOERROR      0
#define MMSYSERR_BADDEVICEID  2
#define MMSYSERR_INVALHANDLE  5
#define MMSYSERR_NOMEM        7
#define MMSYSERR_INVALFLAG   10
#define MMSYSERR_INVALPARAM  11
#define WAVERR_BADFORMAT     32
#define WAVERR_STILLPLAYING  33
#define WAVERR_UNPREPARED    34

#define WHDR_DONE      0x01u
#define WHDR_PREPARED  0x02u
#define WHDR_INQUEUE   0x10u

#define WAVE_FORMAT_QUERY    0x0001u
#define CALLBACK_TYPEMASK    0x00070000u
#define CALLBACK_NULL        0x00000000u
#define CALLBACK_WINDOW      0x00010000u

#define MM_WIM_DATA          0x3C0
#define WAVE_FORMAT_PCM      1

#define TIME_MS       0x1
#define TIME_SAMPLES  0x2
#define TIME_BYTES    0x4

#define DEVICE_NAME "Stand-in sound card (PCM file)"

/* ---- structures (Windows layouts; checked for 64-bit) ------------------- */
typedef struct wavehdr_tag {
    char *lpData;                  /* @0  */
    uint32_t dwBufferLength;       /* @8  */
    uint32_t dwBytesRecorded;      /* @12 */
    uintptr_t dwUser;              /* @16 (NAudio: GCHandle of its WaveInBuffer) */
    uint32_t dwFlags;              /* @24 */
    uint32_t dwLoops;              /* @28 */
    struct wavehdr_tag *lpNext;    /* @32 */
    uintptr_t reserved;            /* @40 */
} WAVEHDR;                         /* 48 bytes */

#pragma pack(push, 2)
typedef struct {
    uint16_t wFormatTag;
    uint16_t nChannels;
    uint32_t nSamplesPerSec;
    uint32_t nAvgBytesPerSec;
    uint16_t nBlockAlign;
    uint16_t wBitsPerSample;
    uint16_t cbSize;
} WAVEFORMATEX;                    /* 18 bytes */
#pragma pack(pop)

typedef struct {                   /* WAVEINCAPSA */
    uint16_t wMid;
    uint16_t wPid;
    uint32_t vDriverVersion;
    char szPname[32];              /* @8  */
    uint32_t dwFormats;            /* @40 */
    uint16_t wChannels;            /* @44 */
    uint16_t wReserved1;
} WAVEINCAPSA;                     /* 48 bytes */

typedef struct {
    uint32_t wType;
    uint32_t value;                /* ms / sample / cb: the union, 4 bytes used */
} MMTIME_HEAD;

#if UINTPTR_MAX == 0xFFFFFFFFFFFFFFFFu
_Static_assert(sizeof(WAVEHDR) == 48, "WAVEHDR must be 48 bytes on 64-bit");
_Static_assert(offsetof(WAVEHDR, dwFlags) == 24, "WAVEHDR flags at 24");
#endif
_Static_assert(sizeof(WAVEFORMATEX) == 18, "WAVEFORMATEX packed to 2");
_Static_assert(offsetof(WAVEINCAPSA, dwFormats) == 40, "caps formats at 40");
_Static_assert(offsetof(WAVEINCAPSA, wChannels) == 44, "caps channels at 44");

/* ---- library state ------------------------------------------------------- */
/* A copy of a header handed to NAudio's window as LParam. */
typedef struct hdrcopy {
    WAVEHDR h;                     /* must stay first: LParam = &copy->h */
    WAVEHDR *orig;
    struct device *dev;            /* owning device, NULL once voided */
    int state;                     /* COPY_FREE, COPY_POSTED, COPY_VOID */
    struct hdrcopy *next;          /* in g_copies (all copies ever made) */
} hdrcopy;
enum { COPY_FREE, COPY_POSTED, COPY_VOID };

typedef struct device {
    uintptr_t handle;              /* the HWAVEIN value given to the caller */
    uint32_t cbtype;               /* CALLBACK_NULL or CALLBACK_WINDOW */
    intptr_t hwnd;
    uint32_t rate, channels, block_align;
    WAVEHDR **queue;               /* FIFO of queued headers */
    size_t qhead, qcount, qcap;
    int started;
    int starved;                   /* queue ran empty while started */
    struct timespec t0;            /* time of waveInStart */
    uint64_t frames_done;          /* frames delivered (or dropped) since t0 */
    uint64_t bytes_recorded;       /* for waveInGetPosition */
    int fd;                        /* PCM file, -1 = silence */
    uint64_t file_samples, file_pos;
    struct device *next;
} device;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t g_wake;      /* wakes the producer (monotonic clock) */
static pthread_cond_t g_posted = PTHREAD_COND_INITIALIZER; /* a post finished */
static pthread_once_t g_once = PTHREAD_ONCE_INIT;
static int g_worker_started;
static device *g_devices;
static device *g_posting;          /* device whose message is being posted */
static hdrcopy *g_copies;
static uintptr_t g_next_handle = 0x5100;
static int g_debug;

static void dbg(const char *fmt, ...)
{
    if (!g_debug) return;
    va_list ap;
    va_start(ap, fmt);
    fprintf(stderr, "[winmm-standin] ");
    vfprintf(stderr, fmt, ap);
    fputc('\n', stderr);
    va_end(ap);
}

static void init_once(void)
{
    const char *d = getenv("WINMM_STANDIN_DEBUG");
    g_debug = d && *d && strcmp(d, "0") != 0;
    pthread_condattr_t ca;
    pthread_condattr_init(&ca);
    pthread_condattr_setclock(&ca, CLOCK_MONOTONIC);
    pthread_cond_init(&g_wake, &ca);
    pthread_condattr_destroy(&ca);
}

static device *find_device(uintptr_t h)
{
    for (device *d = g_devices; d; d = d->next)
        if (d->handle == h) return d;
    return NULL;
}

static int valid_device_id(uintptr_t id)
{
    /* device 0, or WAVE_MAPPER (-1, as a 32-bit UINT or as a pointer-size value) */
    return id == 0 || id == (uintptr_t)-1 || id == 0xFFFFFFFFu;
}

/* ---- the embedding API of the running mono ------------------------------ */
typedef void *(*fn_v)(void);
typedef void *(*fn_p)(void *);
typedef void *(*fn_pp)(void *, void *);
typedef void *(*fn_class_from_name)(void *, const char *, const char *);
typedef void *(*fn_method_from_name)(void *, const char *, int);
typedef void *(*fn_invoke)(void *, void *, void **, void **);
typedef uint32_t (*fn_gchandle_new)(void *, int);
typedef void *(*fn_image_loaded)(const char *);
typedef int (*fn_int)(void);

static struct {
    int ok;
    fn_invoke runtime_invoke;
    fn_p enter_safe;               /* gpointer enter(gpointer *stackdata) */
    fn_pp exit_safe;               /* void exit(gpointer cookie, gpointer *stackdata) */
    fn_image_loaded image_loaded;
    fn_class_from_name class_from_name;
    fn_method_from_name method_from_name;
    fn_int is_shutting_down;       /* mono_runtime_is_shutting_down */
    fn_p thread_detach;            /* mono_thread_detach */
    void *thread;                  /* our MonoThread* */
    void *post_message;            /* MonoMethod* XplatUI.PostMessage(IntPtr, Msg, IntPtr, IntPtr) */
    uintptr_t null_gchandle;       /* a GCHandle whose Target is null */
} M;

/* Called on the producer thread: attach it to mono, make it a background
 * thread, create the null GCHandle.  Leaves the thread in GC-unsafe mode. */
static void mono_setup(void)
{
    fn_v get_root_domain = (fn_v)dlsym(RTLD_DEFAULT, "mono_get_root_domain");
    fn_p thread_attach = (fn_p)dlsym(RTLD_DEFAULT, "mono_thread_attach");
    fn_v get_corlib = (fn_v)dlsym(RTLD_DEFAULT, "mono_get_corlib");
    fn_gchandle_new gchandle_new = (fn_gchandle_new)dlsym(RTLD_DEFAULT, "mono_gchandle_new");
    M.runtime_invoke = (fn_invoke)dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    M.enter_safe = (fn_p)dlsym(RTLD_DEFAULT, "mono_threads_enter_gc_safe_region");
    M.exit_safe = (fn_pp)dlsym(RTLD_DEFAULT, "mono_threads_exit_gc_safe_region");
    M.image_loaded = (fn_image_loaded)dlsym(RTLD_DEFAULT, "mono_image_loaded");
    M.class_from_name = (fn_class_from_name)dlsym(RTLD_DEFAULT, "mono_class_from_name");
    M.method_from_name = (fn_method_from_name)dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    M.is_shutting_down = (fn_int)dlsym(RTLD_DEFAULT, "mono_runtime_is_shutting_down");
    M.thread_detach = (fn_p)dlsym(RTLD_DEFAULT, "mono_thread_detach");
    if (!get_root_domain || !thread_attach || !get_corlib || !gchandle_new || !M.runtime_invoke
        || !M.enter_safe || !M.exit_safe || !M.image_loaded || !M.class_from_name
        || !M.method_from_name || !M.is_shutting_down || !M.thread_detach) {
        fprintf(stderr, "[winmm-standin] mono embedding API not found: "
                        "buffers are filled but no window message can be posted\n");
        return;
    }
    void *domain = get_root_domain();
    if (!domain) {
        fprintf(stderr, "[winmm-standin] no mono root domain: no window messages\n");
        return;
    }
    void *thread = thread_attach(domain);
    M.thread = thread;

    /* Thread.CurrentThread.IsBackground = true, or mono waits for us at exit. */
    void *thread_class = M.class_from_name(get_corlib(), "System.Threading", "Thread");
    void *set_bg = thread_class ? M.method_from_name(thread_class, "set_IsBackground", 1) : NULL;
    if (thread && set_bg) {
        uint8_t yes = 1;
        void *args[1] = { &yes };
        void *exc = NULL;
        M.runtime_invoke(set_bg, thread, args, &exc);
        if (exc) fprintf(stderr, "[winmm-standin] setting IsBackground threw\n");
        void *get_bg = M.method_from_name(thread_class, "get_IsBackground", 0);
        if (g_debug && get_bg) {
            exc = NULL;
            void *boxed = M.runtime_invoke(get_bg, thread, NULL, &exc);
            dbg("IsBackground now %d", boxed && !exc ? *((uint8_t *)boxed + 2 * sizeof(void *)) : -1);
        }
    } else {
        fprintf(stderr, "[winmm-standin] could not mark the producer thread as background\n");
    }

    /* Equivalent of GCHandle.Alloc(null): a valid handle, Target == null.
     * NAudio's WaveIn.Callback returns early when the target is null. */
    M.null_gchandle = gchandle_new(NULL, 0);
    M.ok = 1;
    dbg("mono attached, null GCHandle = %#lx", (unsigned long)M.null_gchandle);
}

/* GC-unsafe mode required.  Finds XplatUI.PostMessage once WinForms is loaded. */
static void *lookup_post_message(void)
{
    if (M.post_message) return M.post_message;
    void *image = M.image_loaded("System.Windows.Forms");
    if (!image) return NULL;
    void *klass = M.class_from_name(image, "System.Windows.Forms", "XplatUI");
    if (!klass) return NULL;
    M.post_message = M.method_from_name(klass, "PostMessage", 4);
    return M.post_message;
}

/* ---- the PCM source ------------------------------------------------------ */
static void source_open(device *d)
{
    if (d->fd >= 0) return;
    d->file_samples = 0;
    d->file_pos = 0;
    const char *path = getenv("EME_PCM_FILE");
    if (!path || !*path) {
        dbg("EME_PCM_FILE not set: silence");
        return;
    }
    int fd = open(path, O_RDONLY | O_CLOEXEC);
    if (fd < 0) {
        fprintf(stderr, "[winmm-standin] cannot open EME_PCM_FILE '%s' (%s): silence\n",
                path, strerror(errno));
        return;
    }
    struct stat st;
    if (fstat(fd, &st) != 0 || st.st_size < 2) {
        fprintf(stderr, "[winmm-standin] EME_PCM_FILE '%s' is empty: silence\n", path);
        close(fd);
        return;
    }
    d->fd = fd;
    d->file_samples = (uint64_t)st.st_size / 2;
    dbg("opened %s: %llu samples", path, (unsigned long long)d->file_samples);
}

static void source_close(device *d)
{
    if (d->fd >= 0) close(d->fd);
    d->fd = -1;
    d->file_samples = d->file_pos = 0;
}

/* Next n mono samples from the file (looped), zeros when there is no file. */
static void source_read(device *d, int16_t *out, size_t n)
{
    if (d->fd < 0 || d->file_samples == 0) {
        memset(out, 0, n * sizeof *out);
        return;
    }
    size_t got = 0;
    while (got < n) {
        uint64_t left = d->file_samples - d->file_pos;
        size_t chunk = (size_t)((n - got) < left ? (n - got) : left);
        ssize_t r = pread(d->fd, out + got, chunk * 2, (off_t)(d->file_pos * 2));
        if (r <= 0) {                    /* file shrank or read error: silence */
            memset(out + got, 0, (n - got) * sizeof *out);
            return;
        }
        size_t samples = (size_t)r / 2;
        if (samples == 0) { memset(out + got, 0, (n - got) * sizeof *out); return; }
        got += samples;
        d->file_pos += samples;
        if (d->file_pos >= d->file_samples) d->file_pos = 0;
    }
    /* the file is little-endian; convert on a big-endian host */
    const uint16_t probe = 1;
    if (*(const uint8_t *)&probe == 0)
        for (size_t i = 0; i < n; i++)
            out[i] = (int16_t)(((uint16_t)out[i] >> 8) | ((uint16_t)out[i] << 8));
}

static void source_skip(device *d, uint64_t frames)
{
    if (d->file_samples) d->file_pos = (d->file_pos + frames) % d->file_samples;
}

/* Fill a header with the next frames; 16-bit samples, the mono sample on every channel. */
static uint32_t fill_buffer(device *d, WAVEHDR *h)
{
    uint32_t frames = h->dwBufferLength / d->block_align;
    int16_t tmp[1024];
    uint32_t done = 0;
    while (done < frames) {
        uint32_t n = frames - done < 1024 ? frames - done : 1024;
        source_read(d, tmp, n);
        for (uint32_t i = 0; i < n; i++)
            for (uint32_t c = 0; c < d->channels; c++)
                memcpy(h->lpData + ((size_t)(done + i) * d->channels + c) * 2, &tmp[i], 2);
        done += n;
    }
    return frames;
}

/* ---- the producer thread ------------------------------------------------- */
static uint64_t ts_ns(const struct timespec *t)
{
    return (uint64_t)t->tv_sec * 1000000000ull + (uint64_t)t->tv_nsec;
}

static uint64_t now_ns(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return ts_ns(&t);
}

/* frames -> ns and ns -> frames at a rate, without overflow for years */
static uint64_t frames_to_ns(uint64_t frames, uint32_t rate)
{
    return frames / rate * 1000000000ull + frames % rate * 1000000000ull / rate;
}

static uint64_t ns_to_frames(uint64_t ns, uint32_t rate)
{
    return ns / 1000000000ull * rate + ns % 1000000000ull * rate / 1000000000ull;
}

/* Time at which the front buffer of d is full. */
static uint64_t front_deadline(device *d)
{
    WAVEHDR *h = d->queue[d->qhead];
    uint64_t frames = d->frames_done + h->dwBufferLength / d->block_align;
    return ts_ns(&d->t0) + frames_to_ns(frames, d->rate);
}

static hdrcopy *take_copy(void)
{
    for (hdrcopy *c = g_copies; c; c = c->next)
        if (c->state == COPY_FREE) return c;
    hdrcopy *c = calloc(1, sizeof *c);
    if (!c) return NULL;
    c->next = g_copies;
    g_copies = c;
    return c;
}

/* Copies still in flight for d (or for header h of d when h != NULL). */
static void void_copies(device *d)
{
    for (hdrcopy *c = g_copies; c; c = c->next)
        if (c->state == COPY_POSTED && c->dev == d) {
            /* The message may still sit in the window's queue; make it harmless
             * and never reuse this memory (a few bytes per stop). */
            c->h.dwUser = M.null_gchandle;
            c->h.dwBytesRecorded = 0;
            c->state = COPY_VOID;
            c->dev = NULL;
        }
}

/* Wait on g_wake until the absolute monotonic time t_ns (0 = no deadline),
 * but never longer than SHUTDOWN_POLL_NS, to notice mono's shutdown. */
#define SHUTDOWN_POLL_NS 100000000ull
static void wait_until(uint64_t t_ns)
{
    uint64_t limit = now_ns() + SHUTDOWN_POLL_NS;
    if (t_ns == 0 || t_ns > limit) t_ns = limit;
    struct timespec ts = { (time_t)(t_ns / 1000000000ull), (long)(t_ns % 1000000000ull) };
    pthread_cond_timedwait(&g_wake, &g_lock, &ts);
}

static void *producer(void *arg)
{
    (void)arg;
    mono_setup();                         /* leaves us GC-unsafe if attached */
    void *stackdata = NULL;
    void *cookie = NULL;
    if (M.ok) cookie = M.enter_safe(&stackdata);

    pthread_mutex_lock(&g_lock);
    for (;;) {
        /* At exit mono aborts the background threads and waits for them to
         * end; a thread blocked in native code never would: detach and end. */
        if (M.ok && M.is_shutting_down()) {
            g_posting = NULL;
            pthread_cond_broadcast(&g_posted);
            pthread_mutex_unlock(&g_lock);
            M.exit_safe(cookie, &stackdata);
            M.thread_detach(M.thread);
            dbg("mono is shutting down: producer thread detached and ended");
            return NULL;
        }
        /* the started device whose front buffer fills first */
        device *best = NULL;
        uint64_t best_t = 0;
        uint64_t now = now_ns();
        for (device *d = g_devices; d; d = d->next) {
            if (!d->started || d->qcount == 0) continue;
            if (d->starved) {
                /* no buffer was queued for a while: like a real card, the
                 * samples of that time are lost */
                uint64_t now_frames = ns_to_frames(now - ts_ns(&d->t0), d->rate);
                if (now_frames > d->frames_done) {
                    dbg("dev %#lx: overrun, %llu frames dropped", (unsigned long)d->handle,
                        (unsigned long long)(now_frames - d->frames_done));
                    source_skip(d, now_frames - d->frames_done);
                    d->frames_done = now_frames;
                }
                d->starved = 0;
            }
            uint64_t t = front_deadline(d);
            if (!best || t < best_t) { best = d; best_t = t; }
        }
        if (!best) {
            if (M.ok) wait_until(0);
            else pthread_cond_wait(&g_wake, &g_lock);
            continue;
        }
        if (now < best_t) {
            wait_until(best_t);
            continue;                     /* state may have changed: re-evaluate */
        }

        /* the front buffer of best is due: fill it and hand it back */
        device *d = best;
        WAVEHDR *h = d->queue[d->qhead];
        d->qhead = (d->qhead + 1) % d->qcap;
        d->qcount--;
        uint32_t frames = fill_buffer(d, h);
        d->frames_done += frames;
        d->bytes_recorded += (uint64_t)frames * d->block_align;
        h->dwBytesRecorded = frames * d->block_align;
        h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
        if (d->qcount == 0) d->starved = 1;

        if (d->cbtype != CALLBACK_WINDOW || !M.ok) continue;
        hdrcopy *c = take_copy();
        if (!c) continue;
        c->h = *h;
        c->orig = h;
        c->dev = d;
        c->state = COPY_POSTED;
        intptr_t hwnd = d->hwnd;
        intptr_t wparam = (intptr_t)d->handle;
        intptr_t lparam = (intptr_t)&c->h;
        int32_t msg = MM_WIM_DATA;
        g_posting = d;
        pthread_mutex_unlock(&g_lock);

        /* into the runtime: leave the GC-safe region only for this call */
        M.exit_safe(cookie, &stackdata);
        void *method = lookup_post_message();
        void *exc = NULL;
        if (method) {
            void *args[4] = { &hwnd, &msg, &wparam, &lparam };
            M.runtime_invoke(method, NULL, args, &exc);
        }
        cookie = M.enter_safe(&stackdata);
        if (!method)
            fprintf(stderr, "[winmm-standin] XplatUI.PostMessage not found: message lost\n");
        else if (exc)
            fprintf(stderr, "[winmm-standin] XplatUI.PostMessage threw: message lost\n");

        pthread_mutex_lock(&g_lock);
        g_posting = NULL;
        pthread_cond_broadcast(&g_posted);
    }
    return NULL;
}

/* g_lock held.  Starts the producer thread the first time it is needed. */
static void ensure_worker(void)
{
    if (g_worker_started) return;
    pthread_t t;
    pthread_attr_t a;
    pthread_attr_init(&a);
    pthread_attr_setdetachstate(&a, PTHREAD_CREATE_DETACHED);
    if (pthread_create(&t, &a, producer, NULL) == 0) g_worker_started = 1;
    else fprintf(stderr, "[winmm-standin] cannot start the producer thread\n");
    pthread_attr_destroy(&a);
}

/* g_lock held.  Stop delivering and wait until no message of d is being posted. */
static void stop_locked(device *d)
{
    d->started = 0;
    while (g_posting == d) pthread_cond_wait(&g_posted, &g_lock);
    void_copies(d);
}

/* ---- the exported winmm functions ---------------------------------------- */
EXPORT uint32_t waveInGetNumDevs(void)
{
    pthread_once(&g_once, init_once);
    return 1;
}

EXPORT uint32_t waveInGetDevCaps(uintptr_t uDeviceID, void *pwic, uint32_t cbwic)
{
    pthread_once(&g_once, init_once);
    dbg("waveInGetDevCaps(%#lx, size %u)", (unsigned long)uDeviceID, cbwic);
    if (!valid_device_id(uDeviceID)) return MMSYSERR_BADDEVICEID;
    if (!pwic) return MMSYSERR_INVALPARAM;
    WAVEINCAPSA caps;
    memset(&caps, 0, sizeof caps);
    caps.wMid = 1;                       /* MM_MICROSOFT */
    caps.wPid = 0x65;                    /* any */
    caps.vDriverVersion = 0x0100;
    snprintf(caps.szPname, sizeof caps.szPname, "%s", DEVICE_NAME);
    caps.dwFormats = 0x000FFFFF;         /* WAVE_FORMAT_1M08 .. 96S16: all */
    caps.wChannels = 1;
    memcpy(pwic, &caps, cbwic < sizeof caps ? cbwic : sizeof caps);
    return MMSYSERR_NOERROR;
}

EXPORT uint32_t waveInOpen(uintptr_t *phwi, uintptr_t uDeviceID, const WAVEFORMATEX *pwfx,
                           uintptr_t dwCallback, uintptr_t dwInstance, uint32_t fdwOpen)
{
    (void)dwInstance;
    pthread_once(&g_once, init_once);
    if (pwfx)
        dbg("waveInOpen(dev %#lx, tag %u, %u ch, %u Hz, %u bits, align %u, cb %#lx, flags %#x)",
            (unsigned long)uDeviceID, pwfx->wFormatTag, pwfx->nChannels, pwfx->nSamplesPerSec,
            pwfx->wBitsPerSample, pwfx->nBlockAlign, (unsigned long)dwCallback, fdwOpen);
    if (!valid_device_id(uDeviceID)) return MMSYSERR_BADDEVICEID;
    if (!pwfx) return MMSYSERR_INVALPARAM;
    if (pwfx->wFormatTag != WAVE_FORMAT_PCM || pwfx->wBitsPerSample != 16
        || pwfx->nChannels < 1 || pwfx->nChannels > 2
        || pwfx->nSamplesPerSec < 1000 || pwfx->nSamplesPerSec > 384000
        || pwfx->nBlockAlign != pwfx->nChannels * 2)
        return WAVERR_BADFORMAT;
    uint32_t cbtype = fdwOpen & CALLBACK_TYPEMASK;
    if (cbtype != CALLBACK_NULL && cbtype != CALLBACK_WINDOW) return MMSYSERR_INVALFLAG;
    if (fdwOpen & WAVE_FORMAT_QUERY) return MMSYSERR_NOERROR;
    if (!phwi) return MMSYSERR_INVALPARAM;

    device *d = calloc(1, sizeof *d);
    if (!d) return MMSYSERR_NOMEM;
    d->cbtype = cbtype;
    d->hwnd = (intptr_t)dwCallback;
    d->rate = pwfx->nSamplesPerSec;
    d->channels = pwfx->nChannels;
    d->block_align = pwfx->nBlockAlign;
    d->fd = -1;
    pthread_mutex_lock(&g_lock);
    d->handle = g_next_handle++;
    d->next = g_devices;
    g_devices = d;
    if (cbtype == CALLBACK_WINDOW) ensure_worker();   /* attach to mono early */
    pthread_mutex_unlock(&g_lock);
    *phwi = d->handle;
    dbg("  -> handle %#lx", (unsigned long)d->handle);
    return MMSYSERR_NOERROR;
}

EXPORT uint32_t waveInPrepareHeader(uintptr_t hwi, WAVEHDR *pwh, uint32_t cbwh)
{
    uint32_t rc = MMSYSERR_NOERROR;
    pthread_mutex_lock(&g_lock);
    if (!find_device(hwi)) rc = MMSYSERR_INVALHANDLE;
    else if (!pwh || cbwh < sizeof(WAVEHDR) || !pwh->lpData) rc = MMSYSERR_INVALPARAM;
    else if (!(pwh->dwFlags & WHDR_PREPARED)) pwh->dwFlags = WHDR_PREPARED;
    pthread_mutex_unlock(&g_lock);
    dbg("waveInPrepareHeader(%#lx, %p, %u) = %u", (unsigned long)hwi, (void *)pwh, cbwh, rc);
    return rc;
}

EXPORT uint32_t waveInUnprepareHeader(uintptr_t hwi, WAVEHDR *pwh, uint32_t cbwh)
{
    uint32_t rc = MMSYSERR_NOERROR;
    pthread_mutex_lock(&g_lock);
    device *d = find_device(hwi);
    if (!d) rc = MMSYSERR_INVALHANDLE;
    else if (!pwh || cbwh < sizeof(WAVEHDR)) rc = MMSYSERR_INVALPARAM;
    else if (pwh->dwFlags & WHDR_INQUEUE) rc = WAVERR_STILLPLAYING;
    else {
        pwh->dwFlags &= ~WHDR_PREPARED;
        /* NAudio unprepares a header after handling its message: the copy
         * that carried it is free again. */
        for (hdrcopy *c = g_copies; c; c = c->next)
            if (c->state == COPY_POSTED && c->orig == pwh && c->dev == d) {
                c->state = COPY_FREE;
                c->dev = NULL;
                c->orig = NULL;
            }
    }
    pthread_mutex_unlock(&g_lock);
    dbg("waveInUnprepareHeader(%#lx, %p) = %u", (unsigned long)hwi, (void *)pwh, rc);
    return rc;
}

EXPORT uint32_t waveInAddBuffer(uintptr_t hwi, WAVEHDR *pwh, uint32_t cbwh)
{
    uint32_t rc = MMSYSERR_NOERROR;
    pthread_mutex_lock(&g_lock);
    device *d = find_device(hwi);
    if (!d) rc = MMSYSERR_INVALHANDLE;
    else if (!pwh || cbwh < sizeof(WAVEHDR) || !pwh->lpData
             || pwh->dwBufferLength < d->block_align) rc = MMSYSERR_INVALPARAM;
    else if (!(pwh->dwFlags & WHDR_PREPARED)) rc = WAVERR_UNPREPARED;
    else if (pwh->dwFlags & WHDR_INQUEUE) rc = WAVERR_STILLPLAYING;
    else {
        if (d->qcount == d->qcap) {
            size_t cap = d->qcap ? d->qcap * 2 : 8;
            WAVEHDR **q = malloc(cap * sizeof *q);
            if (!q) rc = MMSYSERR_NOMEM;
            else {
                for (size_t i = 0; i < d->qcount; i++) q[i] = d->queue[(d->qhead + i) % d->qcap];
                free(d->queue);
                d->queue = q;
                d->qcap = cap;
                d->qhead = 0;
            }
        }
        if (rc == MMSYSERR_NOERROR) {
            pwh->dwFlags = (pwh->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
            pwh->dwBytesRecorded = 0;
            pwh->lpNext = NULL;
            d->queue[(d->qhead + d->qcount) % d->qcap] = pwh;
            d->qcount++;
            pthread_cond_broadcast(&g_wake);
        }
    }
    pthread_mutex_unlock(&g_lock);
    dbg("waveInAddBuffer(%#lx, %p, len %u) = %u", (unsigned long)hwi, (void *)pwh,
        pwh ? pwh->dwBufferLength : 0, rc);
    return rc;
}

EXPORT uint32_t waveInStart(uintptr_t hwi)
{
    uint32_t rc = MMSYSERR_NOERROR;
    pthread_mutex_lock(&g_lock);
    device *d = find_device(hwi);
    if (!d) rc = MMSYSERR_INVALHANDLE;
    else if (!d->started) {
        source_open(d);
        clock_gettime(CLOCK_MONOTONIC, &d->t0);
        d->frames_done = 0;
        d->starved = 0;
        d->started = 1;
        ensure_worker();
        pthread_cond_broadcast(&g_wake);
    }
    pthread_mutex_unlock(&g_lock);
    dbg("waveInStart(%#lx) = %u", (unsigned long)hwi, rc);
    return rc;
}

EXPORT uint32_t waveInStop(uintptr_t hwi)
{
    /* Queued empty buffers stay queued (a partly filled buffer is not
     * returned: buffers are filled whole when their time is up). */
    uint32_t rc = MMSYSERR_NOERROR;
    pthread_mutex_lock(&g_lock);
    device *d = find_device(hwi);
    if (!d) rc = MMSYSERR_INVALHANDLE;
    else stop_locked(d);
    pthread_mutex_unlock(&g_lock);
    dbg("waveInStop(%#lx) = %u", (unsigned long)hwi, rc);
    return rc;
}

EXPORT uint32_t waveInReset(uintptr_t hwi)
{
    /* Stops and returns every queued buffer marked done, empty.  No
     * MM_WIM_DATA is posted for them (NAudio only resets when not recording,
     * and ignores such messages then). */
    uint32_t rc = MMSYSERR_NOERROR;
    pthread_mutex_lock(&g_lock);
    device *d = find_device(hwi);
    if (!d) rc = MMSYSERR_INVALHANDLE;
    else {
        stop_locked(d);
        while (d->qcount) {
            WAVEHDR *h = d->queue[d->qhead];
            d->qhead = (d->qhead + 1) % d->qcap;
            d->qcount--;
            h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
            h->dwBytesRecorded = 0;
        }
        d->bytes_recorded = 0;
    }
    pthread_mutex_unlock(&g_lock);
    dbg("waveInReset(%#lx) = %u", (unsigned long)hwi, rc);
    return rc;
}

EXPORT uint32_t waveInClose(uintptr_t hwi)
{
    uint32_t rc = MMSYSERR_NOERROR;
    pthread_mutex_lock(&g_lock);
    device *d = find_device(hwi);
    if (!d) rc = MMSYSERR_INVALHANDLE;
    else if (d->qcount) rc = WAVERR_STILLPLAYING;   /* as winmm: reset first */
    else {
        stop_locked(d);
        for (device **p = &g_devices; *p; p = &(*p)->next)
            if (*p == d) { *p = d->next; break; }
        source_close(d);
        free(d->queue);
        free(d);
    }
    pthread_mutex_unlock(&g_lock);
    dbg("waveInClose(%#lx) = %u", (unsigned long)hwi, rc);
    return rc;
}

EXPORT uint32_t waveInGetPosition(uintptr_t hwi, MMTIME_HEAD *pmmt, uint32_t cbmmt)
{
    uint32_t rc = MMSYSERR_NOERROR;
    pthread_mutex_lock(&g_lock);
    device *d = find_device(hwi);
    if (!d) rc = MMSYSERR_INVALHANDLE;
    else if (!pmmt || cbmmt < sizeof *pmmt) rc = MMSYSERR_INVALPARAM;
    else if (pmmt->wType == TIME_SAMPLES)
        pmmt->value = (uint32_t)(d->bytes_recorded / d->block_align);
    else if (pmmt->wType == TIME_MS)
        pmmt->value = (uint32_t)(d->bytes_recorded / d->block_align * 1000 / d->rate);
    else {
        pmmt->wType = TIME_BYTES;
        pmmt->value = (uint32_t)d->bytes_recorded;
    }
    pthread_mutex_unlock(&g_lock);
    return rc;
}
