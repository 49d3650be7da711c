/* Stand-in for the time-stamp authority (TSA) that an Evviria host names by URL and the SDK's
 * TimeStampServer sends its requests to: an RFC 3161 time-stamp server over HTTP on this machine.
 *
 *   tsa PORT      serves http://127.0.0.1:PORT/ (PORT 0: a free port), prints that URL as its
 *                 first line, and runs until it is killed or its standard input closes.
 *
 * Each POST's body is a TimeStampReq (DER); the reply is the TimeStampResp OpenSSL's TS
 * functions make, signed with an EC key and a self-signed certificate (extended key usage
 * timeStamping, critical) made at start: no key or certificate is kept anywhere. */
#define _POSIX_C_SOURCE 200809L

#include <openssl/ts.h>
#include <openssl/x509v3.h>

#include <arpa/inet.h>
#include <netinet/in.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <unistd.h>

static X509* self_signed(EVP_PKEY* key)
{
    X509* cert = X509_new();
    X509_set_version(cert, 2);
    ASN1_INTEGER_set(X509_get_serialNumber(cert), 1);
    X509_gmtime_adj(X509_getm_notBefore(cert), -24 * 3600);
    X509_gmtime_adj(X509_getm_notAfter(cert), 365L * 24 * 3600);
    X509_NAME* name = X509_get_subject_name(cert);
    X509_NAME_add_entry_by_txt(name, "CN", MBSTRING_ASC, (const unsigned char*)"Evviria stand-in TSA", -1, -1, 0);
    X509_set_issuer_name(cert, name);
    X509_set_pubkey(cert, key);
    X509_EXTENSION* eku = X509V3_EXT_conf_nid(NULL, NULL, NID_ext_key_usage, "critical,timeStamping");
    X509_add_ext(cert, eku, -1);
    X509_EXTENSION_free(eku);
    X509_sign(cert, key, EVP_sha256());
    return cert;
}

/* One HTTP exchange: the request's body through the TS context, the response's DER back. */
static void serve(int fd, TS_RESP_CTX* ctx)
{
    char buf[65536];
    size_t n = 0;
    char* body = NULL;
    long length = -1;
    while (n < sizeof buf - 1) {
        ssize_t r = recv(fd, buf + n, sizeof buf - 1 - n, 0);
        if (r <= 0) break;
        n += (size_t)r;
        buf[n] = '\0';
        if (!body && (body = strstr(buf, "\r\n\r\n"))) {
            body += 4;
            for (char* h = strchr(buf, '\n'); h && h < body; h = strchr(h + 1, '\n'))
                if (strncasecmp(h + 1, "Content-Length:", 15) == 0) length = strtol(h + 16, NULL, 10);
        }
        if (body && length >= 0 && (long)(buf + n - body) >= length) break;
    }
    unsigned char* der = NULL;
    int size = 0;
    if (body && strncmp(buf, "POST ", 5) == 0 && length >= 0 && (long)(buf + n - body) >= length) {
        BIO* in = BIO_new_mem_buf(body, (int)length);
        TS_RESP* resp = TS_RESP_create_response(ctx, in);
        size = resp ? i2d_TS_RESP(resp, &der) : 0;
        TS_RESP_free(resp);
        BIO_free(in);
    }
    char head[160];
    int h = size > 0 ? snprintf(head, sizeof head, "HTTP/1.0 200 OK\r\nContent-Type: application/timestamp-reply\r\n"
                                                    "Content-Length: %d\r\nConnection: close\r\n\r\n", size)
                     : snprintf(head, sizeof head, "HTTP/1.0 400 Bad Request\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
    if (send(fd, head, (size_t)h, MSG_NOSIGNAL) == h && size > 0) send(fd, der, (size_t)size, MSG_NOSIGNAL);
    OPENSSL_free(der);
}

int main(int argc, char** argv)
{
    if (argc != 2) {
        fprintf(stderr, "usage: %s PORT (0: a free port)\n", argv[0]);
        return 2;
    }
    EVP_PKEY* key = EVP_EC_gen("P-256");
    X509* cert = self_signed(key);
    TS_RESP_CTX* ctx = TS_RESP_CTX_new();
    TS_RESP_CTX_set_signer_cert(ctx, cert);
    TS_RESP_CTX_set_signer_key(ctx, key);
    ASN1_OBJECT* policy = OBJ_txt2obj("1.3.6.1.4.1.99999.1", 1);
    TS_RESP_CTX_set_def_policy(ctx, policy);
    TS_RESP_CTX_add_md(ctx, EVP_sha256());
    TS_RESP_CTX_add_md(ctx, EVP_sha384());
    TS_RESP_CTX_add_md(ctx, EVP_sha512());

    int server = socket(AF_INET, SOCK_STREAM, 0);
    int on = 1;
    setsockopt(server, SOL_SOCKET, SO_REUSEADDR, &on, sizeof on);
    struct sockaddr_in at = {0};
    at.sin_family = AF_INET;
    at.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    at.sin_port = htons((unsigned short)atoi(argv[1]));
    socklen_t len = sizeof at;
    if (bind(server, (struct sockaddr*)&at, sizeof at) != 0 || listen(server, 16) != 0 ||
        getsockname(server, (struct sockaddr*)&at, &len) != 0) {
        perror("tsa");
        return 1;
    }
    printf("http://127.0.0.1:%d/\n", ntohs(at.sin_port));
    fflush(stdout);
    struct pollfd fds[2] = {{server, POLLIN, 0}, {STDIN_FILENO, POLLIN, 0}};
    char ignored[256];
    while (poll(fds, 2, -1) > 0) {
        if (fds[1].revents && read(STDIN_FILENO, ignored, sizeof ignored) <= 0) break;
        if (!(fds[0].revents & POLLIN)) continue;
        int fd = accept(server, NULL, NULL);
        if (fd < 0) continue;
        serve(fd, ctx);
        close(fd);
    }
    return 0;
}
