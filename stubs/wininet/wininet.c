/*
 * Stand-in for wininet.dll (InternetOpen, InternetConnect, FtpPutFile, InternetCloseHandle) and
 * kernel32's FormatMessage/LoadLibrary/FreeLibrary, for the calls src/clsftp_win32.cs makes under
 * Mono (mapped by <dllmap> in src/App.config). FTP upload in passive mode over plain sockets.
 * Errors: the function fails and errno holds the WinINet error code (Mono's SetLastError reads errno).
 */
#include <arpa/inet.h>
#include <errno.h>
#include <netdb.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_INTERNET_TIMEOUT 12002
#define ERROR_INTERNET_EXTENDED_ERROR 12003
#define ERROR_INTERNET_NAME_NOT_RESOLVED 12007
#define ERROR_INTERNET_LOGIN_FAILURE 12015
#define ERROR_INTERNET_CANNOT_CONNECT 12029
#define ERROR_INTERNET_CONNECTION_ABORTED 12030

typedef struct { int magic; int sock; } HINET;

static HINET *new_handle(int sock)
{
    HINET *h = calloc(1, sizeof(HINET));
    h->magic = 0x494e4554;
    h->sock = sock;
    return h;
}

static int dial(const char *host, unsigned port)
{
    struct addrinfo hints = {0}, *ai;
    char p[8];
    int s;
    struct timeval tv = {10, 0};
    hints.ai_family = AF_INET;
    hints.ai_socktype = SOCK_STREAM;
    snprintf(p, sizeof p, "%u", port);
    if (getaddrinfo(host, p, &hints, &ai) != 0)
    {
        errno = ERROR_INTERNET_NAME_NOT_RESOLVED;
        return -1;
    }
    s = socket(AF_INET, SOCK_STREAM | SOCK_CLOEXEC, 0);
    setsockopt(s, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);
    setsockopt(s, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
    if (connect(s, ai->ai_addr, ai->ai_addrlen) != 0)
    {
        close(s);
        s = -1;
        errno = ERROR_INTERNET_CANNOT_CONNECT;
    }
    freeaddrinfo(ai);
    return s;
}

/* recv/send that resume after signals (Mono's GC interrupts system calls). */
static int recv1(int s, char *c)
{
    ssize_t k;
    while ((k = recv(s, c, 1, 0)) < 0 && errno == EINTR)
        ;
    return k == 1;
}

static int send_all(int s, const char *b, size_t n)
{
    while (n > 0)
    {
        ssize_t k = send(s, b, n, MSG_NOSIGNAL);
        if (k < 0 && errno == EINTR)
            continue;
        if (k <= 0)
            return 0;
        b += k;
        n -= k;
    }
    return 1;
}

/* Reads one (possibly multi-line) reply; returns its code, text in buf. */
static int reply(int s, char *buf, size_t n)
{
    size_t len = 0;
    int code = 0;
    for (;;)
    {
        char c;
        size_t start = len;
        while (recv1(s, &c))
        {
            if (len + 1 < n)
                buf[len++] = c;
            if (c == '\n')
                break;
        }
        if (len == start)
        {
            errno = ERROR_INTERNET_CONNECTION_ABORTED;
            return -1;
        }
        buf[len] = 0;
        if (start == 0)
            code = atoi(buf);
        if (len - start >= 4 && buf[start + 3] == ' ' && atoi(buf + start) == code)
            return code;
    }
}

static int cmd(int s, const char *fmt, const char *arg, char *buf, size_t n)
{
    char line[1024];
    int l = snprintf(line, sizeof line, fmt, arg);
    if (!send_all(s, line, l))
    {
        errno = ERROR_INTERNET_CONNECTION_ABORTED;
        return -1;
    }
    return reply(s, buf, n);
}

void *InternetOpen(const char *agent, unsigned access, const char *proxy, const char *bypass, unsigned flags)
{
    return new_handle(-1);
}

void *InternetConnect(void *hi, const char *server, unsigned port, const char *user, const char *pass,
                      unsigned service, unsigned flags, unsigned ctx)
{
    char buf[1024];
    int c, s;
    if (!hi)
    {
        errno = ERROR_INVALID_HANDLE;
        return NULL;
    }
    if ((s = dial(server, port ? port : 21)) < 0)
        return NULL;
    if ((c = reply(s, buf, sizeof buf)) != 220)
        goto fail;
    c = cmd(s, "USER %s\r\n", user ? user : "anonymous", buf, sizeof buf);
    if (c == 331)
        c = cmd(s, "PASS %s\r\n", pass ? pass : "", buf, sizeof buf);
    if (c == 230)
        return new_handle(s);
fail:
    if (c > 0)
        errno = ERROR_INTERNET_LOGIN_FAILURE;
    close(s);
    return NULL;
}

int FtpPutFile(void *hc, const char *local, const char *remote, unsigned flags, unsigned ctx)
{
    HINET *h = hc;
    char buf[1024], host[64];
    unsigned a[6];
    char *p;
    int d, c, n, err = 0;
    FILE *f;
    if (!h || h->sock < 0)
    {
        errno = ERROR_INVALID_HANDLE;
        return 0;
    }
    char path[4096];
    snprintf(path, sizeof path, "%s", local);
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    if (!(f = fopen(path, "rb")))
    {
        errno = ERROR_FILE_NOT_FOUND;
        return 0;
    }
    if (cmd(h->sock, "TYPE %s\r\n", (flags & 3) == 1 ? "A" : "I", buf, sizeof buf) != 200
        || cmd(h->sock, "PASV\r\n%s", "", buf, sizeof buf) != 227
        || !(p = strchr(buf, '('))
        || sscanf(p, "(%u,%u,%u,%u,%u,%u", &a[0], &a[1], &a[2], &a[3], &a[4], &a[5]) != 6)
        goto ext;
    snprintf(host, sizeof host, "%u.%u.%u.%u", a[0], a[1], a[2], a[3]);
    if ((d = dial(host, a[4] * 256 + a[5])) < 0)
    {
        fclose(f);
        return 0;
    }
    c = cmd(h->sock, "STOR %s\r\n", remote, buf, sizeof buf);
    if (c != 125 && c != 150)
    {
        close(d);
        goto ext;
    }
    while ((n = fread(buf, 1, sizeof buf, f)) > 0)
        if (!send_all(d, buf, n))
        {
            err = ERROR_INTERNET_CONNECTION_ABORTED;
            break;
        }
    shutdown(d, SHUT_WR);
    close(d);
    fclose(f);
    if (reply(h->sock, buf, sizeof buf) != 226 || err)
    {
        errno = err ? err : ERROR_INTERNET_EXTENDED_ERROR;
        return 0;
    }
    return 1;
ext:
    fclose(f);
    errno = ERROR_INTERNET_EXTENDED_ERROR;
    return 0;
}

int InternetCloseHandle(void *hv)
{
    HINET *h = hv;
    char buf[256];
    if (!h || h->magic != 0x494e4554)
    {
        errno = ERROR_INVALID_HANDLE;
        return 0;
    }
    if (h->sock >= 0)
    {
        cmd(h->sock, "QUIT\r\n%s", "", buf, sizeof buf);
        close(h->sock);
    }
    h->magic = 0;
    free(h);
    return 1;
}

void *LoadLibrary(const char *name)
{
    return (void *)1;
}

int FreeLibrary(void *h)
{
    return 1;
}

int FormatMessage(unsigned flags, void *src, int id, int lang, char *buf, int size, void *args)
{
    const char *t;
    switch (id)
    {
    case ERROR_FILE_NOT_FOUND: t = "The system cannot find the file specified."; break;
    case ERROR_INVALID_HANDLE: t = "The handle is invalid."; break;
    case ERROR_INTERNET_TIMEOUT: t = "The operation timed out"; break;
    case ERROR_INTERNET_EXTENDED_ERROR: t = "An extended error was returned from the server."; break;
    case ERROR_INTERNET_NAME_NOT_RESOLVED: t = "The server name or address could not be resolved"; break;
    case ERROR_INTERNET_LOGIN_FAILURE: t = "The request to connect and log on to an FTP server failed."; break;
    case ERROR_INTERNET_CANNOT_CONNECT: t = "The attempt to connect to the server failed."; break;
    case ERROR_INTERNET_CONNECTION_ABORTED: t = "The connection with the server has been terminated."; break;
    default: return 0;
    }
    snprintf(buf, size, "%s\r\n", t);
    return (int)strlen(buf);
}
