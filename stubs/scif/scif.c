/*
 * Stands in for the LNC controller library (scif) that WebAccessCNC.Models' scif_dll imports: a native shared library (libscif.so)
 * exporting the scif_* functions the code calls. It simulates the controllers of a table file (SCIF_CONTROLLERS, else
 * scif-controllers.txt beside the library), one controller a line:
 *     ip  lan(1 answers the LAN broadcast, 0 only by IP)  name  R<code>=<word>...  file:size...
 * A talk slot connects to the controller of its IP (talk state 3; 2 while no controller answers that IP), combined reads
 * copy the controller's words into the slot's local memory, and the FTP list is taken from the controller of the slot
 * connected last.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define SCIF_SUCCESS 1
#define SCIF_FAIL 0
#define MAX_CTRL 32
#define MAX_WORDS 32
#define MAX_FILES 32
#define MAX_CMDS 64
#define MAX_MEM 256

typedef struct { char type; unsigned code; int value; } word_t;
typedef struct { char name[256]; unsigned size; } file_t;
typedef struct {
    char ip[16]; int lan; char name[32];
    word_t words[MAX_WORDS]; int nwords;
    file_t files[MAX_FILES]; int nfiles;
} ctrl_t;
typedef struct { unsigned char cmdType; char type; unsigned code, count; } cmd_t;
typedef struct {
    int used; int ctrl; char ip[16];
    cmd_t cmds[MAX_CMDS]; int ncmds;
    word_t mem[MAX_MEM]; int nmem;
} slot_t;

/* the library's setting as given to scif_Init (field order of DLL_USE_SETTING) */
typedef struct {
    unsigned SoftwareType, TalkInfoNum, MemSizeI, MemSizeO, MemSizeC, MemSizeS, MemSizeA,
        MemSizeTT, MemSizeCT, MemSizeR, MemSizeTS, MemSizeTV, MemSizeCS, MemSizeCV, MemSizeF;
} setting_t;
typedef struct { unsigned char IP[16]; unsigned char Name[32]; } local_info_t;
typedef struct { unsigned char filename[256]; unsigned filesize; } ftp_file_t;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int initialised;
static setting_t setting;
static ctrl_t ctrls[MAX_CTRL];
static int nctrls;
static slot_t *slots;
static int detected[MAX_CTRL], ndetected;
static int ftpSlot = -1;
static unsigned char ftpState;
static file_t ftpList[MAX_FILES];
static int nftp;

static void table_path(char *path, size_t len)
{
    const char *env = getenv("SCIF_CONTROLLERS");
    Dl_info info;
    if (env && *env) { snprintf(path, len, "%s", env); return; }
    if (dladdr((void *)table_path, &info) && info.dli_fname) {
        const char *slash = strrchr(info.dli_fname, '/');
        int dir = slash ? (int)(slash - info.dli_fname) : 1;
        snprintf(path, len, "%.*s/scif-controllers.txt", dir, slash ? info.dli_fname : ".");
        return;
    }
    snprintf(path, len, "scif-controllers.txt");
}

static int load_table(void)
{
    char path[1024], line[2048];
    FILE *f;
    table_path(path, sizeof path);
    f = fopen(path, "r");
    if (!f) return 0;
    nctrls = 0;
    while (fgets(line, sizeof line, f) && nctrls < MAX_CTRL) {
        ctrl_t *c = &ctrls[nctrls];
        char *tok, *save, *eq, *colon;
        int field = 0;
        if (line[0] == '#') continue;
        memset(c, 0, sizeof *c);
        for (tok = strtok_r(line, " \t\r\n", &save); tok; tok = strtok_r(NULL, " \t\r\n", &save), field++) {
            if (field == 0) snprintf(c->ip, sizeof c->ip, "%s", tok);
            else if (field == 1) c->lan = atoi(tok);
            else if (field == 2) snprintf(c->name, sizeof c->name, "%s", tok);
            else if ((eq = strchr(tok, '=')) && strchr("RIOCSA", tok[0]) && c->nwords < MAX_WORDS) {
                c->words[c->nwords].type = tok[0];
                c->words[c->nwords].code = (unsigned)strtoul(tok + 1, NULL, 10);
                c->words[c->nwords].value = (int)strtoul(eq + 1, NULL, 0);
                c->nwords++;
            } else if ((colon = strrchr(tok, ':')) && c->nfiles < MAX_FILES) {
                snprintf(c->files[c->nfiles].name, sizeof c->files[c->nfiles].name, "%.*s", (int)(colon - tok), tok);
                c->files[c->nfiles].size = (unsigned)strtoul(colon + 1, NULL, 10);
                c->nfiles++;
            }
        }
        if (field >= 3) nctrls++;
    }
    fclose(f);
    return 1;
}

static int find_ctrl(const char *ip)
{
    int i;
    for (i = 0; i < nctrls; i++)
        if (strcmp(ctrls[i].ip, ip) == 0) return i;
    return -1;
}

static slot_t *get_slot(signed char idx)
{
    if (!initialised || idx < 0 || (unsigned)idx >= setting.TalkInfoNum || !slots[(int)idx].used) return NULL;
    return &slots[(int)idx];
}

static unsigned mem_size(char type)
{
    switch (type) {
    case 'R': return setting.MemSizeR;
    case 'I': return setting.MemSizeI;
    case 'O': return setting.MemSizeO;
    case 'C': return setting.MemSizeC;
    case 'S': return setting.MemSizeS;
    case 'A': return setting.MemSizeA;
    }
    return 0;
}

static int ctrl_word(const ctrl_t *c, char type, unsigned code)
{
    int i;
    for (i = 0; i < c->nwords; i++)
        if (c->words[i].type == type && c->words[i].code == code) return c->words[i].value;
    return 0;
}

static void mem_store(slot_t *s, char type, unsigned code, int value)
{
    int i;
    for (i = 0; i < s->nmem; i++)
        if (s->mem[i].type == type && s->mem[i].code == code) { s->mem[i].value = value; return; }
    if (s->nmem < MAX_MEM) { s->mem[s->nmem].type = type; s->mem[s->nmem].code = code; s->mem[s->nmem].value = value; s->nmem++; }
}

int scif_Init(setting_t *set, unsigned timeout, unsigned securityCode)
{
    int ok;
    (void)timeout; (void)securityCode;
    pthread_mutex_lock(&lock);
    ok = set && set->TalkInfoNum > 0 && load_table();
    if (ok) {
        setting = *set;
        free(slots);
        slots = calloc(setting.TalkInfoNum, sizeof(slot_t));
        ndetected = 0; ftpSlot = -1; ftpState = 0; nftp = 0;
        initialised = slots != NULL;
        ok = initialised;
    }
    pthread_mutex_unlock(&lock);
    return ok ? SCIF_SUCCESS : SCIF_FAIL;
}

void scif_Destroy(void)
{
    pthread_mutex_lock(&lock);
    free(slots);
    slots = NULL;
    initialised = 0;
    pthread_mutex_unlock(&lock);
}

int scif_LocalDetectControllers(void)
{
    int i;
    pthread_mutex_lock(&lock);
    ndetected = 0;
    if (initialised)
        for (i = 0; i < nctrls; i++)
            if (ctrls[i].lan) detected[ndetected++] = i;
    i = ndetected;
    pthread_mutex_unlock(&lock);
    return i;
}

int scif_LocalReadController(unsigned short index, local_info_t *info)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = initialised && info && index < ndetected;
    if (ok) {
        const ctrl_t *c = &ctrls[detected[index]];
        memset(info, 0, sizeof *info);
        memcpy(info->IP, c->ip, strlen(c->ip));
        memcpy(info->Name, c->name, strlen(c->name) < sizeof info->Name ? strlen(c->name) : sizeof info->Name - 1);
    }
    pthread_mutex_unlock(&lock);
    return ok ? SCIF_SUCCESS : SCIF_FAIL;
}

int scif_LocalConnectIP(signed char serverIdx, const char *ip)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = initialised && ip && serverIdx >= 0 && (unsigned)serverIdx < setting.TalkInfoNum && strlen(ip) < 16;
    if (ok) {
        slot_t *s = &slots[(int)serverIdx];
        memset(s, 0, sizeof *s);
        s->used = 1;
        snprintf(s->ip, sizeof s->ip, "%s", ip);
        s->ctrl = find_ctrl(ip);
        ftpSlot = serverIdx;
    }
    pthread_mutex_unlock(&lock);
    return ok ? SCIF_SUCCESS : SCIF_FAIL;
}

/* msgId 2: talk state, 0 no connection asked, 2 connecting (no answer), 3 connected */
unsigned scif_GetTalkMsg(signed char serverIdx, unsigned msgId)
{
    unsigned state = 0;
    slot_t *s;
    pthread_mutex_lock(&lock);
    s = get_slot(serverIdx);
    if (s && msgId == 2) state = s->ctrl >= 0 ? 3 : 2;
    pthread_mutex_unlock(&lock);
    return state;
}

int scif_StartCombineSet(signed char serverIdx)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = get_slot(serverIdx) != NULL;
    pthread_mutex_unlock(&lock);
    return ok ? SCIF_SUCCESS : SCIF_FAIL;
}

/* runs the slot's read commands against its controller; one-time commands (type 2) are then dropped */
int scif_FinishCombineSet(signed char serverIdx)
{
    int ok, i, kept = 0;
    unsigned n;
    slot_t *s;
    pthread_mutex_lock(&lock);
    s = get_slot(serverIdx);
    ok = s && s->ctrl >= 0;
    if (ok) {
        for (i = 0; i < s->ncmds; i++) {
            cmd_t *c = &s->cmds[i];
            for (n = 0; n < c->count; n++)
                mem_store(s, c->type, c->code + n, ctrl_word(&ctrls[s->ctrl], c->type, c->code + n));
            if (c->cmdType != 2) s->cmds[kept++] = *c;
        }
        s->ncmds = kept;
    }
    pthread_mutex_unlock(&lock);
    return ok ? SCIF_SUCCESS : SCIF_FAIL;
}

int scif_cmd_ClearAll(unsigned char cmdType, signed char serverIdx)
{
    int i, kept = 0;
    slot_t *s;
    pthread_mutex_lock(&lock);
    s = get_slot(serverIdx);
    if (s) {
        for (i = 0; i < s->ncmds; i++)
            if (s->cmds[i].cmdType != cmdType) s->cmds[kept++] = s->cmds[i];
        s->ncmds = kept;
    }
    pthread_mutex_unlock(&lock);
    return s ? SCIF_SUCCESS : SCIF_FAIL;
}

static int cmd_read(char type, unsigned char cmdType, signed char serverIdx, unsigned code, unsigned count)
{
    int ok;
    slot_t *s;
    pthread_mutex_lock(&lock);
    s = get_slot(serverIdx);
    ok = s && count > 0 && code + count <= mem_size(type) && s->ncmds < MAX_CMDS;
    if (ok) {
        cmd_t *c = &s->cmds[s->ncmds++];
        c->cmdType = cmdType; c->type = type; c->code = code; c->count = count;
    }
    pthread_mutex_unlock(&lock);
    return ok ? SCIF_SUCCESS : SCIF_FAIL;
}

int scif_cmd_ReadR(unsigned char t, signed char i, unsigned code, unsigned count) { return cmd_read('R', t, i, code, count); }
int scif_cmd_ReadI(unsigned char t, signed char i, unsigned code, unsigned count) { return cmd_read('I', t, i, code, count); }
int scif_cmd_ReadO(unsigned char t, signed char i, unsigned code, unsigned count) { return cmd_read('O', t, i, code, count); }
int scif_cmd_ReadC(unsigned char t, signed char i, unsigned code, unsigned count) { return cmd_read('C', t, i, code, count); }
int scif_cmd_ReadS(unsigned char t, signed char i, unsigned code, unsigned count) { return cmd_read('S', t, i, code, count); }
int scif_cmd_ReadA(unsigned char t, signed char i, unsigned code, unsigned count) { return cmd_read('A', t, i, code, count); }

/* the slot's local memory: what the last combined read brought, 0 where nothing was read */
static int mem_read(char type, signed char serverIdx, unsigned code)
{
    int i, value = 0;
    slot_t *s;
    pthread_mutex_lock(&lock);
    s = get_slot(serverIdx);
    if (s)
        for (i = 0; i < s->nmem; i++)
            if (s->mem[i].type == type && s->mem[i].code == code) value = s->mem[i].value;
    pthread_mutex_unlock(&lock);
    return value;
}

int scif_mem_ReadR(signed char i, unsigned code) { return mem_read('R', i, code); }
int scif_mem_ReadI(signed char i, unsigned code) { return mem_read('I', i, code); }
int scif_mem_ReadO(signed char i, unsigned code) { return mem_read('O', i, code); }
int scif_mem_ReadC(signed char i, unsigned code) { return mem_read('C', i, code); }
int scif_mem_ReadS(signed char i, unsigned code) { return mem_read('S', i, code); }
int scif_mem_ReadA(signed char i, unsigned code) { return mem_read('A', i, code); }

/* FTP states: 0 idle, 3 error, 11 file list read */
int scif_FtpCheckDone(unsigned char *ftp, unsigned char *crc)
{
    pthread_mutex_lock(&lock);
    if (ftp) *ftp = ftpState;
    if (crc) *crc = 0;
    pthread_mutex_unlock(&lock);
    return SCIF_SUCCESS;
}

/* filter 10 lists *.nc only; any other filter lists every file */
int scif_FtpGetFileList2(unsigned char filter, const char *fileNameFilter, const char *userName, const char *password)
{
    int i;
    slot_t *s;
    (void)fileNameFilter; (void)userName; (void)password;
    pthread_mutex_lock(&lock);
    s = ftpSlot >= 0 ? get_slot((signed char)ftpSlot) : NULL;
    nftp = 0;
    if (s && s->ctrl >= 0) {
        const ctrl_t *c = &ctrls[s->ctrl];
        for (i = 0; i < c->nfiles; i++) {
            size_t len = strlen(c->files[i].name);
            if (filter == 10 && (len < 3 || strcasecmp(c->files[i].name + len - 3, ".nc") != 0)) continue;
            ftpList[nftp++] = c->files[i];
        }
        ftpState = 11;
    } else {
        ftpState = 3;
    }
    pthread_mutex_unlock(&lock);
    return s ? SCIF_SUCCESS : SCIF_FAIL;
}

int scif_FtpReadFileCount(void)
{
    int n;
    pthread_mutex_lock(&lock);
    n = ftpState == 11 ? nftp : 0;
    pthread_mutex_unlock(&lock);
    return n;
}

int scif_FtpReadFile(unsigned short index, ftp_file_t *file)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = file && ftpState == 11 && index < nftp;
    if (ok) {
        memset(file, 0, sizeof *file);
        memcpy(file->filename, ftpList[index].name, strlen(ftpList[index].name));
        file->filesize = ftpList[index].size;
    }
    pthread_mutex_unlock(&lock);
    return ok ? SCIF_SUCCESS : SCIF_FAIL;
}
