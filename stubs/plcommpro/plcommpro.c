/*
 * Stand-in for plcommpro.dll (PullSDK), the access-controller SDK that the management centre's ZKC4
 * device (021) calls. Built as libplcommpro.so (Mono maps plcommpro.dll to it); it exports only the
 * functions that ZKC4 calls: Connect, Disconnect and SearchDevice.
 *
 * Connect accepts "protocol=TCP,ipaddress=<ip>,port=...": a controller answers at any address. SearchDevice
 * reports the lines "<ip> <name>" of cameras.txt in the working directory (or $ALPRSDK_STUB_DIR) as
 * "MAC=...,IP=<ip>,...\r\n" lines.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_CONNECTION 256
#define SEARCH_BUFFER 65536

static char connections[MAX_CONNECTION][64];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

int32_t Connect(const char *parameters)
{
    const char *ip = parameters ? strstr(parameters, "ipaddress=") : NULL;
    if (!ip) return 0;
    ip += strlen("ipaddress=");
    size_t n = strcspn(ip, ",");
    if (n == 0 || n >= sizeof connections[0]) return 0;
    pthread_mutex_lock(&lock);
    for (int i = 1; i < MAX_CONNECTION; i++)
        if (!connections[i][0]) {
            memcpy(connections[i], ip, n);
            connections[i][n] = 0;
            pthread_mutex_unlock(&lock);
            return i;
        }
    pthread_mutex_unlock(&lock);
    return 0;
}

void Disconnect(int32_t handle)
{
    if (handle <= 0 || handle >= MAX_CONNECTION) return;
    pthread_mutex_lock(&lock);
    connections[handle][0] = 0;
    pthread_mutex_unlock(&lock);
}

int32_t SearchDevice(const char *commType, const char *address, char *buffer)
{
    char path[512], line[512];
    const char *dir = getenv("ALPRSDK_STUB_DIR");
    snprintf(path, sizeof path, "%s/cameras.txt", dir && *dir ? dir : ".");
    buffer[0] = 0;
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    int found = 0;
    size_t used = 0;
    while (fgets(line, sizeof line, f)) {
        char ip[64] = "", name[128] = "";
        if (sscanf(line, "%63s %127s", ip, name) < 1) continue;
        found++;
        int n = snprintf(buffer + used, SEARCH_BUFFER - used,
                         "MAC=02:00:00:00:00:%02X,IP=%s,NetMask=255.255.255.0,GATEIPAddress=,SN=%s,Device=%s\r\n",
                         found & 0xFF, ip, name, name);
        if (n < 0 || used + n >= SEARCH_BUFFER) break;
        used += n;
    }
    fclose(f);
    return found;
}
