/*
 * Stand-in for the native IHIS2.dll card middleware (a smart-card reader and the insurer's online
 * service, neither of which can be had here). It exports the nine cdecl functions that
 * 005_IHIS2Proxy imports, with UTF-16 strings and the same size-then-fill protocol: a call with
 * *size == 0 reports the size of the answer (in UTF-16 units, with the terminator) and returns the
 * status code; a call with a buffer and *size > 0 fills the buffer with that answer. Answers are
 * XML computed from the inputs. Readers and certificates come from the environment
 * (IHIS2_READERS="name:card;..." with card 1 or 0, IHIS2_CERTIFICATES="name;...").
 * Status codes: 0 ok, 2 no server, 3 unknown handle, 4 bad request, 5 unknown certificate.
 * Built with gcc into libIHIS2.so by IHIS2.targets; not thread-safe.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_HANDLES 64
#define EXPORT __attribute__((visibility("default")))

typedef uint16_t wchar16;

struct session { int open; char server[256]; int port; };
static struct session sessions[MAX_HANDLES];

/* The answer of the last sizing call of each function (and handle), handed out by the fill call. */
struct pending { char key[32]; char *answer; int code; };
static struct pending pendings[MAX_HANDLES * 4];

static char *utf8_from16(const wchar16 *s)
{
    size_t n = 0, i = 0, o = 0;
    if (s == NULL) return strdup("");
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) { c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00); i++; }
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = 0xC0 | (c >> 6); out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | (c >> 12); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | (c >> 18); out[o++] = 0x80 | ((c >> 12) & 0x3F); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
    }
    out[o] = 0;
    return out;
}

/* Writes s as UTF-16 into buf (room for cap units) and returns the units needed, terminator included. */
static int utf16_from8(const char *s, wchar16 *buf, int cap)
{
    int o = 0;
    const unsigned char *p = (const unsigned char *)s;
    while (*p) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = ((c & 0x07) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (c >= 0xE0) { c = ((c & 0x0F) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0) { c = ((c & 0x1F) << 6) | (p[0] & 0x3F); p += 1; }
        if (c >= 0x10000) {
            c -= 0x10000;
            if (buf && o + 1 < cap) { buf[o] = 0xD800 + (c >> 10); buf[o + 1] = 0xDC00 + (c & 0x3FF); }
            o += 2;
        } else {
            if (buf && o < cap) buf[o] = (wchar16)c;
            o++;
        }
    }
    if (buf && o < cap) buf[o] = 0;
    return o + 1;
}

static char *format(const char *fmt, ...) __attribute__((format(printf, 1, 2)));
#include <stdarg.h>
static char *format(const char *fmt, ...)
{
    va_list ap, ap2;
    va_start(ap, fmt);
    va_copy(ap2, ap);
    int n = vsnprintf(NULL, 0, fmt, ap);
    char *out = malloc(n + 1);
    vsnprintf(out, n + 1, fmt, ap2);
    va_end(ap2);
    va_end(ap);
    return out;
}

static char *error_xml(int code, const char *message)
{
    return format("<Error><Code>%d</Code><Message>%s</Message></Error>", code, message);
}

static struct pending *pending_for(const char *function, int handle)
{
    char key[32];
    snprintf(key, sizeof key, "%s/%d", function, handle);
    for (int i = 0; i < MAX_HANDLES * 4; i++)
        if (strcmp(pendings[i].key, key) == 0) return &pendings[i];
    for (int i = 0; i < MAX_HANDLES * 4; i++)
        if (pendings[i].key[0] == 0) { strcpy(pendings[i].key, key); return &pendings[i]; }
    return &pendings[0];
}

/* The sizing call keeps the answer (taking ownership) and reports its size; the fill call copies it. */
static int answer(const char *function, int handle, wchar16 *buf, int *size, char *xml, int code)
{
    struct pending *p = pending_for(function, handle);
    if (*size == 0 || buf == NULL) {
        free(p->answer);
        p->answer = xml;
        p->code = code;
        *size = utf16_from8(xml, NULL, 0);
        return code;
    }
    free(xml);
    if (p->answer == NULL) return 4;
    utf16_from8(p->answer, buf, *size);
    return p->code;
}

static int valid_handle(int handle)
{
    return handle > 0 && handle <= MAX_HANDLES && sessions[handle - 1].open;
}

static const char *env_or(const char *name, const char *fallback)
{
    const char *v = getenv(name);
    return v ? v : fallback;
}

/* 64-bit FNV-1a digest of n bytes, as 16 hex digits. */
static void digest_hex(const char *s, size_t n, char out[17])
{
    uint64_t h = 14695981039346656037ULL;
    for (size_t i = 0; i < n; i++) { h ^= (unsigned char)s[i]; h *= 1099511628211ULL; }
    snprintf(out, 17, "%016llx", (unsigned long long)h);
}

EXPORT int Login(const wchar16 *servername, int port, wchar16 *xmlData, int *size)
{
    if (*size != 0 && xmlData != NULL) return answer("Login", 0, xmlData, size, NULL, 0);
    char *server = utf8_from16(servername);
    if (server[0] == 0) { free(server); return answer("Login", 0, xmlData, size, error_xml(2, "No server"), 2); }
    int handle = 0;
    for (int i = 0; i < MAX_HANDLES && handle == 0; i++)
        if (!sessions[i].open) { handle = i + 1; sessions[i].open = 1; snprintf(sessions[i].server, sizeof sessions[i].server, "%s", server); sessions[i].port = port; }
    char *xml = handle ? format("<LoginResponse><Handle>%d</Handle><Server>%s</Server><Port>%d</Port></LoginResponse>", handle, server, port)
                       : error_xml(3, "No free handle");
    free(server);
    return answer("Login", 0, xmlData, size, xml, handle ? 0 : 3);
}

EXPORT int Logout(int handle, wchar16 *xmlData, int *size)
{
    if (*size != 0 && xmlData != NULL) return answer("Logout", 0, xmlData, size, NULL, 0);
    if (!valid_handle(handle)) return answer("Logout", 0, xmlData, size, error_xml(3, "Unknown handle"), 3);
    sessions[handle - 1].open = 0;
    return answer("Logout", 0, xmlData, size, format("<LogoutResponse><Handle>%d</Handle></LogoutResponse>", handle), 0);
}

static int data_call(const char *function, int handle, wchar16 *xmlData, int *size)
{
    if (*size != 0) return answer(function, handle, xmlData, size, NULL, 0);
    if (!valid_handle(handle)) return answer(function, handle, xmlData, size, error_xml(3, "Unknown handle"), 3);
    char *request = utf8_from16(xmlData);
    struct session *s = &sessions[handle - 1];
    char *xml = request[0] == '<'
        ? format("<%sResponse><Handle>%d</Handle><Server>%s:%d</Server><Length>%zu</Length><Request>%s</Request></%sResponse>",
                 function, handle, s->server, s->port, strlen(request), request, function)
        : error_xml(4, "Request is not XML");
    int code = request[0] == '<' ? 0 : 4;
    free(request);
    return answer(function, handle, xmlData, size, xml, code);
}

EXPORT int GetData(int handle, wchar16 *xmlData, int *size) { return data_call("GetData", handle, xmlData, size); }

EXPORT int SetData(int handle, wchar16 *xmlData, int *size) { return data_call("SetData", handle, xmlData, size); }

EXPORT int VerifySystem(int verificationType, wchar16 *xmlData, int *size)
{
    if (*size != 0 && xmlData != NULL) return answer("VerifySystem", 0, xmlData, size, NULL, 0);
    int open = 0;
    for (int i = 0; i < MAX_HANDLES; i++) open += sessions[i].open;
    return answer("VerifySystem", 0, xmlData, size,
                  format("<VerifySystemResponse><VerificationType>%d</VerificationType><OpenSessions>%d</OpenSessions><Status>OK</Status></VerifySystemResponse>", verificationType, open), 0);
}

/* The readers as XML; returns how many hold a card. */
static int readers_xml(char **out)
{
    char *list = strdup(env_or("IHIS2_READERS", "IHIS2 Stand-in Reader 0:1;IHIS2 Stand-in Reader 1:0"));
    char *xml = strdup("");
    int withCard = 0, index = 0;
    for (char *item = strtok(list, ";"); item; item = strtok(NULL, ";"), index++) {
        char *colon = strrchr(item, ':');
        int card = colon && atoi(colon + 1) == 1;
        if (colon) *colon = 0;
        withCard += card;
        char *next = format("%s<Reader><Name>%s</Name><CardPresent>%d</CardPresent>%s</Reader>", xml, item, card,
                            card ? format("<CardNumber>%09d</CardNumber>", 100000000 + index) : "");
        free(xml);
        xml = next;
    }
    free(list);
    *out = xml;
    return withCard;
}

EXPORT int GetKZZ(int handle, wchar16 *xmlData, int *size)
{
    if (*size != 0 && xmlData != NULL) return answer("GetKZZ", 0, xmlData, size, NULL, 0);
    char *readers;
    int withCard = readers_xml(&readers);
    char *xml = withCard ? format("<KZZ>%s</KZZ>", readers) : error_xml(4, "No card in any reader");
    free(readers);
    return answer("GetKZZ", 0, xmlData, size, xml, withCard ? 0 : 4);
}

EXPORT int GetSmartCardReaderStates(wchar16 *xmlData, int *size, int *summary)
{
    char *readers;
    *summary = readers_xml(&readers);
    if (*size != 0 && xmlData != NULL) { free(readers); return answer("Readers", 0, xmlData, size, NULL, 0); }
    return answer("Readers", 0, xmlData, size, format("<SmartCardReaders>%s</SmartCardReaders>", readers), 0);
}

EXPORT int ListCertificates(wchar16 *certificateList, int *size)
{
    if (*size != 0 && certificateList != NULL) return answer("Certificates", 0, certificateList, size, NULL, 0);
    char *list = strdup(env_or("IHIS2_CERTIFICATES", "IHIS2 Stand-in Signing;IHIS2 Stand-in Authentication"));
    char *xml = strdup("<Certificates>");
    for (char *item = strtok(list, ";"); item; item = strtok(NULL, ";")) {
        char *next = format("%s<Certificate>%s</Certificate>", xml, item);
        free(xml);
        xml = next;
    }
    free(list);
    char *done = format("%s</Certificates>", xml);
    free(xml);
    return answer("Certificates", 0, certificateList, size, done, 0);
}

static int known_certificate(const char *name)
{
    char *list = strdup(env_or("IHIS2_CERTIFICATES", "IHIS2 Stand-in Signing;IHIS2 Stand-in Authentication"));
    int found = 0;
    for (char *item = strtok(list, ";"); item; item = strtok(NULL, ";")) found |= strcmp(item, name) == 0;
    free(list);
    return found;
}

EXPORT int SignXMLElement(wchar16 *xmlData, int *size, const wchar16 *tagName, const wchar16 *certificateName)
{
    if (*size != 0) return answer("Sign", 0, xmlData, size, NULL, 0);
    char *xml = utf8_from16(xmlData), *tag = utf8_from16(tagName), *cert = utf8_from16(certificateName);
    char *open = format("<%s", tag), *close = format("</%s>", tag);
    char *start = strstr(xml, open), *end = start ? strstr(start, close) : NULL;
    char *content = start ? strchr(start, '>') : NULL;
    char *result;
    int code = 0;
    if (!known_certificate(cert)) { result = error_xml(5, "Unknown certificate"); code = 5; }
    else if (!start || !end || !content || content > end) { result = error_xml(4, "Element not found"); code = 4; }
    else {
        char digest[17];
        content++;
        digest_hex(content, (size_t)(end - content), digest);
        *end = 0;
        result = format("%s<Signature><Certificate>%s</Certificate><DigestMethod>FNV-1a-64</DigestMethod><DigestValue>%s</DigestValue></Signature>%s%s",
                        xml, cert, digest, close, end + strlen(close));
    }
    free(xml); free(tag); free(cert); free(open); free(close);
    return answer("Sign", 0, xmlData, size, result, code);
}
