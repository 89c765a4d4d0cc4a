/*
 * Stand-in for Windows' TPM Base Services (tbs.dll), which these machines lack; the TPM is a
 * device and is not rebuilt either. This library exports the four TBS calls that TpmVistaPipe
 * imports and hands each command to a TPM 1.2 emulator (swtpm) on the Unix socket named by the
 * environment variable TBS_TPM_SOCKET. .NET loads it for DllImport("tbs.dll") as libtbs.dll.so.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/socket.h>
#include <sys/un.h>

#define TBS_SUCCESS               0u
#define TBS_E_INTERNAL_ERROR      0x80284001u
#define TBS_E_BAD_PARAMETER       0x80284002u
#define TBS_E_INVALID_CONTEXT     0x80284004u
#define TBS_E_INSUFFICIENT_BUFFER 0x80284005u
#define TBS_E_IOERROR             0x80284006u
#define TBS_E_TPM_NOT_FOUND       0x8028400Fu

#define TBS_CONTEXT_VERSION_ONE 1u
#define HEADER_SIZE 10u
#define MAX_CONTEXTS 16

/* The socket of each open context; a handle is its index plus one, and 0 marks a free slot. */
static int sockets[MAX_CONTEXTS];

static int context_socket(uint32_t hContext)
{
    if (hContext == 0 || hContext > MAX_CONTEXTS)
        return 0;
    return sockets[hContext - 1];
}

static int transfer(int fd, uint8_t *buf, size_t len, int sending)
{
    while (len > 0) {
        ssize_t n = sending ? write(fd, buf, len) : read(fd, buf, len);
        if (n <= 0)
            return -1;
        buf += n;
        len -= (size_t)n;
    }
    return 0;
}

uint32_t Tbsi_Context_Create(const uint32_t *pContextParams, uint32_t *phContext)
{
    const char *path = getenv("TBS_TPM_SOCKET");
    struct sockaddr_un address;
    int slot, fd;

    if (pContextParams == NULL || phContext == NULL || *pContextParams != TBS_CONTEXT_VERSION_ONE)
        return TBS_E_BAD_PARAMETER;
    if (path == NULL || strlen(path) >= sizeof(address.sun_path))
        return TBS_E_TPM_NOT_FOUND;
    for (slot = 0; slot < MAX_CONTEXTS && sockets[slot] != 0; slot++)
        ;
    if (slot == MAX_CONTEXTS)
        return TBS_E_INTERNAL_ERROR;

    memset(&address, 0, sizeof(address));
    address.sun_family = AF_UNIX;
    strcpy(address.sun_path, path);
    fd = socket(AF_UNIX, SOCK_STREAM, 0);
    if (fd < 0)
        return TBS_E_INTERNAL_ERROR;
    if (connect(fd, (struct sockaddr *)&address, sizeof(address)) != 0) {
        close(fd);
        return TBS_E_TPM_NOT_FOUND;
    }
    sockets[slot] = fd;
    *phContext = (uint32_t)slot + 1;
    return TBS_SUCCESS;
}

uint32_t Tbsi_Context_Close(uint32_t hContext)
{
    int fd = context_socket(hContext);

    if (fd == 0)
        return TBS_E_INVALID_CONTEXT;
    close(fd);
    sockets[hContext - 1] = 0;
    return TBS_SUCCESS;
}

/* Writes the command and reads the whole reply, whose size stands in bytes 2..5 of its header. */
uint32_t Tbsip_Submit_Command(uint32_t hContext, uint8_t locality, uint32_t priority,
                              const uint8_t *pCommandBuf, uint32_t commandBufLen,
                              uint8_t *pResultBuf, uint32_t *pResultBufLen)
{
    int fd = context_socket(hContext);
    uint8_t header[HEADER_SIZE];
    uint8_t *reply;
    uint32_t size;

    (void)locality;
    (void)priority;
    if (fd == 0)
        return TBS_E_INVALID_CONTEXT;
    if (pCommandBuf == NULL || commandBufLen < HEADER_SIZE || pResultBufLen == NULL)
        return TBS_E_BAD_PARAMETER;
    if (transfer(fd, (uint8_t *)pCommandBuf, commandBufLen, 1) != 0)
        return TBS_E_IOERROR;

    if (transfer(fd, header, HEADER_SIZE, 0) != 0)
        return TBS_E_IOERROR;
    size = (uint32_t)header[2] << 24 | (uint32_t)header[3] << 16 | (uint32_t)header[4] << 8 | header[5];
    if (size < HEADER_SIZE)
        return TBS_E_IOERROR;
    reply = malloc(size);
    if (reply == NULL)
        return TBS_E_INTERNAL_ERROR;
    memcpy(reply, header, HEADER_SIZE);
    if (transfer(fd, reply + HEADER_SIZE, size - HEADER_SIZE, 0) != 0) {
        free(reply);
        return TBS_E_IOERROR;
    }
    if (size > *pResultBufLen || pResultBuf == NULL) {
        free(reply);
        return TBS_E_INSUFFICIENT_BUFFER;
    }
    memcpy(pResultBuf, reply, size);
    *pResultBufLen = size;
    free(reply);
    return TBS_SUCCESS;
}

/* Every submission has finished by the time it returns, so there is nothing left to cancel. */
uint32_t Tbsip_Cancel_Commands(uint32_t hContext)
{
    return context_socket(hContext) == 0 ? TBS_E_INVALID_CONTEXT : TBS_SUCCESS;
}
