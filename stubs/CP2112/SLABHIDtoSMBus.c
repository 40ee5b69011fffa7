/*
 * スタンドイン: Silicon Labs SLABHIDtoSMBus.dll (CP2112 HID-SMBus ブリッジのドライバ、機器) の代わり。
 * CP2112 が1台つながっていることにし、2バイトの SMBus 書き込みをコマンドワードとして
 * ターミナルスタンドイン (stubs/Terminal、Modbus/TCP) の AnyWire アドレス 0 へ中継し、その応答を
 * 次の読み出しの2バイト(上位が先)として返す。中継先は環境変数 SLAB_CP2112_TERMINAL ("IP:ポート"、
 * 既定 127.0.0.1:502)。gcc -shared -fPIC -o libSLABHIDtoSMBus.so SLABHIDtoSMBus.c
 */
#include <arpa/inet.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define HID_SMBUS_SUCCESS 0x00
#define HID_SMBUS_INVALID_HANDLE 0x02
#define HID_SMBUS_INVALID_PARAMETER 0x04
#define HID_SMBUS_READ_ERROR 0x10
#define HID_SMBUS_WRITE_ERROR 0x11
#define HID_SMBUS_S0_IDLE 0x00
#define HID_SMBUS_S0_COMPLETE 0x02
#define REG_ANSWER 32
#define REG_COMMAND 1056
#define WAIT_TRIES 500

static struct {
    int opened;
    int sock;
    unsigned short transaction;
    int pending;
    unsigned char answer[2];
} dev = { 0, -1, 0, 0, { 0, 0 } };

static int terminal_connect(void)
{
    const char *target = getenv("SLAB_CP2112_TERMINAL");
    char host[64] = "127.0.0.1";
    int port = 502;
    struct sockaddr_in addr;
    if (target && *target) {
        const char *colon = strchr(target, ':');
        size_t len = colon ? (size_t)(colon - target) : strlen(target);
        if (len < sizeof(host)) {
            memcpy(host, target, len);
            host[len] = 0;
        }
        if (colon) port = atoi(colon + 1);
    }
    dev.sock = socket(AF_INET, SOCK_STREAM, 0);
    memset(&addr, 0, sizeof(addr));
    addr.sin_family = AF_INET;
    addr.sin_port = htons((unsigned short)port);
    if (dev.sock < 0 || inet_pton(AF_INET, host, &addr.sin_addr) != 1 ||
        connect(dev.sock, (struct sockaddr *)&addr, sizeof(addr)) != 0) {
        if (dev.sock >= 0) close(dev.sock);
        dev.sock = -1;
        return -1;
    }
    return 0;
}

static int read_exact(unsigned char *buf, int len)
{
    int got = 0;
    while (got < len) {
        ssize_t n = recv(dev.sock, buf + got, len - got, 0);
        if (n <= 0) return -1;
        got += (int)n;
    }
    return 0;
}

/* function 04 (1 register) or 06; returns the register value or -1 */
static int modbus(unsigned char function, unsigned short reg, unsigned short value)
{
    unsigned char frame[12], head[7], pdu[256];
    int len;
    if (dev.sock < 0 && terminal_connect() != 0) return -1;
    dev.transaction++;
    frame[0] = dev.transaction >> 8; frame[1] = dev.transaction & 0xFF;
    frame[2] = 0; frame[3] = 0; frame[4] = 0; frame[5] = 6; frame[6] = 0;
    frame[7] = function; frame[8] = reg >> 8; frame[9] = reg & 0xFF;
    frame[10] = value >> 8; frame[11] = value & 0xFF;
    if (send(dev.sock, frame, sizeof(frame), 0) != (ssize_t)sizeof(frame) || read_exact(head, 7) != 0) goto fail;
    len = ((head[4] << 8) | head[5]) - 1;
    if (len < 2 || len > (int)sizeof(pdu) || read_exact(pdu, len) != 0 || pdu[0] != function) goto fail;
    if (function == 0x04) return len >= 4 ? ((pdu[2] << 8) | pdu[3]) : -1;
    return value;
fail:
    close(dev.sock);
    dev.sock = -1;
    return -1;
}

int HidSmbus_GetNumDevices(unsigned int *numDevices, unsigned short vid, unsigned short pid)
{
    (void)vid; (void)pid;
    if (!numDevices) return HID_SMBUS_INVALID_PARAMETER;
    *numDevices = 1;
    return HID_SMBUS_SUCCESS;
}

int HidSmbus_Open(void **device, unsigned int deviceNum, unsigned short vid, unsigned short pid)
{
    (void)vid; (void)pid;
    if (!device || deviceNum != 0) return HID_SMBUS_INVALID_PARAMETER;
    dev.opened = 1;
    dev.pending = 0;
    *device = &dev;
    return HID_SMBUS_SUCCESS;
}

int HidSmbus_Close(void *device)
{
    if (device != &dev) return HID_SMBUS_INVALID_HANDLE;
    if (dev.sock >= 0) close(dev.sock);
    dev.sock = -1;
    dev.opened = 0;
    return HID_SMBUS_SUCCESS;
}

int HidSmbus_IsOpened(void *device, int *opened)
{
    if (!opened) return HID_SMBUS_INVALID_PARAMETER;
    *opened = (device == &dev) && dev.opened;
    return HID_SMBUS_SUCCESS;
}

int HidSmbus_SetSmbusConfig(void *device, unsigned int bitRate, unsigned char address, int autoReadRespond,
                            unsigned short writeTimeout, unsigned short readTimeout, int sclLowTimeout, unsigned short transferRetries)
{
    (void)bitRate; (void)address; (void)autoReadRespond; (void)writeTimeout; (void)readTimeout;
    (void)sclLowTimeout; (void)transferRetries;
    return (device == &dev && dev.opened) ? HID_SMBUS_SUCCESS : HID_SMBUS_INVALID_HANDLE;
}

/* 2バイト = コマンドワード。ビット15を反転して書き、応答のビット15がそろうまで待つ */
int HidSmbus_WriteRequest(void *device, unsigned char slaveAddress, unsigned char *buffer, unsigned char numBytesToWrite)
{
    int last, answer = -1, i;
    unsigned short word;
    (void)slaveAddress;
    if (device != &dev || !dev.opened) return HID_SMBUS_INVALID_HANDLE;
    if (!buffer || numBytesToWrite != 2) return HID_SMBUS_INVALID_PARAMETER;
    last = modbus(0x04, REG_ANSWER, 1);
    if (last < 0) return HID_SMBUS_WRITE_ERROR;
    word = (unsigned short)((~last & 0x8000) | (((buffer[0] << 8) | buffer[1]) & 0x7FFF));
    if (modbus(0x06, REG_COMMAND, word) < 0) return HID_SMBUS_WRITE_ERROR;
    for (i = 0; i < WAIT_TRIES; i++) {
        answer = modbus(0x04, REG_ANSWER, 1);
        if (answer < 0) return HID_SMBUS_WRITE_ERROR;
        if ((answer & 0x8000) == (word & 0x8000)) break;
        usleep(1000);
    }
    if (i == WAIT_TRIES) return HID_SMBUS_WRITE_ERROR;
    dev.answer[0] = (unsigned char)(answer >> 8);
    dev.answer[1] = (unsigned char)answer;
    dev.pending = 1;
    return HID_SMBUS_SUCCESS;
}

int HidSmbus_ReadRequest(void *device, unsigned char slaveAddress, unsigned short numBytesToRead)
{
    (void)slaveAddress;
    if (device != &dev || !dev.opened) return HID_SMBUS_INVALID_HANDLE;
    return numBytesToRead == 2 ? HID_SMBUS_SUCCESS : HID_SMBUS_INVALID_PARAMETER;
}

int HidSmbus_ForceReadResponse(void *device, unsigned short numBytesToRead)
{
    if (device != &dev || !dev.opened) return HID_SMBUS_INVALID_HANDLE;
    return numBytesToRead == 2 ? HID_SMBUS_SUCCESS : HID_SMBUS_INVALID_PARAMETER;
}

int HidSmbus_GetReadResponse(void *device, unsigned char *status, unsigned char *buffer, unsigned char bufferSize, unsigned char *numBytesRead)
{
    if (device != &dev || !dev.opened) return HID_SMBUS_INVALID_HANDLE;
    if (!status || !buffer || !numBytesRead || bufferSize < 2) return HID_SMBUS_INVALID_PARAMETER;
    if (!dev.pending) {
        *status = HID_SMBUS_S0_IDLE;
        *numBytesRead = 0;
        return HID_SMBUS_READ_ERROR;
    }
    buffer[0] = dev.answer[0];
    buffer[1] = dev.answer[1];
    *numBytesRead = 2;
    *status = HID_SMBUS_S0_COMPLETE;
    dev.pending = 0;
    return HID_SMBUS_SUCCESS;
}

int HidSmbus_CancelTransfer(void *device)
{
    if (device != &dev || !dev.opened) return HID_SMBUS_INVALID_HANDLE;
    dev.pending = 0;
    return HID_SMBUS_SUCCESS;
}
