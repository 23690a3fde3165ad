/*
 * Stand-in for VLPRSDK.dll, the IP-camera SDK that the management centre's BRALENO device (021, through
 * ZKIPCSDK) calls. Built as libVLPRSDK.so (Mono maps VLPRSDK.dll to it); it exports only the functions
 * that BRALENO calls.
 *
 * The camera is driven through CGI requests (VLPR_CGIValue): opening the gate (Group=VlprManualAlarmOut),
 * data for the LED screen and voice on its serial port (Group=VlprUartTransfer, TextContent = hex bytes)
 * and other settings are appended to camera-actions.log in the working directory (or $ALPRSDK_STUB_DIR)
 * as "<time> OpenGate|Transfer|Set <ip> <detail>". Pictures taken from the live view are drawn as a grey
 * BMP of the view's size.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAX_LOGIN 256

static struct { int open; char ip[64]; int playing; } logins[MAX_LOGIN];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int setup = 0;

static void stub_path(char *out, size_t size, const char *name)
{
    const char *dir = getenv("ALPRSDK_STUB_DIR");
    snprintf(out, size, "%s/%s", dir && *dir ? dir : ".", name);
}

static void record(const char *what, const char *ip, const char *detail)
{
    char path[512], when[32];
    stub_path(path, sizeof path, "camera-actions.log");
    pthread_mutex_lock(&lock);
    FILE *f = fopen(path, "a");
    if (f) {
        time_t now = time(NULL);
        strftime(when, sizeof when, "%Y-%m-%d %H:%M:%S", localtime(&now));
        fprintf(f, "%s %s %s %s\n", when, what, ip, detail ? detail : "");
        fclose(f);
    }
    pthread_mutex_unlock(&lock);
}

/* Value of key in a query string "a=1&b=2", copied to out. */
static int query_value(const char *query, const char *key, char *out, size_t size)
{
    size_t len = strlen(key);
    for (const char *p = query; p && *p; p = strchr(p, '&') ? strchr(p, '&') + 1 : NULL) {
        if (strncmp(p, key, len) == 0 && p[len] == '=') {
            const char *v = p + len + 1, *end = strchr(v, '&');
            size_t n = end ? (size_t)(end - v) : strlen(v);
            if (n >= size) n = size - 1;
            memcpy(out, v, n);
            out[n] = 0;
            return 1;
        }
    }
    return 0;
}

int32_t VLPR_Setup(void)
{
    setup = 1;
    return 0;
}

int32_t VLPR_Open(const char *ip, int32_t port, const char *user, const char *password)
{
    if (!setup || !ip || !*ip) return -1;
    pthread_mutex_lock(&lock);
    for (int i = 1; i < MAX_LOGIN; i++)
        if (!logins[i].open) {
            logins[i].open = 1;
            logins[i].playing = 0;
            snprintf(logins[i].ip, sizeof logins[i].ip, "%s", ip);
            pthread_mutex_unlock(&lock);
            return i;
        }
    pthread_mutex_unlock(&lock);
    return -1;
}

int32_t VLPR_Close(int32_t login)
{
    if (login <= 0 || login >= MAX_LOGIN || !logins[login].open) return 0;
    logins[login].open = 0;
    logins[login].playing = 0;
    return 1;
}

/* The play handle is the login's number. */
int32_t VLPR_StartRealPlay(int32_t login, int32_t streamMode, void *hWnd)
{
    if (login <= 0 || login >= MAX_LOGIN || !logins[login].open) return -1;
    logins[login].playing = 1;
    return login;
}

int32_t VLPR_StopRealPlay(int32_t play)
{
    if (play <= 0 || play >= MAX_LOGIN || !logins[play].playing) return 0;
    logins[play].playing = 0;
    return 1;
}

/* A CGI request "http://<ip>[:port]/cgi/vlpr_set?<query>" to a camera. */
int32_t VLPR_CGIValue(const char *url, uint8_t *reply, const char *user, const char *password, int32_t waitMs, int32_t port)
{
    char ip[64] = "", value[1024] = "";
    const char *host = url ? strstr(url, "://") : NULL, *query;
    if (!host) return 0;
    host += 3;
    size_t n = strcspn(host, ":/");
    if (n >= sizeof ip) return 0;
    memcpy(ip, host, n);
    ip[n] = 0;
    if (!strstr(url, "/cgi/vlpr_set?")) return 0;
    query = strchr(url, '?') + 1;
    if (query_value(query, "Group", value, sizeof value) && strcmp(value, "VlprManualAlarmOut") == 0) {
        char out[32] = "";
        query_value(query, "AlarmOutNum", out, sizeof out);
        snprintf(value, sizeof value, "AlarmOutNum=%s", out);
        record("OpenGate", ip, value);
    } else if (strcmp(value, "VlprUartTransfer") == 0 && query_value(query, "TextContent", value, sizeof value)) {
        record("Transfer", ip, value);
    } else {
        record("Set", ip, query);
    }
    return 1;
}

/* Writes a grey 704x576 24-bit BMP (the live view's picture) to fileName. */
int32_t VLPR_CapturePicture(int32_t play, const char *fileName, uint32_t picType)
{
    if (play <= 0 || play >= MAX_LOGIN || !logins[play].playing || !fileName) return 0;
    const int32_t w = 704, h = 576, row = w * 3, size = 54 + row * h;
    uint8_t header[54] = { 'B', 'M' };
    *(int32_t *)(header + 2) = size;
    *(int32_t *)(header + 10) = 54;
    *(int32_t *)(header + 14) = 40;
    *(int32_t *)(header + 18) = w;
    *(int32_t *)(header + 22) = h;
    *(int16_t *)(header + 26) = 1;
    *(int16_t *)(header + 28) = 24;
    *(int32_t *)(header + 34) = row * h;
    FILE *f = fopen(fileName, "wb");
    if (!f) return 0;
    fwrite(header, 1, sizeof header, f);
    uint8_t *pixels = malloc(row);
    memset(pixels, 0x69, row);
    for (int y = 0; y < h; y++) fwrite(pixels, 1, row, f);
    free(pixels);
    fclose(f);
    return 1;
}
