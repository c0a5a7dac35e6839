/*
 * Stand-in for the card-reader unit and its native library VSeries.dll, which can't be had here.
 * It is not the maker's library: it exports only the entry points that DeviceCommands in
 * src/Program.cs calls, with the signatures declared there, and keeps one simulated unit in
 * memory. It makes no network or serial connection. Built into libVSeries.so by src/Project.csproj.
 */
#include <arpa/inet.h>
#include <stdio.h>

#define ERR_NO_HANDLE (-1)
#define ERR_OPEN_FAILED (-2)

/* The one simulated unit. Its polling mode lasts across close and reopen within one run. */
static struct
{
    int open;
    unsigned wiegand;
    unsigned keypad;
} unit;

static void *open_unit(int *err)
{
    unit.open = 1;
    *err = 0;
    return &unit;
}

static int is_open(void *handle)
{
    return handle == (void *)&unit && unit.open;
}

void *BII_Open_TCPIP_Unit_MT(const char *host, unsigned short port, int conn_timeout, int *err)
{
    struct in_addr address;

    if (host == NULL || inet_pton(AF_INET, host, &address) != 1)
    {
        *err = ERR_OPEN_FAILED;
        return NULL;
    }
    return open_unit(err);
}

void *BII_Open_COM_Unit_MT(int comm_port, int net_id, int *err)
{
    if (comm_port < 1)
    {
        *err = ERR_OPEN_FAILED;
        return NULL;
    }
    return open_unit(err);
}

int BII_Set_Baud_Rate_MT(void *handle, int baud_rate)
{
    if (!is_open(handle))
        return ERR_NO_HANDLE;
    fprintf(stderr, "VSeries stand-in: baud rate %d\n", baud_rate);
    return 1;
}

/* 0: idle. */
int BII_Status_MT(void *handle)
{
    return is_open(handle) ? 0 : ERR_NO_HANDLE;
}

int BII_Get_Polling_Mode_MT(void *handle, unsigned *wiegand, unsigned *keypad, unsigned *reserved1, unsigned *reserved2)
{
    if (!is_open(handle))
        return ERR_NO_HANDLE;
    *wiegand = unit.wiegand;
    *keypad = unit.keypad;
    *reserved1 = 0;
    *reserved2 = 0;
    return 1;
}

int BII_Set_Polling_Mode_MT(void *handle, unsigned wiegand, unsigned keypad, unsigned reserved1, unsigned reserved2, int async)
{
    if (!is_open(handle))
        return ERR_NO_HANDLE;
    unit.wiegand = wiegand;
    unit.keypad = keypad;
    return 1;
}

int BII_Close_Unit_MT(void *handle)
{
    if (!is_open(handle))
        return ERR_NO_HANDLE;
    unit.open = 0;
    return 1;
}
