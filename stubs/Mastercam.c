/*
 * Stand-in for Mastercam, the host that loads the plug-in: the host functions that the plug-in's
 * jobs call, built as libMastercam.so beside Dorvabex.dll. The open part is a text file named by
 * the environment variable MASTERCAM_PART, re-read whenever it changes, one entry a line:
 *   units mm|inch
 *   post <post file>
 *   sim <number>                   the SIM number that GetLicenseNumber reports
 *   machine <machine definition>
 *   stock BAR LEFT|RIGHT CYLINDER <dia out> <dia in> <length> <pos z> <dir z> <margin out>
 *         <margin in> <margin right> <margin left>
 *   stock BAR LEFT|RIGHT SOLID
 *   stock CHUCK LEFT|RIGHT <width> <width step> <thickness> <height> <height step> <grip>
 *         <diameter> <pos z>
 *   stock TAILSTOCK LEFT|RIGHT
 *   level <name> <stl file>        a level and the STL of its entities
 *   op <id> <comment>
 * Relative file names are taken from the part file's folder. Strings cross as UTF-16, as the
 * plug-in's char* parameters are.
 */
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef uint16_t wchar;

typedef struct {
    int type, direction, bar_type, direction_z;
    double value[8];
} lathe_stock;

typedef struct {
    int stock_count;
    lathe_stock *stock;
} op_group;

typedef struct {
    int op_idn;
    wchar comment[256];
} operation;

#define MAX_LINES 512
#define MAX_TEXT 4096

static char part_path[MAX_TEXT];
static struct stat part_stat;
static bool part_loaded;
static char *lines[MAX_LINES];
static int line_count;

static bool metric;
static unsigned sim_number;
static char post[MAX_TEXT];
static char machine[MAX_TEXT];
static lathe_stock stock[32];
static op_group group = { 0, stock };
static char level_name[32][64];
static char level_stl[32][MAX_TEXT];
static int level_count;
static int op_id[64];
static char op_comment[64][256];
static int op_count;
static bool selected[32];

/* UTF-16 text of the host's answers; each answer has its own buffer. */
static wchar post_text[MAX_TEXT];
static wchar licence_text[128];

static void to_wide(wchar *out, const char *in, size_t size)
{
    size_t n = 0;
    const unsigned char *s = (const unsigned char *)in;
    while (*s && n + 1 < size) {
        unsigned c = *s++;
        if (c >= 0xE0 && s[0] && s[1]) { c = ((c & 0x0F) << 12) | ((s[0] & 0x3F) << 6) | (s[1] & 0x3F); s += 2; }
        else if (c >= 0xC0 && s[0]) { c = ((c & 0x1F) << 6) | (s[0] & 0x3F); s += 1; }
        out[n++] = (wchar)c;
    }
    out[n] = 0;
}

static void to_narrow(char *out, const wchar *in, size_t size)
{
    size_t n = 0;
    for (; in && *in && n + 4 < size; in++) {
        unsigned c = *in;
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = (char)(0xC0 | (c >> 6)); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else { out[n++] = (char)(0xE0 | (c >> 12)); out[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[n] = 0;
}

/* A file name of the part: relative ones are taken from the part file's folder. */
static void part_file_name(char *out, const char *name)
{
    const char *slash = strrchr(part_path, '/');
    if (name[0] == '/' || !slash) snprintf(out, MAX_TEXT, "%s", name);
    else snprintf(out, MAX_TEXT, "%.*s/%s", (int)(slash - part_path), part_path, name);
}

static int direction_of(const char *word)
{
    return strcmp(word, "RIGHT") == 0;
}

static void parse_stock(char *rest)
{
    char type[16] = "", dir[16] = "", kind[16] = "";
    int used = 0;
    if (group.stock_count >= 32 || sscanf(rest, "%15s %15s%n", type, dir, &used) < 2) return;
    lathe_stock *s = &stock[group.stock_count];
    memset(s, 0, sizeof *s);
    s->direction = direction_of(dir);
    rest += used;
    if (strcmp(type, "BAR") == 0) {
        s->type = 0;
        sscanf(rest, "%15s%n", kind, &used);
        s->bar_type = strcmp(kind, "SOLID") == 0;
        if (s->bar_type == 0) {
            double *v = s->value;
            sscanf(rest + used, "%lf %lf %lf %lf %d %lf %lf %lf %lf", &v[0], &v[1], &v[2], &v[3],
                   &s->direction_z, &v[4], &v[5], &v[6], &v[7]);
        }
    } else if (strcmp(type, "CHUCK") == 0) {
        double *v = s->value;
        s->type = 1;
        sscanf(rest, "%lf %lf %lf %lf %lf %lf %lf %lf", &v[0], &v[1], &v[2], &v[3], &v[4], &v[5], &v[6], &v[7]);
    } else {
        s->type = 2;
    }
    group.stock_count++;
}

static void parse_line(char *line)
{
    char key[16] = "";
    int used = 0;
    if (sscanf(line, "%15s %n", key, &used) < 1) return;
    char *rest = line + used;
    if (strcmp(key, "units") == 0) metric = strncmp(rest, "inch", 4) != 0;
    else if (strcmp(key, "post") == 0) part_file_name(post, rest);
    else if (strcmp(key, "sim") == 0) sim_number = (unsigned)strtoul(rest, NULL, 10);
    else if (strcmp(key, "machine") == 0) part_file_name(machine, rest);
    else if (strcmp(key, "stock") == 0) parse_stock(rest);
    else if (strcmp(key, "level") == 0 && level_count < 32) {
        char name[64] = "";
        if (sscanf(rest, "%63s %n", name, &used) < 1) return;
        strcpy(level_name[level_count], name);
        part_file_name(level_stl[level_count], rest + used);
        level_count++;
    } else if (strcmp(key, "op") == 0 && op_count < 64) {
        if (sscanf(rest, "%d %n", &op_id[op_count], &used) < 1) return;
        snprintf(op_comment[op_count], 256, "%s", rest + used);
        op_count++;
    }
}

/* Reads the part file again when its name, size or time has changed since the last read. */
static void load(void)
{
    const char *path = getenv("MASTERCAM_PART");
    struct stat now;
    if (!path || stat(path, &now) != 0) { part_loaded = false; part_path[0] = 0; return; }
    if (part_loaded && strcmp(path, part_path) == 0 && now.st_size == part_stat.st_size
        && now.st_mtim.tv_sec == part_stat.st_mtim.tv_sec && now.st_mtim.tv_nsec == part_stat.st_mtim.tv_nsec)
        return;
    FILE *f = fopen(path, "r");
    if (!f) { part_loaded = false; return; }
    snprintf(part_path, sizeof part_path, "%s", path);
    part_stat = now;
    for (int i = 0; i < line_count; i++) free(lines[i]);
    line_count = 0;
    metric = true;
    sim_number = 0;
    post[0] = machine[0] = 0;
    group.stock_count = level_count = op_count = 0;
    memset(selected, 0, sizeof selected);
    char buffer[MAX_TEXT];
    while (line_count < MAX_LINES && fgets(buffer, sizeof buffer, f)) {
        buffer[strcspn(buffer, "\r\n")] = 0;
        lines[line_count++] = strdup(buffer);
        parse_line(buffer);
    }
    fclose(f);
    part_loaded = true;
}

/* ---- licence ---- */

/* The licence check of this stand-in refuses every product on every machine. */
bool bfk(void *license, int product, wchar **message)
{
    (void)license;
    char text[128];
    snprintf(text, sizeof text, "No licence for product %d on this machine.", product);
    to_wide(licence_text, text, 128);
    if (message) *message = licence_text;
    return false;
}

unsigned GetLicenseNumber(void)
{
    load();
    return sim_number;
}

/* ---- memory, units, windows ---- */

void *new(unsigned long size)
{
    return calloc(1, size);
}

bool IsMetric(void)
{
    load();
    return !part_loaded || metric;
}

void *bem(void *handle)
{
    return handle;
}

int AfxSuspendWindow(void *window, int a, int b, void *parent)
{
    (void)a; (void)b; (void)parent;
    return window != NULL;
}

void AfxResumeWindow(int state, int b)
{
    (void)state; (void)b;
}

/* ---- machine group, post, machine definition ---- */

op_group *OMgetActiveMachineGroup(bool create)
{
    (void)create;
    load();
    return part_loaded ? &group : NULL;
}

wchar *PostProcFileStr(op_group *g, wchar *a, wchar *b, wchar *c)
{
    (void)a; (void)b; (void)c;
    load();
    to_wide(post_text, g && part_loaded ? post : "", MAX_TEXT);
    return post_text;
}

bool ReplaceTpGroupMachineDef(op_group **g, wchar *path, int a, bool b, void *window, bool c, bool d)
{
    (void)g; (void)a; (void)b; (void)window; (void)c; (void)d;
    char name[MAX_TEXT];
    struct stat st;
    load();
    to_narrow(name, path, sizeof name);
    if (!part_loaded || stat(name, &st) != 0) return false;
    snprintf(machine, sizeof machine, "%s", name);
    return true;
}

/* Writes the part file back: its machine and the operations' comments as they are now. */
void save_db(void *file, bool a, bool *succ, bool b, bool c)
{
    (void)file; (void)a; (void)b; (void)c;
    load();
    FILE *f = part_loaded ? fopen(part_path, "w") : NULL;
    if (succ) *succ = f != NULL;
    if (!f) return;
    bool machine_written = false;
    for (int i = 0; i < line_count; i++) {
        int id;
        if (strncmp(lines[i], "machine ", 8) == 0) {
            fprintf(f, "machine %s\n", machine);
            machine_written = true;
        } else if (sscanf(lines[i], "op %d", &id) == 1) {
            for (int k = 0; k < op_count; k++)
                if (op_id[k] == id) fprintf(f, "op %d %s\n", id, op_comment[k]);
        } else {
            fprintf(f, "%s\n", lines[i]);
        }
    }
    if (!machine_written && machine[0]) fprintf(f, "machine %s\n", machine);
    fclose(f);
    part_loaded = false;
}

/* ---- operations ---- */

/* Code 1 rewrites the block: the operation of that id takes the block's comment. */
void operation_manager(operation *op, short code, void **entity, bool *succ)
{
    (void)entity;
    load();
    bool done = false;
    for (int k = 0; op && code == 1 && k < op_count; k++) {
        if (op_id[k] == op->op_idn) {
            to_narrow(op_comment[k], op->comment, 256);
            done = true;
        }
    }
    if (succ) *succ = done;
}

/* ---- levels and STL ---- */

int get_level_number_from_name(wchar *name)
{
    char text[64];
    load();
    to_narrow(text, name, sizeof text);
    for (int i = 0; i < level_count; i++)
        if (strcmp(level_name[i], text) == 0) return i + 1;
    return 0;
}

/* The user's selection: here every level's entities are selected. */
int select_ents(wchar *prompt, int mask, bool *succ, int presel, void ***list, int *count, bool d)
{
    static void *entities[32];
    (void)prompt; (void)mask; (void)presel; (void)d;
    load();
    for (int i = 0; i < level_count; i++) {
        selected[i] = true;
        entities[i] = &selected[i];
    }
    if (list) *list = entities;
    if (count) *count = level_count;
    if (succ) *succ = level_count > 0;
    return level_count;
}

static void append_file(FILE *out, const char *name)
{
    char buffer[MAX_TEXT];
    size_t n;
    FILE *in = fopen(name, "rb");
    if (!in) return;
    while ((n = fread(buffer, 1, sizeof buffer, in)) > 0) fwrite(buffer, 1, n, out);
    fclose(in);
}

/* Writes the STL of a level's entities, or with level 0 of the selected entities. */
void wr_stl(double tol, void *file, wchar *path, int level, bool use_wcs, bool a, bool b, bool c, bool d)
{
    (void)tol; (void)file; (void)use_wcs; (void)a; (void)b; (void)c; (void)d;
    char name[MAX_TEXT];
    load();
    to_narrow(name, path, sizeof name);
    FILE *out = fopen(name, "wb");
    if (!out) return;
    for (int i = 0; i < level_count; i++)
        if (level == i + 1 || (level == 0 && selected[i])) append_file(out, level_stl[i]);
    fclose(out);
}

/* ---- post processor ---- */

/*
 * A plain post processor. Without the NCI or the post file it writes nothing. Otherwise each NCI
 * record, a code line and a parameter line, becomes one NC block: codes 0 (rapid) and 1 (feed)
 * carry "x y z [feed]" and become G0 / G1 moves, any other code a comment.
 */
void run_post_exe_dll(wchar *nci_path, wchar *nc_path, wchar *post_path, wchar *par_path)
{
    char nci_name[MAX_TEXT], nc_name[MAX_TEXT], post_name[MAX_TEXT];
    char code_line[MAX_TEXT], params[MAX_TEXT];
    (void)par_path;
    to_narrow(nci_name, nci_path, sizeof nci_name);
    to_narrow(nc_name, nc_path, sizeof nc_name);
    to_narrow(post_name, post_path, sizeof post_name);
    FILE *post_file = fopen(post_name, "r");
    if (!post_file) return;
    fclose(post_file);
    FILE *nci = fopen(nci_name, "r");
    if (!nci) return;
    FILE *nc = fopen(nc_name, "w");
    if (!nc) { fclose(nci); return; }
    const char *base = strrchr(post_name, '/');
    fprintf(nc, "%%\n(%s)\n", base ? base + 1 : post_name);
    int block = 10;
    while (fgets(code_line, sizeof code_line, nci)) {
        int code;
        double x, y, z, feed;
        if (sscanf(code_line, "%d", &code) != 1) continue;
        if (!fgets(params, sizeof params, nci)) params[0] = 0;
        params[strcspn(params, "\r\n")] = 0;
        int n = sscanf(params, "%lf %lf %lf %lf", &x, &y, &z, &feed);
        if ((code == 0 || code == 1) && n >= 3) {
            fprintf(nc, "N%d G%d X%.3f Y%.3f Z%.3f", block, code, x, y, z);
            if (code == 1 && n == 4) fprintf(nc, " F%.1f", feed);
            fprintf(nc, "\n");
        } else {
            fprintf(nc, "N%d (NCI %d %s)\n", block, code, params);
        }
        block += 10;
    }
    fprintf(nc, "N%d M30\n%%\n", block);
    fclose(nc);
    fclose(nci);
}
