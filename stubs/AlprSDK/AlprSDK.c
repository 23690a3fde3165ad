/*
 * Stand-in for AlprSDK.dll, the plate-camera SDK that the booth client (001 DeviceSDK.AlprSDK) calls.
 * Built as libAlprSDK.so (Mono maps AlprSDK.dll to it). It exports only the functions the client calls.
 *
 * Cameras: a try feeds plates by appending lines "<camera ip> <plate> [jpeg file]" to camera-feed.txt in
 * the working directory (or $ALPRSDK_STUB_DIR); each line raises the recognition callback of the handle
 * connected to that ip, as the real SDK does when a car passes. Device search reports the lines
 * "<ip> <name>" of cameras.txt. Gate openings and data sent to the voice/LED port are appended to
 * camera-actions.log.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define MAX_HANDLE 4096

typedef struct { int32_t left, right, top, bottom; } XRect;

typedef struct {
    uint8_t szLicense[24];
    int32_t nLetterCount;
    float fConfidence;
    XRect rect;
    uint8_t plateColor;
    uint8_t bDoublePlates;
    uint8_t nDirection;
    char reserve[33];
} PLATERESULT;

typedef struct {
    char szTime[20];
    uint32_t nProcessTime;
    int32_t nPlateNum;
    PLATERESULT pPlate[4];
} LICENSE_PLATE;

typedef struct {
    char szTime[20];
    int32_t nBytesLen;
    uint8_t *pJpgBytes;
} JPG_BYTES;

typedef struct {
    LICENSE_PLATE PlateInfo;
    JPG_BYTES JpgBytes;
    char nReserve[32];
} RECOG_ALL_INFO;

typedef struct { char szIP[32]; /* the rest of DEVINFO is not read */ } DEVINFO;

typedef void (*RecogAllInfoCallback)(RECOG_ALL_INFO *info, void *userData);
typedef void (*DevConnStatusCallback)(int32_t handle, int32_t status);
typedef void (*ServerFindCallback)(int32_t nDeviceType, const char *pDeviceName, const char *pIP, uint8_t *macAddr,
                                   uint16_t wPortWeb, uint16_t wPortListen, const char *pSubMask, const char *pGateway,
                                   const char *pMultiAddr, const char *pDnsAddr, uint16_t wMultiPort, int32_t nChannelNum,
                                   int32_t nFindCount, int32_t dwDeviceID);

typedef struct {
    int inited, connected, video;
    char ip[32];
    RecogAllInfoCallback recog;
    void *recogUser;
    DevConnStatusCallback status;
} Handle;

static Handle handles[MAX_HANDLE];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t watcher;
static int running = 0;

static void stub_path(char *out, size_t size, const char *name)
{
    const char *dir = getenv("ALPRSDK_STUB_DIR");
    snprintf(out, size, "%s/%s", dir && *dir ? dir : ".", name);
}

static void record(const char *what, const char *ip, const char *detail)
{
    char path[512];
    stub_path(path, sizeof path, "camera-actions.log");
    FILE *f = fopen(path, "a");
    if (!f) return;
    time_t now = time(NULL);
    char when[32];
    strftime(when, sizeof when, "%Y-%m-%d %H:%M:%S", localtime(&now));
    fprintf(f, "%s %s %s %s\n", when, what, ip, detail ? detail : "");
    fclose(f);
}

static Handle *get(int32_t id)
{
    return id >= 0 && id < MAX_HANDLE ? &handles[id] : NULL;
}

/* Raises the recognition callback of the handle connected to ip. */
static void feed(const char *ip, const char *plate, const char *jpgFile)
{
    RecogAllInfoCallback cb = NULL;
    void *user = NULL;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_HANDLE && !cb; i++)
        if (handles[i].connected && handles[i].recog && strcmp(handles[i].ip, ip) == 0) {
            cb = handles[i].recog;
            user = handles[i].recogUser;
        }
    pthread_mutex_unlock(&lock);
    if (!cb) return;

    RECOG_ALL_INFO info;
    memset(&info, 0, sizeof info);
    time_t now = time(NULL);
    strftime(info.PlateInfo.szTime, sizeof info.PlateInfo.szTime, "%Y-%m-%d %H:%M:%S", localtime(&now));
    memcpy(info.JpgBytes.szTime, info.PlateInfo.szTime, sizeof info.JpgBytes.szTime);
    info.PlateInfo.nPlateNum = 1;
    strncpy((char *)info.PlateInfo.pPlate[0].szLicense, plate, sizeof info.PlateInfo.pPlate[0].szLicense - 1);
    info.PlateInfo.pPlate[0].nLetterCount = (int32_t)strlen(plate);
    info.PlateInfo.pPlate[0].fConfidence = 1.0f;

    uint8_t *jpg = NULL;
    if (jpgFile && *jpgFile) {
        FILE *f = fopen(jpgFile, "rb");
        if (f) {
            fseek(f, 0, SEEK_END);
            long len = ftell(f);
            fseek(f, 0, SEEK_SET);
            jpg = malloc(len > 0 ? len : 1);
            if (jpg && len > 0 && fread(jpg, 1, len, f) == (size_t)len) {
                info.JpgBytes.pJpgBytes = jpg;
                info.JpgBytes.nBytesLen = (int32_t)len;
            }
            fclose(f);
        }
    }
    cb(&info, user);
    free(jpg);
}

/* Follows camera-feed.txt from its end as it was when watching started. */
static void *watch(void *arg)
{
    char path[512], line[512];
    long offset = -1;
    stub_path(path, sizeof path, "camera-feed.txt");
    while (running) {
        FILE *f = fopen(path, "r");
        if (f) {
            fseek(f, 0, SEEK_END);
            long end = ftell(f);
            if (offset < 0 || end < offset) offset = end;
            fseek(f, offset, SEEK_SET);
            while (fgets(line, sizeof line, f) && strchr(line, '\n')) {
                offset = ftell(f);
                char ip[64] = "", plate[64] = "", jpgFile[400] = "";
                if (sscanf(line, "%63s %63s %399s", ip, plate, jpgFile) >= 2) feed(ip, plate, jpgFile);
            }
            fclose(f);
        } else if (offset < 0) {
            offset = 0;
        }
        usleep(200 * 1000);
    }
    return NULL;
}

int32_t AlprSDK_Startup(void *hNotifyWnd, uint32_t nCommandID)
{
    pthread_mutex_lock(&lock);
    if (!running) {
        running = 1;
        pthread_create(&watcher, NULL, watch, NULL);
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

int32_t AlprSDK_Cleanup(void)
{
    pthread_mutex_lock(&lock);
    int wasRunning = running;
    running = 0;
    memset(handles, 0, sizeof handles);
    pthread_mutex_unlock(&lock);
    if (wasRunning) pthread_join(watcher, NULL);
    return 0;
}

int32_t AlprSDK_SearchAllCameras(uint32_t nTimeout, ServerFindCallback callback)
{
    char path[512], line[512];
    stub_path(path, sizeof path, "cameras.txt");
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    static uint8_t mac[6] = { 0x02, 0, 0, 0, 0, 0 };
    int found = 0;
    while (fgets(line, sizeof line, f)) {
        char ip[64] = "", name[128] = "";
        if (sscanf(line, "%63s %127s", ip, name) < 1) continue;
        found++;
        mac[5] = (uint8_t)found;
        callback(0, name, ip, mac, 80, 8131, "255.255.255.0", "", "", "", 0, 1, found, found);
    }
    fclose(f);
    return 0;
}

int32_t AlprSDK_InitHandle(int32_t id, void *hVideoWnd)
{
    Handle *h = get(id);
    if (!h) return -1;
    pthread_mutex_lock(&lock);
    memset(h, 0, sizeof *h);
    h->inited = 1;
    pthread_mutex_unlock(&lock);
    return 0;
}

int32_t AlprSDK_UnInitHandle(int32_t id)
{
    Handle *h = get(id);
    if (!h) return -1;
    pthread_mutex_lock(&lock);
    memset(h, 0, sizeof *h);
    pthread_mutex_unlock(&lock);
    return 0;
}

int32_t AlprSDK_SetDevConnStatusCallBack(int32_t id, DevConnStatusCallback callback)
{
    Handle *h = get(id);
    if (!h || !h->inited) return -1;
    h->status = callback;
    return 0;
}

int32_t AlprSDK_ConnectDev(int32_t id, DEVINFO *dev, int32_t type)
{
    Handle *h = get(id);
    if (!h || !h->inited || !dev || !dev->szIP[0]) return -1;
    pthread_mutex_lock(&lock);
    strncpy(h->ip, dev->szIP, sizeof h->ip - 1);
    h->connected = 1;
    pthread_mutex_unlock(&lock);
    if (h->status) h->status(id, 1);
    return 0;
}

int32_t AlprSDK_DisConnectDev(int32_t id)
{
    Handle *h = get(id);
    if (!h || !h->connected) return -1;
    h->connected = 0;
    h->video = 0;
    if (h->status) h->status(id, 0);
    return 0;
}

int32_t AlprSDK_StartVideo(int32_t id)
{
    Handle *h = get(id);
    if (!h || !h->connected) return -1;
    h->video = 1;
    return 0;
}

int32_t AlprSDK_StopVideo(int32_t id)
{
    Handle *h = get(id);
    if (!h) return -1;
    h->video = 0;
    return 0;
}

int32_t AlprSDK_CreateRecogAllInfoTask(int32_t id, RecogAllInfoCallback callback, void *userData)
{
    Handle *h = get(id);
    if (!h || !h->inited) return -1;
    pthread_mutex_lock(&lock);
    h->recog = callback;
    h->recogUser = userData;
    pthread_mutex_unlock(&lock);
    return 0;
}

int32_t AlprSDK_ClearRecogAllInfoTask(int32_t id)
{
    Handle *h = get(id);
    if (!h) return -1;
    pthread_mutex_lock(&lock);
    h->recog = NULL;
    pthread_mutex_unlock(&lock);
    return 0;
}

int32_t AlprSDK_OpenGate(int32_t id)
{
    Handle *h = get(id);
    if (!h || !h->connected) return -1;
    record("OpenGate", h->ip, NULL);
    return 0;
}

int32_t AlprSDK_CommTransparentTransfer(int32_t id, const uint8_t *data, int32_t len)
{
    Handle *h = get(id);
    if (!h || !h->connected || !data || len <= 0) return -1;
    char hex[1024] = "";
    for (int i = 0; i < len && i < 500; i++) sprintf(hex + 2 * i, "%02X", data[i]);
    record("Transfer", h->ip, hex);
    return 0;
}
