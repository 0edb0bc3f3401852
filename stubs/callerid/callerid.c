/*
 * Stand-in for the caller-ID device library (a native device driver) that Program declares with
 * DllImport. It reads the device's events from the text file that the environment variable
 * CALLERID_EVENTS names, one event a line, in the numbers LocalServer.callerIdElapsed reads:
 *   <event> <device> <line> [value]
 *   1 answer, 2 caller number, 3 hook on (value: seconds), 4 hook off, 5 dialled number,
 *   6 ring (value: count), 7 line disconnect, 8 missed call (value: count),
 *   9 device connect, 10 device disconnect (device only)
 * GetNewAnswer returns the next unread event's number (0 when there is none) and the matching
 * Get... call returns its values. SendLastCommandToNetwork sends the last event's line over UDP
 * to the given address, on the port that CALLERID_UDP_PORT names (default 6000).
 */
#include <arpa/inet.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

static long offset;
static char last[300];
static int event;
static intptr_t device, line, number;
static char value[300];

short GetNewAnswer(char *buffer)
{
    const char *path = getenv("CALLERID_EVENTS");
    FILE *file;
    char text[300];
    if (path == NULL || (file = fopen(path, "r")) == NULL)
        return 0;
    event = 0;
    if (fseek(file, offset, SEEK_SET) == 0 && fgets(text, sizeof text, file) != NULL && strchr(text, '\n') != NULL)
    {
        long d = 0, l = 0;
        offset = ftell(file);
        value[0] = '\0';
        if (sscanf(text, "%d %ld %ld %299s", &event, &d, &l, value) >= 2)
        {
            device = d;
            line = l;
            number = atol(value);
            text[strcspn(text, "\r\n")] = '\0';
            strcpy(last, text);
            strcpy(buffer, text);
        }
        else
            event = 0;
    }
    fclose(file);
    return (short)event;
}

void GetAnswer(intptr_t *d, intptr_t *l) { *d = device; *l = line; }
void GetCallerID(intptr_t *d, intptr_t *l, char *phone) { *d = device; *l = line; strcpy(phone, value); }
void GetHockOn(intptr_t *d, intptr_t *l, int *seconds) { *d = device; *l = line; *seconds = (int)number; }
void GetHockOff(intptr_t *d, intptr_t *l) { *d = device; *l = line; }
void GetDialNumber2(intptr_t *d, intptr_t *l, char *dialled) { *d = device; *l = line; strcpy(dialled, value); }
void GetRing(intptr_t *d, intptr_t *l, intptr_t *count) { *d = device; *l = line; *count = number; }
void GetLineDisconnect(intptr_t *d, intptr_t *l) { *d = device; *l = line; }
void GetMissedCall(intptr_t *d, intptr_t *l, intptr_t *count) { *d = device; *l = line; *count = number; }
void GetDeviceConnect(intptr_t *d, intptr_t *baud, intptr_t *parity) { *d = device; *baud = 9600; *parity = 0; }
void GetDeviceDisConnect(intptr_t *d) { *d = device; }

void GetTransactionPOS(intptr_t *type, intptr_t *amount, intptr_t *status, intptr_t *error,
                       intptr_t *date, intptr_t *time, intptr_t *ref, intptr_t *stan)
{
    *type = *amount = *status = *error = *date = *time = *ref = *stan = 0;
}

void SendLastCommandToNetwork(const char *ip)
{
    const char *port = getenv("CALLERID_UDP_PORT");
    struct sockaddr_in to;
    int sock;
    if (last[0] == '\0')
        return;
    memset(&to, 0, sizeof to);
    to.sin_family = AF_INET;
    to.sin_port = htons(port != NULL ? atoi(port) : 6000);
    if (inet_pton(AF_INET, ip, &to.sin_addr) != 1 || (sock = socket(AF_INET, SOCK_DGRAM, 0)) < 0)
        return;
    sendto(sock, last, strlen(last), 0, (struct sockaddr *)&to, sizeof to);
    close(sock);
}
