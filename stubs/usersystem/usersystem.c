/*
 * Stand-in for UserSystemSDK.dll, the native sign-in and billing service under Zenvitor.Evviria.EvviriaDLL
 * (src/Zenvitor/Evviria/Evviria.cs, UserSystem.cs). A plain stand-in: no window, no network, no payment.
 *
 * - DllOnInit(productid, hwnd, mainpath) reads the account that the login dialog logs in from the setting file
 *   <mainpath>/usersystem.ini (lines key=value: userid, nickname, headIcon; headIcon is a file URL, an absolute
 *   path, or a path relative to mainpath). It answers false when that file cannot be read.
 * - DllShowLoginDlg() is the login dialog: it logs in the setting's account. The login reaches the host through the
 *   callback registered with SetUserInfoCallBack when the host pumps PreTranslateMessage (one event per call), and
 *   DllIsLogin turns true then. DllLogout() likewise: logged out, and the logout callback called, on the next pump.
 * - DllGetPermission answers 0 (no permission): permission is paid for, and no payment is made here; it answers
 *   1 only for a permission that a test granted itself (below). DllShowPaymentDlg(url) records the URL (and
 *   prints it on stderr); it grants nothing.
 *
 * Test-only export: UserSystemTest_SetPermission(permissionId, granted) grants (granted != 0) or takes back a
 * permission for the logged-in account. Only tests call it; no host, example or library code does.
 *
 * Marshalling as EvviriaDLL declares it (on Linux): bool answers are 4-byte ints; DllOnInit's strings are LPStr
 * (UTF-8); DllGetPermission's and DllShowPaymentDlg's strings are LPWStr (UTF-16); the structures are Pack=1 with
 * ANSI ByValTStr fields, i.e. fixed UTF-8 char arrays, NUL-terminated.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

#define FIELD 1024

#pragma pack(push, 1)
typedef struct {
    char userid[FIELD];
    char nickname[FIELD];
    char headIcon[FIELD];
} UserInfoStruct;

typedef struct {
    char userid[FIELD];
    char nickname[FIELD];
    char headIcon[FIELD];
    char permissionId[FIELD];
    char effectTime[FIELD];
    char expireTime[FIELD];
    char vipLevel[FIELD];
    char msg[FIELD];
    char isOutNumber[2];
    char productId[FIELD];
} PermissionInfoEx;
#pragma pack(pop)

typedef void (*UserInfoCallback)(UserInfoStruct *info, void *pVoid);
typedef void (*LogoutCallback)(void *pVoid);

enum { EVENT_LOGIN = 1, EVENT_LOGOUT = 2 };
#define MAX_EVENTS 16
#define MAX_GRANTS 16

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int instance;                 /* what CreateInstance hands out */
static int inited;                   /* the setting was read */
static char product[FIELD];
static UserInfoStruct account;       /* the setting's account */
static int logged_in;
static UserInfoCallback login_cb;
static void *login_arg;
static LogoutCallback logout_cb;
static void *logout_arg;
static int events[MAX_EVENTS];
static int event_count;
static char grants[MAX_GRANTS][FIELD];
static int grant_count;
static char payment_url[4096];

/* Copies src into a fixed field, cut at a UTF-8 character boundary and NUL-terminated. */
static void put(char *dst, size_t size, const char *src)
{
    size_t n = src ? strlen(src) : 0;
    if (n >= size) {
        n = size - 1;
        while (n > 0 && ((unsigned char)src[n] & 0xC0) == 0x80)
            n--;
    }
    if (n)
        memcpy(dst, src, n);
    dst[n] = '\0';
}

/* UTF-16 (LPWStr) to UTF-8, cut to fit. */
static void utf16_to_utf8(const uint16_t *s, char *out, size_t size)
{
    size_t o = 0;
    out[0] = '\0';
    if (!s)
        return;
    while (*s) {
        uint32_t c = *s++;
        char buf[4];
        size_t n;
        if (c >= 0xD800 && c < 0xDC00 && *s >= 0xDC00 && *s < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*s++ - 0xDC00);
        if (c < 0x80) {
            buf[0] = (char)c; n = 1;
        } else if (c < 0x800) {
            buf[0] = (char)(0xC0 | (c >> 6)); buf[1] = (char)(0x80 | (c & 0x3F)); n = 2;
        } else if (c < 0x10000) {
            buf[0] = (char)(0xE0 | (c >> 12)); buf[1] = (char)(0x80 | ((c >> 6) & 0x3F));
            buf[2] = (char)(0x80 | (c & 0x3F)); n = 3;
        } else {
            buf[0] = (char)(0xF0 | (c >> 18)); buf[1] = (char)(0x80 | ((c >> 12) & 0x3F));
            buf[2] = (char)(0x80 | ((c >> 6) & 0x3F)); buf[3] = (char)(0x80 | (c & 0x3F)); n = 4;
        }
        if (o + n >= size)
            break;
        memcpy(out + o, buf, n);
        o += n;
    }
    out[o] = '\0';
}

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t')
        s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n'))
        *--e = '\0';
    return s;
}

/* Reads <folder>/usersystem.ini into *out; 1 when the file was read and names a user id. */
static int read_setting(const char *folder, UserInfoStruct *out)
{
    char path[4096], line[2 * FIELD];
    FILE *f;
    const char *dir = (folder && *folder) ? folder : ".";
    size_t dl = strlen(dir);
    const char *sep = (dl && dir[dl - 1] == '/') ? "" : "/";

    memset(out, 0, sizeof *out);
    snprintf(path, sizeof path, "%s%susersystem.ini", dir, sep);
    f = fopen(path, "r");
    if (!f) {
        fprintf(stderr, "UserSystemSDK stand-in: cannot read the setting %s\n", path);
        return 0;
    }
    while (fgets(line, sizeof line, f)) {
        char *l = trim(line), *eq, *key, *val;
        if (*l == ';' || *l == '#' || *l == '[' || !(eq = strchr(l, '=')))
            continue;
        *eq = '\0';
        key = trim(l);
        val = trim(eq + 1);
        if (strcmp(key, "userid") == 0) {
            put(out->userid, FIELD, val);
        } else if (strcmp(key, "nickname") == 0) {
            put(out->nickname, FIELD, val);
        } else if (strcmp(key, "headIcon") == 0) {
            if (*val == '\0' || *val == '/' || strstr(val, "://")) {
                put(out->headIcon, FIELD, val);
            } else {
                char full[4096];
                snprintf(full, sizeof full, "%s%s%s", dir, sep, val);
                put(out->headIcon, FIELD, full);
            }
        }
    }
    fclose(f);
    if (!out->userid[0]) {
        fprintf(stderr, "UserSystemSDK stand-in: the setting %s names no userid\n", path);
        return 0;
    }
    return 1;
}

static void queue_event(int ev)
{
    if (event_count < MAX_EVENTS)
        events[event_count++] = ev;
}

static int granted(const char *id)
{
    for (int i = 0; i < grant_count; i++)
        if (strcmp(grants[i], id) == 0)
            return 1;
    return 0;
}

EXPORT void *CreateInstance(void)
{
    return &instance;
}

EXPORT int DllOnInit(const char *productid, void *hwnd, const char *mainpath)
{
    UserInfoStruct read;
    int ok;
    (void)hwnd;
    ok = read_setting(mainpath, &read);
    pthread_mutex_lock(&lock);
    put(product, FIELD, productid);
    if (ok)
        account = read;
    inited = ok;
    pthread_mutex_unlock(&lock);
    return ok;
}

EXPORT int DllIsLogin(UserInfoStruct *info)
{
    int res;
    pthread_mutex_lock(&lock);
    res = logged_in;
    if (info) {
        if (res)
            *info = account;
        else
            memset(info, 0, sizeof *info);
    }
    pthread_mutex_unlock(&lock);
    return res;
}

EXPORT void DllShowLoginDlg(void)
{
    pthread_mutex_lock(&lock);
    if (inited)
        queue_event(EVENT_LOGIN);
    else
        fprintf(stderr, "UserSystemSDK stand-in: login dialog before a successful DllOnInit: no account to log in\n");
    pthread_mutex_unlock(&lock);
}

EXPORT void SetUserInfoCallBack(UserInfoCallback cb, void *pVoid)
{
    pthread_mutex_lock(&lock);
    login_cb = cb;
    login_arg = pVoid;
    pthread_mutex_unlock(&lock);
}

EXPORT void DllLogout(void)
{
    pthread_mutex_lock(&lock);
    queue_event(EVENT_LOGOUT);
    pthread_mutex_unlock(&lock);
}

EXPORT void SetLogoutNotifyCallBack(LogoutCallback cb, void *pVoid)
{
    pthread_mutex_lock(&lock);
    logout_cb = cb;
    logout_arg = pVoid;
    pthread_mutex_unlock(&lock);
}

/* The host's message pump: delivers the oldest pending login or logout; true when it delivered one. */
EXPORT int PreTranslateMessage(void *pMSG)
{
    int ev;
    UserInfoStruct info;
    UserInfoCallback lcb = NULL;
    LogoutCallback ocb = NULL;
    void *arg = NULL;
    (void)pMSG;

    pthread_mutex_lock(&lock);
    if (event_count == 0) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    ev = events[0];
    memmove(events, events + 1, (size_t)(--event_count) * sizeof events[0]);
    if (ev == EVENT_LOGIN) {
        logged_in = 1;
        info = account;
        lcb = login_cb;
        arg = login_arg;
    } else {
        logged_in = 0;
        ocb = logout_cb;
        arg = logout_arg;
    }
    pthread_mutex_unlock(&lock);

    /* Called without the lock: the host's handler calls back into DllIsLogin and DllGetPermission. */
    if (lcb)
        lcb(&info, arg);
    if (ocb)
        ocb(arg);
    return 1;
}

EXPORT int DllGetPermission(const uint16_t *permissionId, PermissionInfoEx *info, const uint16_t *productId)
{
    char id[FIELD], prod[FIELD];
    int res;
    utf16_to_utf8(permissionId, id, sizeof id);
    utf16_to_utf8(productId, prod, sizeof prod);

    pthread_mutex_lock(&lock);
    res = logged_in && granted(id);
    if (info) {
        memset(info, 0, sizeof *info);
        if (logged_in) {
            memcpy(info->userid, account.userid, FIELD);
            memcpy(info->nickname, account.nickname, FIELD);
            memcpy(info->headIcon, account.headIcon, FIELD);
        }
        put(info->permissionId, FIELD, id);
        put(info->vipLevel, FIELD, res ? "1" : "0");
        put(info->msg, FIELD, !logged_in ? "not logged in" : res ? "granted by a test" : "not purchased");
        put(info->isOutNumber, sizeof info->isOutNumber, "0");
        put(info->productId, FIELD, prod[0] ? prod : product);
    }
    pthread_mutex_unlock(&lock);
    return res;
}

EXPORT void DllShowPaymentDlg(const uint16_t *url)
{
    pthread_mutex_lock(&lock);
    utf16_to_utf8(url, payment_url, sizeof payment_url);
    fprintf(stderr, "UserSystemSDK stand-in: payment page %s (nothing is paid or granted)\n", payment_url);
    pthread_mutex_unlock(&lock);
}

/* Test-only: grants (granted != 0) or takes back a permission. Called only from tests. */
EXPORT int UserSystemTest_SetPermission(const uint16_t *permissionId, int granted_)
{
    char id[FIELD];
    int i;
    utf16_to_utf8(permissionId, id, sizeof id);
    pthread_mutex_lock(&lock);
    for (i = 0; i < grant_count && strcmp(grants[i], id) != 0; i++)
        ;
    if (granted_ && i == grant_count && grant_count < MAX_GRANTS)
        put(grants[grant_count++], FIELD, id);
    else if (!granted_ && i < grant_count)
        memmove(grants[i], grants[i + 1], (size_t)(--grant_count - i) * FIELD);
    pthread_mutex_unlock(&lock);
    return 1;
}
