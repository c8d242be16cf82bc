/* Stand-in for the game's native helper LauncherDll.dll, so the launcher runs under Mono
 * on Linux. Steam is faked from environment variables, user data and "Steam Cloud" are
 * plain files, strings come from a text table, and signing/encoding is a real reversible
 * transform keyed by a text key (SHA-256 signature + SHA-256 counter-mode XOR).
 *
 * Settings (read on every call): LAUNCHER_STEAM_RUNNING, LAUNCHER_STEAM_INIT,
 * LAUNCHER_STEAM_LOGGED_ON, LAUNCHER_STEAM_LANGUAGE, LAUNCHER_STEAM_ID, LAUNCHER_TICKET_TTL,
 * LAUNCHER_USER_DATA_DIR, LAUNCHER_CLOUD_DIR, LAUNCHER_STAGING, LAUNCHER_DISPLAY_MODES,
 * LAUNCHER_TEXT_KEY, LAUNCHER_STRINGS.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

#define HW_SUCCESS 0
#define HW_FAILED (-1)
#define HW_INVALID_ARGUMENT (-2)
#define HW_NOT_FOUND (-4)
#define HW_INVALID_ENCRYPTED_FILE_FORMAT (-1003)
#define HW_INVALID_HASH_FILE (-1004)
#define HW_INVALID_FILE_SIZE (-1005)
#define HW_INVALID_TEXT_KEY (-1006)

#define SIG_SIZE 32
#define HDR_SIZE 12 /* magic "LDE1", LE32 plain length, 4-byte key check */
#define TEXT_KEY_ID 11001
#define DEFAULT_TEXT_KEY "stub-text-key-0001"
#define PATH_CAP 4096

/* ---------- small helpers ---------- */

static const char *env_str(const char *name, const char *def)
{
    const char *v = getenv(name);
    return (v && *v) ? v : def;
}

static long long env_ll(const char *name, long long def)
{
    const char *v = getenv(name);
    char *end;
    long long n;
    if (!v || !*v) return def;
    n = strtoll(v, &end, 10);
    return *end ? def : n;
}

/* Copies s into buf of size cap; 0 on success, HW_INVALID_ARGUMENT if it does not fit. */
static int put_str(char *buf, size_t cap, const char *s)
{
    size_t n = strlen(s);
    if (!buf || n + 1 > cap) {
        if (buf && cap) buf[0] = 0;
        return HW_INVALID_ARGUMENT;
    }
    memcpy(buf, s, n + 1);
    return HW_SUCCESS;
}

/* mkdir -p */
static int make_dirs(const char *path)
{
    char tmp[PATH_CAP];
    struct stat st;
    size_t i, n = strlen(path);
    if (n == 0 || n >= sizeof tmp) return -1;
    memcpy(tmp, path, n + 1);
    for (i = 1; i <= n; i++) {
        if (tmp[i] == '/' || tmp[i] == 0) {
            char c = tmp[i];
            tmp[i] = 0;
            if (mkdir(tmp, 0755) != 0 && errno != EEXIST) return -1;
            tmp[i] = c;
        }
    }
    return (stat(path, &st) == 0 && S_ISDIR(st.st_mode)) ? 0 : -1;
}

static int make_parent_dirs(const char *path)
{
    char tmp[PATH_CAP];
    char *slash;
    if (strlen(path) >= sizeof tmp) return -1;
    strcpy(tmp, path);
    slash = strrchr(tmp, '/');
    if (!slash || slash == tmp) return 0;
    *slash = 0;
    return make_dirs(tmp);
}

static int write_whole_file(const char *path, const unsigned char *data, size_t len)
{
    FILE *f;
    int ok;
    if (!path || (!data && len)) return HW_INVALID_ARGUMENT;
    if (make_parent_dirs(path) != 0) return HW_FAILED;
    if (!(f = fopen(path, "wb"))) return HW_FAILED;
    ok = fwrite(data, 1, len, f) == len;
    ok = (fclose(f) == 0) && ok;
    return ok ? HW_SUCCESS : HW_FAILED;
}

/* Reads up to len bytes; returns the count read or -1. */
static long read_file_prefix(const char *path, unsigned char *buf, size_t len)
{
    FILE *f;
    size_t n;
    if (!path || (!buf && len)) return -1;
    if (!(f = fopen(path, "rb"))) return -1;
    n = fread(buf, 1, len, f);
    if (ferror(f)) n = (size_t)-1;
    fclose(f);
    return (long)n;
}

static int is_regular_file(const char *path, off_t *size)
{
    struct stat st;
    if (!path || stat(path, &st) != 0 || !S_ISREG(st.st_mode)) return 0;
    if (size) *size = st.st_size;
    return 1;
}

static void default_dir(char *out, size_t cap, const char *env, const char *leaf)
{
    const char *v = getenv(env);
    if (v && *v)
        snprintf(out, cap, "%s", v);
    else
        snprintf(out, cap, "%s/.local/share/launcher-stub/%s", env_str("HOME", "/tmp"), leaf);
}

/* ---------- SHA-256 ---------- */

typedef struct { uint32_t h[8]; uint64_t len; unsigned char buf[64]; size_t n; } sha256_ctx;

static const uint32_t K256[64] = {
    0x428a2f98, 0x71374491, 0xb5c0fbcf, 0xe9b5dba5, 0x3956c25b, 0x59f111f1, 0x923f82a4, 0xab1c5ed5,
    0xd807aa98, 0x12835b01, 0x243185be, 0x550c7dc3, 0x72be5d74, 0x80deb1fe, 0x9bdc06a7, 0xc19bf174,
    0xe49b69c1, 0xefbe4786, 0x0fc19dc6, 0x240ca1cc, 0x2de92c6f, 0x4a7484aa, 0x5cb0a9dc, 0x76f988da,
    0x983e5152, 0xa831c66d, 0xb00327c8, 0xbf597fc7, 0xc6e00bf3, 0xd5a79147, 0x06ca6351, 0x14292967,
    0x27b70a85, 0x2e1b2138, 0x4d2c6dfc, 0x53380d13, 0x650a7354, 0x766a0abb, 0x81c2c92e, 0x92722c85,
    0xa2bfe8a1, 0xa81a664b, 0xc24b8b70, 0xc76c51a3, 0xd192e819, 0xd6990624, 0xf40e3585, 0x106aa070,
    0x19a4c116, 0x1e376c08, 0x2748774c, 0x34b0bcb5, 0x391c0cb3, 0x4ed8aa4a, 0x5b9cca4f, 0x682e6ff3,
    0x748f82ee, 0x78a5636f, 0x84c87814, 0x8cc70208, 0x90befffa, 0xa4506ceb, 0xbef9a3f7, 0xc67178f2};

#define ROR(x, n) (((x) >> (n)) | ((x) << (32 - (n))))

static void sha256_block(sha256_ctx *c, const unsigned char *p)
{
    uint32_t w[64], a, b, d, e, f, g, h, cc, t1, t2;
    int i;
    for (i = 0; i < 16; i++)
        w[i] = (uint32_t)p[4 * i] << 24 | (uint32_t)p[4 * i + 1] << 16 | (uint32_t)p[4 * i + 2] << 8 | p[4 * i + 3];
    for (; i < 64; i++)
        w[i] = w[i - 16] + (ROR(w[i - 15], 7) ^ ROR(w[i - 15], 18) ^ (w[i - 15] >> 3)) + w[i - 7] +
               (ROR(w[i - 2], 17) ^ ROR(w[i - 2], 19) ^ (w[i - 2] >> 10));
    a = c->h[0]; b = c->h[1]; cc = c->h[2]; d = c->h[3];
    e = c->h[4]; f = c->h[5]; g = c->h[6]; h = c->h[7];
    for (i = 0; i < 64; i++) {
        t1 = h + (ROR(e, 6) ^ ROR(e, 11) ^ ROR(e, 25)) + ((e & f) ^ (~e & g)) + K256[i] + w[i];
        t2 = (ROR(a, 2) ^ ROR(a, 13) ^ ROR(a, 22)) + ((a & b) ^ (a & cc) ^ (b & cc));
        h = g; g = f; f = e; e = d + t1; d = cc; cc = b; b = a; a = t1 + t2;
    }
    c->h[0] += a; c->h[1] += b; c->h[2] += cc; c->h[3] += d;
    c->h[4] += e; c->h[5] += f; c->h[6] += g; c->h[7] += h;
}

static void sha256_init(sha256_ctx *c)
{
    static const uint32_t iv[8] = {0x6a09e667, 0xbb67ae85, 0x3c6ef372, 0xa54ff53a,
                                   0x510e527f, 0x9b05688c, 0x1f83d9ab, 0x5be0cd19};
    memcpy(c->h, iv, sizeof iv);
    c->len = 0;
    c->n = 0;
}

static void sha256_update(sha256_ctx *c, const void *data, size_t len)
{
    const unsigned char *p = data;
    c->len += len;
    while (len--) {
        c->buf[c->n++] = *p++;
        if (c->n == 64) { sha256_block(c, c->buf); c->n = 0; }
    }
}

static void sha256_final(sha256_ctx *c, unsigned char out[32])
{
    uint64_t bits = c->len * 8;
    unsigned char pad = 0x80, zero = 0, lenb[8];
    int i;
    sha256_update(c, &pad, 1);
    while (c->n != 56) sha256_update(c, &zero, 1);
    for (i = 0; i < 8; i++) lenb[i] = (unsigned char)(bits >> (56 - 8 * i));
    sha256_update(c, lenb, 8);
    for (i = 0; i < 32; i++) out[i] = (unsigned char)(c->h[i / 4] >> (24 - 8 * (i % 4)));
}

/* SHA-256(key || data) */
static void keyed_hash(const char *key, const unsigned char *data, size_t len, unsigned char out[32])
{
    sha256_ctx c;
    sha256_init(&c);
    sha256_update(&c, key, strlen(key));
    sha256_update(&c, data, len);
    sha256_final(&c, out);
}

/* XOR with keystream block i = SHA-256(key || LE32(i)) */
static void xor_keystream(const char *key, unsigned char *data, size_t len)
{
    unsigned char block[32], ctr[4];
    size_t i;
    for (i = 0; i < len; i++) {
        if (i % 32 == 0) {
            uint32_t n = (uint32_t)(i / 32);
            sha256_ctx c;
            ctr[0] = n & 0xff; ctr[1] = (n >> 8) & 0xff; ctr[2] = (n >> 16) & 0xff; ctr[3] = n >> 24;
            sha256_init(&c);
            sha256_update(&c, key, strlen(key));
            sha256_update(&c, ctr, 4);
            sha256_final(&c, block);
        }
        data[i] ^= block[i % 32];
    }
}

/* ---------- string table ---------- */

static void strings_path(char *out, size_t cap)
{
    const char *v = getenv("LAUNCHER_STRINGS");
    Dl_info info;
    if (v && *v) {
        snprintf(out, cap, "%s", v);
    } else if (dladdr((void *)strings_path, &info) && info.dli_fname && strrchr(info.dli_fname, '/')) {
        int dirlen = (int)(strrchr(info.dli_fname, '/') - info.dli_fname);
        snprintf(out, cap, "%.*s/LauncherDll.strings", dirlen, info.dli_fname);
    } else {
        snprintf(out, cap, "LauncherDll.strings");
    }
}

/* Finds id in the table; copies the value into out (if cap > 0, truncated) and returns its
 * byte length, or -1 if the id is unknown or the table is missing. */
static long lookup_string(unsigned id, char *out, size_t cap)
{
    char path[PATH_CAP], line[PATH_CAP];
    long found = -1;
    FILE *f;
    strings_path(path, sizeof path);
    if (!(f = fopen(path, "r"))) return -1;
    while (found < 0 && fgets(line, sizeof line, f)) {
        char *end;
        unsigned long n;
        size_t len;
        if (line[0] == '#' || line[0] < '0' || line[0] > '9') continue;
        n = strtoul(line, &end, 10);
        if (*end != '\t' || n != id) continue;
        end++;
        len = strcspn(end, "\r\n");
        end[len] = 0;
        found = (long)len;
        if (cap) snprintf(out, cap, "%s", end);
    }
    fclose(f);
    return found;
}

static void text_key(char *out, size_t cap)
{
    const char *v = getenv("LAUNCHER_TEXT_KEY");
    if (v && *v)
        snprintf(out, cap, "%s", v);
    else if (lookup_string(TEXT_KEY_ID, out, cap) <= 0)
        snprintf(out, cap, "%s", DEFAULT_TEXT_KEY);
}

/* ---------- exported entry points ---------- */

int HW_IsSucceeded(int code) { return code >= 0; }

unsigned HW_GetLengthOfRString(unsigned id)
{
    long n = lookup_string(id, NULL, 0);
    return n < 0 ? 0 : (unsigned)n;
}

int HW_LoadString(unsigned id, char *buf, unsigned size)
{
    long n = lookup_string(id, buf, size);
    if (n < 0) {
        if (buf && size) buf[0] = 0;
        return HW_NOT_FOUND;
    }
    if (!buf || (unsigned long)n + 1 > size) {
        if (buf && size) buf[0] = 0;
        return HW_INVALID_ARGUMENT;
    }
    return HW_SUCCESS;
}

/* Steam */

int HW_SteamAPI_IsSteamRunning(void) { return env_ll("LAUNCHER_STEAM_RUNNING", 1) != 0; }

int HW_SteamAPI_RestartAppIfNecessary(unsigned id) { (void)id; return 0; }

int HW_SteamAPI_Init(void) { return env_ll("LAUNCHER_STEAM_INIT", 1) != 0 ? HW_SUCCESS : HW_FAILED; }

int HW_SteamAPI_IsLoggedOn(void) { return env_ll("LAUNCHER_STEAM_LOGGED_ON", 1) != 0; }

void HW_SteamAPI_Shutdown(void) {}

int HW_SteamAPI_GetCurrentGameLanguage(char *buf, unsigned size)
{
    return put_str(buf, size, env_str("LAUNCHER_STEAM_LANGUAGE", "english"));
}

/* Ticket = uppercase hex of "<steamid>:<expiry>", expiry = now + LAUNCHER_TICKET_TTL. */
int HW_SteamAPI_GetSteamAuthTicket(char *buf, unsigned size)
{
    char plain[64];
    unsigned long long id = strtoull(env_str("LAUNCHER_STEAM_ID", "76561198000000001"), NULL, 10);
    long long expiry = (long long)time(NULL) + env_ll("LAUNCHER_TICKET_TTL", 3600);
    int i, n;
    if (id == 0) id = 76561198000000001ULL;
    n = snprintf(plain, sizeof plain, "%llu:%lld", id, expiry);
    if (!buf || (unsigned)(2 * n + 1) > size) {
        if (buf && size) buf[0] = 0;
        return HW_INVALID_ARGUMENT;
    }
    for (i = 0; i < n; i++) sprintf(buf + 2 * i, "%02X", (unsigned char)plain[i]);
    return HW_SUCCESS;
}

/* User data folder (local files) */

int HW_SteamAPI_GetUserDataFolder(char *buf, int len)
{
    char dir[PATH_CAP];
    default_dir(dir, sizeof dir, "LAUNCHER_USER_DATA_DIR", "userdata");
    if (make_dirs(dir) != 0) return HW_FAILED;
    return put_str(buf, len < 0 ? 0 : (size_t)len, dir);
}

int HW_SteamAPI_CatUserFilePath(char *buf, int len, const char *name)
{
    char dir[PATH_CAP], path[2 * PATH_CAP];
    if (!name || !*name) return HW_INVALID_ARGUMENT;
    default_dir(dir, sizeof dir, "LAUNCHER_USER_DATA_DIR", "userdata");
    if (make_dirs(dir) != 0) return HW_FAILED;
    snprintf(path, sizeof path, "%s/%s", dir, name);
    return put_str(buf, len < 0 ? 0 : (size_t)len, path);
}

int HW_SteamAPI_WriteFile(const char *path, const unsigned char *data, unsigned len)
{
    return write_whole_file(path, data, len);
}

int HW_SteamAPI_IsFileExist(const char *path) { return is_regular_file(path, NULL); }

unsigned HW_SteamAPI_GetFileSize(const char *path)
{
    off_t size;
    return is_regular_file(path, &size) ? (unsigned)size : 0;
}

int HW_SteamAPI_ReadFile(const char *path, unsigned char *buf, unsigned len)
{
    return read_file_prefix(path, buf, len) < 0 ? HW_FAILED : HW_SUCCESS;
}

/* Steam Cloud stand-in: files in LAUNCHER_CLOUD_DIR keyed by bare file name */

static int cloud_path(const char *name, char *out, size_t cap)
{
    char dir[PATH_CAP];
    const char *base;
    if (!name) return -1;
    base = strrchr(name, '/') ? strrchr(name, '/') + 1 : name;
    if (strrchr(base, '\\')) base = strrchr(base, '\\') + 1;
    if (!*base || !strcmp(base, ".") || !strcmp(base, "..")) return -1;
    default_dir(dir, sizeof dir, "LAUNCHER_CLOUD_DIR", "cloud");
    return snprintf(out, cap, "%s/%s", dir, base) < (int)cap ? 0 : -1;
}

int HW_SteamAPI_RemoteStorageFileExist(const char *name)
{
    char path[2 * PATH_CAP];
    return cloud_path(name, path, sizeof path) == 0 && is_regular_file(path, NULL);
}

int HW_SteamAPI_RemoteStorageGetFileSize(const char *name)
{
    char path[2 * PATH_CAP];
    off_t size;
    return cloud_path(name, path, sizeof path) == 0 && is_regular_file(path, &size) ? (int)size : 0;
}

int HW_SteamAPI_RemoteStorageFileWrite(const char *name, const unsigned char *data, int size)
{
    char path[2 * PATH_CAP];
    if (size < 0 || cloud_path(name, path, sizeof path) != 0) return -1;
    return write_whole_file(path, data, (size_t)size) == HW_SUCCESS ? 1 : -1;
}

int HW_SteamAPI_RemoteStorageFileRead(const char *name, unsigned char *buf, int size)
{
    char path[2 * PATH_CAP];
    if (size < 0 || cloud_path(name, path, sizeof path) != 0) return -1;
    return (int)read_file_prefix(path, buf, (size_t)size);
}

/* Signing and encoding */

unsigned HW_GetSignatureSize(void) { return SIG_SIZE; }

/* out = SHA-256(textkey || in) followed by in. */
int HW_SignSignature(unsigned char *out, unsigned outSize, const unsigned char *in, unsigned inSize)
{
    char key[PATH_CAP];
    if (!out || (!in && inSize) || outSize < SIG_SIZE + (unsigned long)inSize) return 0;
    text_key(key, sizeof key);
    memmove(out + SIG_SIZE, in, inSize);
    keyed_hash(key, out + SIG_SIZE, inSize, out);
    return 1;
}

unsigned HW_GetEncodeDataSize(unsigned n) { return HDR_SIZE + n; }

static void key_check(const char *key, unsigned char out[4])
{
    unsigned char h[32];
    keyed_hash(key, NULL, 0, h);
    memcpy(out, h, 4);
}

/* out = "LDE1" | LE32 inSize | SHA-256(textkey)[0..3] | in XOR keystream */
int HW_Encode(unsigned char *out, const unsigned char *in, unsigned inSize)
{
    char key[PATH_CAP];
    if (!out || (!in && inSize)) return HW_INVALID_ARGUMENT;
    text_key(key, sizeof key);
    memmove(out + HDR_SIZE, in, inSize);
    memcpy(out, "LDE1", 4);
    out[4] = inSize & 0xff; out[5] = (inSize >> 8) & 0xff;
    out[6] = (inSize >> 16) & 0xff; out[7] = inSize >> 24;
    key_check(key, out + 8);
    xor_keystream(key, out + HDR_SIZE, inSize);
    return HW_SUCCESS;
}

int HW_Decode(unsigned char *data, unsigned size, unsigned *outSize, unsigned *outOffset, int checkTextKey)
{
    char key[PATH_CAP];
    unsigned char check[4], hash[32];
    uint32_t stored;
    if (!data || size < HDR_SIZE || memcmp(data, "LDE1", 4) != 0) return HW_INVALID_ENCRYPTED_FILE_FORMAT;
    stored = data[4] | (uint32_t)data[5] << 8 | (uint32_t)data[6] << 16 | (uint32_t)data[7] << 24;
    if ((uint64_t)HDR_SIZE + stored != size || stored < SIG_SIZE) return HW_INVALID_FILE_SIZE;
    text_key(key, sizeof key);
    key_check(key, check);
    if (checkTextKey && memcmp(check, data + 8, 4) != 0) return HW_INVALID_TEXT_KEY;
    xor_keystream(key, data + HDR_SIZE, stored);
    keyed_hash(key, data + HDR_SIZE + SIG_SIZE, stored - SIG_SIZE, hash);
    if (memcmp(hash, data + HDR_SIZE, SIG_SIZE) != 0) return HW_INVALID_HASH_FILE;
    if (outSize) *outSize = stored - SIG_SIZE;
    if (outOffset) *outOffset = HDR_SIZE + SIG_SIZE;
    return HW_SUCCESS;
}

int HW_IsStaging(void) { return env_ll("LAUNCHER_STAGING", 0) != 0; }

/* Display modes */

static void append(char *buf, unsigned size, size_t *pos, const char *s)
{
    size_t n = strlen(s);
    if (*pos + 1 < size) {
        size_t room = size - 1 - *pos;
        memcpy(buf + *pos, s, n < room ? n : room);
        buf[*pos + (n < room ? n : room)] = 0;
    }
    *pos += n;
}

/* Writes {"DisplayModes":[{"Width":W,"Height":H,"RefreshRate":R},...]} from
 * LAUNCHER_DISPLAY_MODES ("WxH@R,..."; "@R" optional, default 60). Returns the mode count. */
unsigned HW_EnumDisplayMode(unsigned displayIdx, const char *format, char *buf, unsigned size)
{
    const char *p = env_str("LAUNCHER_DISPLAY_MODES",
                            "1280x720@60,1600x900@60,1920x1080@60,1920x1080@144,1024x768@75,800x600@60");
    char item[128];
    size_t pos = 0;
    unsigned count = 0;
    (void)displayIdx; (void)format;
    if (buf && size) buf[0] = 0;
    while (*p) {
        char *e;
        unsigned long w, h, r = 60;
        while (*p == ' ' || *p == ',') p++;
        if (!*p) break;
        w = strtoul(p, &e, 10);
        if ((*e == 'x' || *e == 'X') && e > p) {
            const char *q = e + 1;
            h = strtoul(q, &e, 10);
            if (e > q && *e == '@') r = strtoul(e + 1, &e, 10);
            while (*e == ' ') e++;
            if ((*e == ',' || !*e) && w && h && r) {
                snprintf(item, sizeof item, "%s{\"Width\":%lu,\"Height\":%lu,\"RefreshRate\":%lu}",
                         count ? "," : "{\"DisplayModes\":[", w, h, r);
                if (buf) append(buf, size, &pos, item);
                count++;
            }
        }
        p = strchr(p, ',');
        if (!p) break;
    }
    if (count && buf) append(buf, size, &pos, "]}");
    return count;
}

/* Starts path (not waited for) with data on its standard input. An intermediate child forks
 * the program and a writer process and exits at once, so nothing is left to reap or to block
 * the launcher. */
int HW_CreateProcess(const char *path, const void *data, unsigned size)
{
    int in[2], status;
    pid_t mid;
    if (!path || !is_regular_file(path, NULL) || access(path, X_OK) != 0) return HW_NOT_FOUND;
    if (!data && size) return HW_INVALID_ARGUMENT;
    if (pipe(in) != 0) return HW_FAILED;
    mid = fork();
    if (mid < 0) {
        close(in[0]); close(in[1]);
        return HW_FAILED;
    }
    if (mid == 0) {
        int err[2], code = 0, e;
        if (pipe2(err, O_CLOEXEC) != 0) _exit(1);
        pid_t prog = fork();
        if (prog == 0) {
            char *argv[2] = {(char *)path, NULL};
            close(err[0]); close(in[1]);
            if (in[0] != 0) { dup2(in[0], 0); close(in[0]); }
            execv(path, argv);
            e = errno;
            if (write(err[1], &e, sizeof e) < 0) {}
            _exit(127);
        }
        close(err[1]); close(in[0]);
        if (prog < 0 || read(err[0], &e, sizeof e) > 0) code = 2; /* exec failed */
        if (code == 0 && fork() == 0) {
            const char *p = data;
            size_t left = size;
            while (left) {
                ssize_t n = write(in[1], p, left);
                if (n < 0 && errno == EINTR) continue;
                if (n <= 0) break;
                p += n; left -= (size_t)n;
            }
            _exit(0);
        }
        _exit(code);
    }
    close(in[0]); close(in[1]);
    while (waitpid(mid, &status, 0) < 0) {
        if (errno != EINTR) return HW_SUCCESS; /* already reaped elsewhere (e.g. by Mono) */
    }
    if (WIFEXITED(status) && WEXITSTATUS(status) == 2) return HW_NOT_FOUND;
    return WIFEXITED(status) && WEXITSTATUS(status) == 0 ? HW_SUCCESS : HW_FAILED;
}
