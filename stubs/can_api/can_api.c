/*
 * Stand-in for the CAN adapter's native library can_api.dll (a device that can't be had here).
 * Built with gcc into libcan_api.so next to each program, where Mono finds it for can_api.dll.
 * It holds no bus: a frame written in LoopBack mode comes back to the same handle's CAN_Read,
 * in Normal mode it goes nowhere, and ListenOnly can't transmit. Only the calls the programs
 * make are here, with the frame laid out as their CAN_MSG struct.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <time.h>
#include <unistd.h>

typedef struct
{
    uint32_t Id;
    uint8_t Size;
    uint8_t Data[8];
    uint8_t Flags;
    uint16_t TimeStamp;
} CAN_MSG;

#define MAX_HANDLES 16
#define QUEUE_SIZE 1024
#define CAN_ERR_OK 1
#define CAN_ERR_ERR (-1)
#define CAN_ERR_PARAMETER (-3)
#define CAN_ERR_NOT_OPEN (-4)
#define CAN_ERR_INSTANCE (-11)
#define CAN_TIMESTAMP_ON 1
#define MODE_LISTEN_ONLY 1
#define MODE_LOOPBACK 2
#define STATUS_NORMAL 0x08

typedef struct
{
    int open;
    char port[33];
    uint32_t code, mask, mode;
    int flags, sent;
    struct timespec opened;
    CAN_MSG queue[QUEUE_SIZE];
    int head, count;
} Channel;

static Channel channels[MAX_HANDLES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static Channel *channel(int handle)
{
    if (handle < 1 || handle > MAX_HANDLES || !channels[handle - 1].open)
        return NULL;
    return &channels[handle - 1];
}

static uint16_t millis_since(const struct timespec *start)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    long long ms = (now.tv_sec - start->tv_sec) * 1000LL + (now.tv_nsec - start->tv_nsec) / 1000000;
    return (uint16_t)(ms % 65536);
}

int CAN_Open(const char *port, const char *bitrate, const char *code, const char *mask, int flags, uint32_t mode)
{
    if (port == NULL || port[0] == '\0' || bitrate == NULL)
        return CAN_ERR_PARAMETER;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_HANDLES; i++)
    {
        Channel *c = &channels[i];
        if (c->open)
            continue;
        memset(c, 0, sizeof(*c));
        c->open = 1;
        snprintf(c->port, sizeof(c->port), "%s", port);
        c->code = code ? (uint32_t)strtoul(code, NULL, 16) : 0;
        c->mask = mask ? (uint32_t)strtoul(mask, NULL, 16) : 0;
        c->flags = flags;
        c->mode = mode;
        clock_gettime(CLOCK_MONOTONIC, &c->opened);
        pthread_mutex_unlock(&lock);
        return i + 1;
    }
    pthread_mutex_unlock(&lock);
    return CAN_ERR_INSTANCE;
}

int CAN_Write(int handle, const CAN_MSG *frames)
{
    int result = CAN_ERR_OK;
    pthread_mutex_lock(&lock);
    Channel *c = channel(handle);
    if (c == NULL || frames == NULL)
        result = c == NULL ? CAN_ERR_NOT_OPEN : CAN_ERR_PARAMETER;
    else if (c->mode == MODE_LISTEN_ONLY)
        result = CAN_ERR_ERR;
    else
    {
        c->sent = 1;
        /* The acceptance filter: a frame passes when its Id matches the code on every mask bit. */
        if (c->mode == MODE_LOOPBACK && ((frames[0].Id ^ c->code) & c->mask) == 0 && c->count < QUEUE_SIZE)
        {
            CAN_MSG *m = &c->queue[(c->head + c->count++) % QUEUE_SIZE];
            *m = frames[0];
            m->TimeStamp = (c->flags & CAN_TIMESTAMP_ON) ? millis_since(&c->opened) : 0;
        }
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int CAN_Read(int handle, CAN_MSG *frame)
{
    pthread_mutex_lock(&lock);
    Channel *c = channel(handle);
    if (c == NULL)
    {
        pthread_mutex_unlock(&lock);
        return CAN_ERR_NOT_OPEN;
    }
    if (c->count > 0)
    {
        *frame = c->queue[c->head];
        c->head = (c->head + 1) % QUEUE_SIZE;
        c->count--;
        pthread_mutex_unlock(&lock);
        return 1;
    }
    pthread_mutex_unlock(&lock);
    /* Nothing waiting: pause briefly so that the callers' polling loops don't spin a core. */
    usleep(2000);
    return 0;
}

int CAN_Flush(int handle)
{
    pthread_mutex_lock(&lock);
    Channel *c = channel(handle);
    if (c != NULL)
        c->head = c->count = 0;
    pthread_mutex_unlock(&lock);
    return c == NULL ? CAN_ERR_NOT_OPEN : 0;
}

int CAN_Close(int handle)
{
    pthread_mutex_lock(&lock);
    Channel *c = channel(handle);
    if (c != NULL)
        c->open = 0;
    pthread_mutex_unlock(&lock);
    return c == NULL ? CAN_ERR_NOT_OPEN : 0;
}

int CAN_Status(int handle)
{
    pthread_mutex_lock(&lock);
    Channel *c = channel(handle);
    int status = c == NULL ? CAN_ERR_NOT_OPEN : (c->sent ? STATUS_NORMAL : 0x00);
    pthread_mutex_unlock(&lock);
    return status;
}

int CAN_Version(int handle, char *buf)
{
    pthread_mutex_lock(&lock);
    Channel *c = channel(handle);
    if (c != NULL)
        strcpy(buf, "STUB-1.0\r\n");
    pthread_mutex_unlock(&lock);
    return c == NULL ? CAN_ERR_NOT_OPEN : 0;
}

int CAN_SN(int handle, char *buf)
{
    pthread_mutex_lock(&lock);
    Channel *c = channel(handle);
    if (c != NULL)
        sprintf(buf, "%s\r\n", c->port);
    pthread_mutex_unlock(&lock);
    return c == NULL ? CAN_ERR_NOT_OPEN : 0;
}
