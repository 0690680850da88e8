/*
 * STAND-IN for SkInterop.dll, the SecrecyKeeper library that reaches the agents on managed computers
 * (service control, file and process lists with secrecy levels, versions, agent update and removal).
 * Built with gcc as libSkInterop.so for Mono's DllImport("SkInterop.dll"); strings are UTF-8 (Mono
 * marshals CharSet.Auto so on Unix), lists are UTF-16LE as the console reads them.
 *
 * A managed computer is a folder under the setting SK_COMPUTERS (an environment variable):
 *   services/NAME   an installed service; its first word is its state: running or stopped
 *   sal             the security access level of the session (0..2)
 *   drive/C/...     the computer's disks; levels holds "WINDOWS-PATH<tab>LEVEL" lines (default 0)
 *   processes       "NAME<tab>LEVEL" lines
 *   versions        "FILEID A.B.C.D" lines, the agent modules installed
 *   settings        the time of the last settings update
 * A computer with no folder answers as an unreachable one (53, the network path was not found).
 * Its administrative share \\NAME\c$\FILE is served as the file named so in SK_COMPUTERS (the console
 * copies the installer there; the installer leaves its log there).
 */
#include <ctype.h>
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_BAD_NETPATH 53
#define ERROR_SERVICE_ALREADY_RUNNING 1056
#define ERROR_SERVICE_DOES_NOT_EXIST 1060
#define ERROR_MORE_DATA 1106
#define SERVICE_STOPPED 1
#define SERVICE_RUNNING 4
#define MSG_SIZE 500

typedef struct {
    const char *Name, *DisplayName, *PathName, *LoadOrderGroup, *ServiceDependencies;
    uint32_t dwStartType, dwServiceType, dwErrorControl;
} SERVICE_DEFINITION;

static const char *AGENT_SERVICES[] = { "skfsf", "sknf", "skdf", "sksh", "sksvc" };

static int fail(char *msg, int code, const char *text, const char *arg)
{
    if (msg) snprintf(msg, MSG_SIZE, text, arg ? arg : "");
    return code;
}

static const char *root(void)
{
    const char *r = getenv("SK_COMPUTERS");
    return r ? r : ".";
}

/* the computer's folder, or 0 with the error of an unreachable computer */
static int computer(const char *name, char *dir, size_t size, char *msg)
{
    struct stat st;
    if (!name || !*name || strchr(name, '/') || strstr(name, ".."))
        return fail(msg, ERROR_BAD_NETPATH, "The network path was not found: %s", name);
    snprintf(dir, size, "%s/%s", root(), name);
    if (stat(dir, &st) != 0 || !S_ISDIR(st.st_mode))
        return fail(msg, ERROR_BAD_NETPATH, "The network path was not found: \\\\%s", name);
    return 0;
}

static int read_word(const char *file, char *word, size_t size)
{
    FILE *f = fopen(file, "r");
    if (!f) return 0;
    int ok = fscanf(f, "%63s", word) == 1;
    fclose(f);
    (void)size;
    return ok;
}

static void write_text(const char *file, const char *text)
{
    FILE *f = fopen(file, "w");
    if (f) { fputs(text, f); fclose(f); }
}

static void service_file(const char *dir, const char *svc, char *file, size_t size)
{
    snprintf(file, size, "%s/services/%s", dir, svc);
}

static int service_exists(const char *dir, const char *svc)
{
    char file[4096];
    struct stat st;
    service_file(dir, svc, file, sizeof file);
    return stat(file, &st) == 0;
}

static int agent_installed(const char *dir, const char *comp, char *msg)
{
    if (!service_exists(dir, "sksvc"))
        return fail(msg, ERROR_SERVICE_DOES_NOT_EXIST, "The SecrecyKeeper agent is not installed on %s", comp);
    return 0;
}

int SKI_CreateService(const char *machine, SERVICE_DEFINITION *def, char *msg)
{
    char dir[4096], file[4096];
    int err = computer(machine, dir, sizeof dir, msg);
    if (err) return err;
    snprintf(file, sizeof file, "%s/services", dir);
    mkdir(file, 0755);
    service_file(dir, def->Name, file, sizeof file);
    FILE *f = fopen(file, "w");
    if (!f) return fail(msg, 5, "Access is denied: %s", def->Name);
    fprintf(f, "stopped %s\n", def->PathName ? def->PathName : "");
    fclose(f);
    return 0;
}

/* the installer: "install SID SERVER" installs and starts the agent services and leaves its log in c$ */
static int run_installer(const char *machine, const char *dir, const char *arg, char *msg)
{
    char file[4096], log[4096], sid[256] = "", server[256] = "", action[64] = "";
    struct stat st;
    snprintf(file, sizeof file, "%s/\\\\%s\\c$\\sksetup.exe", root(), machine);
    if (stat(file, &st) != 0)
        return fail(msg, ERROR_FILE_NOT_FOUND, "The system cannot find the file specified: %s", "c:\\sksetup.exe");
    if (sscanf(arg ? arg : "", "%63s %255s %255s", action, sid, server) < 1 || strcmp(action, "install") != 0)
        return fail(msg, 87, "The parameter is incorrect: %s", arg);
    for (size_t i = 0; i < sizeof AGENT_SERVICES / sizeof *AGENT_SERVICES; i++) {
        service_file(dir, AGENT_SERVICES[i], file, sizeof file);
        write_text(file, "running\n");
    }
    snprintf(file, sizeof file, "%s/sal", dir);
    if (stat(file, &st) != 0) write_text(file, "0\n");
    snprintf(file, sizeof file, "%s/versions", dir);
    FILE *f = fopen(file, "w");
    for (int id = 1; f && id <= 9; id++) fprintf(f, "%d 5.2.%d.120\n", id, id);
    if (f) fclose(f);
    snprintf(log, sizeof log, "%s/\\\\%s\\c$\\skinstall_success.log", root(), machine);
    f = fopen(log, "w");
    if (f) {
        fprintf(f, "SecrecyKeeper agent installed on %s\nComputer SID: %s\nServer: %s\n", machine, sid, server);
        fclose(f);
    }
    return 0;
}

int SKI_StartService(const char *machine, const char *svc, int argc, char **argv, char *msg)
{
    char dir[4096], file[4096], state[64] = "";
    int err = computer(machine, dir, sizeof dir, msg);
    if (err) return err;
    service_file(dir, svc, file, sizeof file);
    if (!read_word(file, state, sizeof state))
        return fail(msg, ERROR_SERVICE_DOES_NOT_EXIST, "The specified service does not exist as an installed service: %s", svc);
    if (strcmp(state, "running") == 0)
        return fail(msg, ERROR_SERVICE_ALREADY_RUNNING, "An instance of the service is already running: %s", svc);
    if (strcmp(svc, "sksetup") == 0)
        return run_installer(machine, dir, argc > 0 ? argv[0] : "", msg);
    write_text(file, "running\n");
    return 0;
}

int SKI_StopService(const char *machine, const char *svc, char *msg)
{
    char dir[4096], file[4096], state[64] = "";
    int err = computer(machine, dir, sizeof dir, msg);
    if (err) return err;
    service_file(dir, svc, file, sizeof file);
    if (!read_word(file, state, sizeof state))
        return fail(msg, ERROR_SERVICE_DOES_NOT_EXIST, "The specified service does not exist as an installed service: %s", svc);
    write_text(file, "stopped\n");
    return 0;
}

int SKI_CheckServiceState(const char *machine, const char *svc, uint32_t *state, char *msg)
{
    char dir[4096], file[4096], word[64] = "";
    int err = computer(machine, dir, sizeof dir, msg);
    if (err) return err;
    service_file(dir, svc, file, sizeof file);
    if (!read_word(file, word, sizeof word))
        return fail(msg, ERROR_SERVICE_DOES_NOT_EXIST, "The specified service does not exist as an installed service: %s", svc);
    *state = strcmp(word, "running") == 0 ? SERVICE_RUNNING : SERVICE_STOPPED;
    return 0;
}

int SKI_GetSal(const char *comp, uint32_t *sal, char *msg)
{
    char dir[4096], file[4096], word[64] = "";
    int err = computer(comp, dir, sizeof dir, msg);
    if (err || (err = agent_installed(dir, comp, msg))) return err;
    snprintf(file, sizeof file, "%s/sal", dir);
    *sal = read_word(file, word, sizeof word) ? (uint32_t)strtoul(word, 0, 10) : 0;
    return 0;
}

int SKI_UpdateSettings(const char *comp, char *msg)
{
    char dir[4096], file[4096], text[64];
    int err = computer(comp, dir, sizeof dir, msg);
    if (err || (err = agent_installed(dir, comp, msg))) return err;
    snprintf(file, sizeof file, "%s/settings", dir);
    snprintf(text, sizeof text, "%ld\n", (long)time(0));
    write_text(file, text);
    return 0;
}

int SKI_GetFileVersion(const char *comp, uint32_t fileid, uint32_t *v1, uint32_t *v2, uint32_t *v3, uint32_t *v4, char *msg)
{
    char dir[4096], file[4096];
    unsigned id, a, b, c, d;
    int err = computer(comp, dir, sizeof dir, msg);
    if (err || (err = agent_installed(dir, comp, msg))) return err;
    snprintf(file, sizeof file, "%s/versions", dir);
    FILE *f = fopen(file, "r");
    while (f && fscanf(f, "%u %u.%u.%u.%u", &id, &a, &b, &c, &d) == 5) {
        if (id == fileid) {
            *v1 = a; *v2 = b; *v3 = c; *v4 = d;
            fclose(f);
            return 0;
        }
    }
    if (f) fclose(f);
    return fail(msg, ERROR_FILE_NOT_FOUND, "The system cannot find the file specified: module %s", "");
}

int SKI_UpdateAgent(const char *comp, char *msg)
{
    char dir[4096], file[4096], lines[9][64];
    unsigned id, a, b, c, d;
    int n = 0, err = computer(comp, dir, sizeof dir, msg);
    if (err || (err = agent_installed(dir, comp, msg))) return err;
    snprintf(file, sizeof file, "%s/versions", dir);
    FILE *f = fopen(file, "r");
    while (f && n < 9 && fscanf(f, "%u %u.%u.%u.%u", &id, &a, &b, &c, &d) == 5)
        snprintf(lines[n++], sizeof lines[0], "%u %u.%u.%u.%u\n", id, a, b, c, d + 1);
    if (f) fclose(f);
    f = fopen(file, "w");
    for (int i = 0; f && i < n; i++) fputs(lines[i], f);
    if (f) fclose(f);
    return fail(msg, 0, "SecrecyKeeper agent modules updated on %s", comp);
}

int SKI_UninstallAgent(const char *comp, char *msg)
{
    char dir[4096], file[4096];
    int err = computer(comp, dir, sizeof dir, msg);
    if (err || (err = agent_installed(dir, comp, msg))) return err;
    for (size_t i = 0; i < sizeof AGENT_SERVICES / sizeof *AGENT_SERVICES; i++) {
        service_file(dir, AGENT_SERVICES[i], file, sizeof file);
        unlink(file);
    }
    snprintf(file, sizeof file, "%s/versions", dir);
    unlink(file);
    return fail(msg, 0, "SecrecyKeeper agent removed from %s", comp);
}

/* ---- files and processes with their levels ---- */

/* "c:\docs\\a.txt" -> "C:\docs\a.txt" (one separator, no trailing one, upper-case drive) */
static void normalize(const char *path, char *out, size_t size)
{
    size_t n = 0;
    for (const char *p = path; *p && n + 1 < size; p++) {
        char ch = *p == '/' ? '\\' : *p;
        if (ch == '\\' && n > 0 && out[n - 1] == '\\') continue;
        out[n++] = ch;
    }
    while (n > 0 && out[n - 1] == '\\') n--;
    out[n] = 0;
    if (n > 0) out[0] = (char)toupper((unsigned char)out[0]);
}

/* the local path of a Windows path: C:\docs -> DIR/drive/C/docs */
static int local_path(const char *dir, const char *winpath, char *out, size_t size)
{
    char path[4096];
    normalize(winpath, path, sizeof path);
    if (strlen(path) < 2 || path[1] != ':' || strstr(path, "..")) return 0;
    int n = snprintf(out, size, "%s/drive/%c", dir, path[0]);
    for (const char *p = path + 2; *p && n + 1 < (int)size; p++) out[n++] = *p == '\\' ? '/' : *p;
    out[n] = 0;
    return 1;
}

static int get_level(const char *dir, const char *winpath)
{
    char file[4096], line[4096], path[4096];
    int level = 0;
    normalize(winpath, path, sizeof path);
    snprintf(file, sizeof file, "%s/levels", dir);
    FILE *f = fopen(file, "r");
    while (f && fgets(line, sizeof line, f)) {
        char *tab = strchr(line, '\t');
        if (!tab) continue;
        *tab = 0;
        if (strcasecmp(line, path) == 0) level = atoi(tab + 1);
    }
    if (f) fclose(f);
    return level;
}

static void set_level(const char *dir, const char *winpath, int level)
{
    char file[4096], path[4096];
    normalize(winpath, path, sizeof path);
    snprintf(file, sizeof file, "%s/levels", dir);
    FILE *f = fopen(file, "a");   /* the last line of a path wins */
    if (f) { fprintf(f, "%s\t%d\n", path, level); fclose(f); }
}

/* appends s (UTF-8) to the list as UTF-16LE */
static void put_utf16(unsigned char *buf, int *len, int cap, const char *s, int with_nul)
{
    const unsigned char *p = (const unsigned char *)s;
    while (*p || with_nul) {
        uint32_t cp;
        if (!*p) { cp = 0; with_nul = 0; }
        else if (*p < 0x80) cp = *p++;
        else if ((*p & 0xE0) == 0xC0 && p[1]) { cp = ((p[0] & 0x1F) << 6) | (p[1] & 0x3F); p += 2; }
        else if ((*p & 0xF0) == 0xE0 && p[1] && p[2]) { cp = ((p[0] & 0x0F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (p[1] && p[2] && p[3]) { cp = ((p[0] & 0x07) << 18) | ((p[1] & 0x3F) << 12) | ((p[2] & 0x3F) << 6) | (p[3] & 0x3F); p += 4; }
        else break;
        uint16_t units[2];
        int count = 1;
        if (cp >= 0x10000) { cp -= 0x10000; units[0] = 0xD800 | (cp >> 10); units[1] = 0xDC00 | (cp & 0x3FF); count = 2; }
        else units[0] = (uint16_t)cp;
        for (int i = 0; i < count; i++) {
            if (buf && *len + 2 <= cap) { buf[*len] = units[i] & 0xFF; buf[*len + 1] = units[i] >> 8; }
            *len += 2;
        }
        if (cp == 0) break;
    }
}

static int list_result(int len, unsigned char *buf, int *size)
{
    if (len == 0) { *size = 0; return 0; }
    if (!buf || *size < len) { *size = len; return ERROR_MORE_DATA; }
    *size = len;
    return 0;
}

/* entries "TYPE\NAME\SIZE\LEVEL": the disks of the computer, or what a folder holds */
int SKI_GetFileList(const char *comp, const char *path, unsigned char *list, int *size, char *msg)
{
    char dir[4096], local[4096], entry[4096], winpath[4096], win[4096];
    int len = 0, cap = list ? *size : 0, err = computer(comp, dir, sizeof dir, msg);
    if (err || (err = agent_installed(dir, comp, msg))) return err;
    if (!path || !*path) {
        snprintf(local, sizeof local, "%s/drive", dir);
        winpath[0] = 0;
    } else {
        if (!local_path(dir, path, local, sizeof local))
            return fail(msg, 3, "The system cannot find the path specified: %s", path);
        normalize(path, winpath, sizeof winpath);
    }
    DIR *d = opendir(local);
    if (!d) return fail(msg, 3, "The system cannot find the path specified: %s", path);
    struct dirent *e;
    while ((e = readdir(d)) != 0) {
        struct stat st;
        char full[8192];
        if (e->d_name[0] == '.') continue;
        snprintf(full, sizeof full, "%s/%s", local, e->d_name);
        if (stat(full, &st) != 0) continue;
        if (winpath[0]) snprintf(win, sizeof win, "%s\\%s", winpath, e->d_name);
        else snprintf(win, sizeof win, "%s:", e->d_name);
        snprintf(entry, sizeof entry, "%s\\%s%s\\%lld\\%d", winpath[0] ? (S_ISDIR(st.st_mode) ? "Folder" : "File") : "Drive",
                 e->d_name, winpath[0] ? "" : ":", S_ISDIR(st.st_mode) ? 0LL : (long long)st.st_size, get_level(dir, win));
        put_utf16(list, &len, cap, entry, 1);
    }
    closedir(d);
    return list_result(len, list, size);
}

/* entries "NAME;LEVEL" */
int SKI_GetProcessList(const char *comp, unsigned char *list, int *size, char *msg)
{
    char dir[4096], file[4096], line[4096], entry[4096];
    int len = 0, cap = list ? *size : 0, err = computer(comp, dir, sizeof dir, msg);
    if (err || (err = agent_installed(dir, comp, msg))) return err;
    snprintf(file, sizeof file, "%s/processes", dir);
    FILE *f = fopen(file, "r");
    while (f && fgets(line, sizeof line, f)) {
        char *tab = strchr(line, '\t');
        if (!tab) continue;
        *tab = 0;
        snprintf(entry, sizeof entry, "%s;%d", line, atoi(tab + 1));
        put_utf16(list, &len, cap, entry, 1);
    }
    if (f) fclose(f);
    return list_result(len, list, size);
}

int SKI_SetNewFsl(const char *comp, const char *path, int fsl, char *msg)
{
    char dir[4096], local[4096];
    struct stat st;
    int err = computer(comp, dir, sizeof dir, msg);
    if (err || (err = agent_installed(dir, comp, msg))) return err;
    if (!local_path(dir, path, local, sizeof local) || stat(local, &st) != 0)
        return fail(msg, ERROR_FILE_NOT_FOUND, "The system cannot find the file specified: %s", path);
    set_level(dir, path, fsl);
    return 0;
}

static void set_in_folder(const char *dir, const char *local, const char *winpath, int fsl, int recursive)
{
    DIR *d = opendir(local);
    struct dirent *e;
    while (d && (e = readdir(d)) != 0) {
        char full[8192], win[8192];
        struct stat st;
        if (e->d_name[0] == '.') continue;
        snprintf(full, sizeof full, "%s/%s", local, e->d_name);
        snprintf(win, sizeof win, "%s\\%s", winpath, e->d_name);
        if (stat(full, &st) != 0) continue;
        if (!S_ISDIR(st.st_mode)) set_level(dir, win, fsl);
        else if (recursive) {
            set_level(dir, win, fsl);
            set_in_folder(dir, full, win, fsl, 1);
        }
    }
    if (d) closedir(d);
}

int SKI_SetNewFslOnFilesInFolder(const char *comp, const char *folder, int fsl, int filesInThisFolderOnly,
                                 int allFilesAndFolders, int thisFolderOnly, char *msg)
{
    char dir[4096], local[4096], winpath[4096];
    struct stat st;
    int err = computer(comp, dir, sizeof dir, msg);
    if (err || (err = agent_installed(dir, comp, msg))) return err;
    if (!local_path(dir, folder, local, sizeof local) || stat(local, &st) != 0 || !S_ISDIR(st.st_mode))
        return fail(msg, 3, "The system cannot find the path specified: %s", folder);
    normalize(folder, winpath, sizeof winpath);
    if (thisFolderOnly || allFilesAndFolders) set_level(dir, winpath, fsl);
    if (filesInThisFolderOnly || allFilesAndFolders) set_in_folder(dir, local, winpath, fsl, allFilesAndFolders);
    return 0;
}
