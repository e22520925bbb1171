/* Stands in for the Objective ECM client libraries objpb.dll (the VB API) and objapi.dll (the C++ API), with the
 * entry points ObjectivePlugin calls. Instead of a server it keeps the repository in a store folder, named by the
 * OBJPB_STORE environment variable:
 *   objects/<id>       one object a file, one "attribute=value" line each: name, id_parent, id_type_definition
 *                      (object types: id_supertype, id_type_catalogue), catalogue values as "cat.<catalogue>.<field>";
 *                      users also have login and password; type ids begin "dotd", field ids "t", users "u".
 *   content/<id>_<n>.<ext>  the file of version n of document <id> (version objects are "<id>v<n>")
 *   next               the number the next new object id takes; audit.log the audit trail events.
 * Calls return 0 on success and -1 on failure with the reason for ObjPBGetErrorMsg / ObjGetErrorMsg. */
#include <ctype.h>
#include <dirent.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

#define MAX_HANDLES 4096
enum { H_FREE, H_OBJECT, H_CATALOGUE, H_SEARCH };
typedef struct { int kind; char id[64]; char cat[64]; char *pending; char **ids; int count; int *results; } handle_t;

static char store[1024], error_text[512], user[64];
static int logged_in, session_open;
static handle_t handles[MAX_HANDLES];

static int fail(const char *format, ...)
{
    va_list args;
    va_start(args, format);
    vsnprintf(error_text, sizeof error_text, format, args);
    va_end(args);
    return -1;
}

/* Copies text into a buffer of size bytes: 0, or the size the text needs when it does not fit. */
static int put(char *buffer, int size, const char *text)
{
    int need = (int)strlen(text) + 1;
    if (need > size) return need;
    memcpy(buffer, text, need);
    return 0;
}

static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *data = malloc(n + 1);
    data[fread(data, 1, n, f)] = 0;
    fclose(f);
    return data;
}

static int copy_file(const char *from, const char *to)
{
    FILE *in = fopen(from, "rb"), *out = in ? fopen(to, "wb") : NULL;
    char block[65536];
    size_t n;
    if (!out) { if (in) fclose(in); return -1; }
    while ((n = fread(block, 1, sizeof block, in)) > 0) fwrite(block, 1, n, out);
    fclose(in);
    return fclose(out);
}

static void object_path(char *path, const char *id) { snprintf(path, 1200, "%s/objects/%s", store, id); }

static int valid_id(const char *id) { return id && *id && !strchr(id, '/') && strcmp(id, ".") && strcmp(id, ".."); }

static int exists(const char *id)
{
    char path[1200];
    struct stat st;
    if (!valid_id(id)) return 0;
    object_path(path, id);
    return stat(path, &st) == 0;
}

/* The object's value of an attribute (malloc'ed, "" when unset), NULL when there is no such object. */
static char *attr(const char *id, const char *name)
{
    char path[1200];
    if (!valid_id(id)) return NULL;
    if (!strcmp(name, "id_object")) return exists(id) ? strdup(id) : NULL;
    object_path(path, id);
    char *data = read_file(path), *line, *value = NULL, *save;
    if (!data) return NULL;
    size_t n = strlen(name);
    for (line = strtok_r(data, "\n", &save); line && !value; line = strtok_r(NULL, "\n", &save))
        if (!strncmp(line, name, n) && line[n] == '=') value = strdup(line + n + 1);
    free(data);
    return value ? value : strdup("");
}

static int has(const char *id, const char *name, const char *value)
{
    char *v = attr(id, name);
    int same = v && !strcasecmp(v, value);
    free(v);
    return same;
}

static void set_attr(const char *id, const char *name, const char *value)
{
    char path[1200];
    object_path(path, id);
    char *data = read_file(path), *line, *save;
    FILE *f = fopen(path, "wb");
    size_t n = strlen(name);
    if (data)
        for (line = strtok_r(data, "\n", &save); line; line = strtok_r(NULL, "\n", &save))
            if (strncmp(line, name, n) || line[n] != '=') fprintf(f, "%s\n", line);
    fprintf(f, "%s=", name);
    for (; value && *value; value++) fputc(*value == '\n' || *value == '\r' ? ' ' : *value, f);
    fputc('\n', f);
    fclose(f);
    free(data);
}

/* A new object: the type's prefix, "A" and the next free number. */
static char *new_object(char *id, const char *prefix)
{
    char path[1200];
    snprintf(path, sizeof path, "%s/next", store);
    char *data = read_file(path);
    long next = data ? atol(data) : 1;
    free(data);
    do snprintf(id, 64, "%sA%ld", prefix, next++); while (exists(id));
    FILE *f = fopen(path, "wb");
    fprintf(f, "%ld\n", next);
    fclose(f);
    object_path(path, id);
    fclose(fopen(path, "wb"));
    return id;
}

static int alloc_handle(int kind, const char *id, const char *cat)
{
    for (int i = 0; i < MAX_HANDLES; i++)
        if (handles[i].kind == H_FREE) {
            memset(&handles[i], 0, sizeof handles[i]);
            handles[i].kind = kind;
            snprintf(handles[i].id, sizeof handles[i].id, "%s", id);
            snprintf(handles[i].cat, sizeof handles[i].cat, "%s", cat ? cat : "");
            return i + 1;
        }
    return fail("Too many open handles");
}

static handle_t *get_handle(int h, int kind)
{
    if (h < 1 || h > MAX_HANDLES || handles[h - 1].kind != kind) { fail("Invalid handle %d", h); return NULL; }
    return &handles[h - 1];
}

static void free_handle(int h)
{
    if (h < 1 || h > MAX_HANDLES) return;
    handle_t *x = &handles[h - 1];
    for (int i = 0; i < x->count; i++) { free(x->ids[i]); if (x->results) free_handle(x->results[i]); }
    free(x->ids);
    free(x->results);
    free(x->pending);
    memset(x, 0, sizeof *x);
}

static int need_login(void) { return logged_in ? 0 : fail("Error -100: Not logged in to Objective"); }

/* Whether the object is of the type named, or of a subtype of it. */
static int of_type(const char *id, const char *type_name)
{
    char *type = attr(id, "id_type_definition");
    for (int depth = 0; type && *type && depth < 20; depth++) {
        char *next = attr(type, "id_supertype");
        int found = has(type, "name", type_name);
        free(type);
        type = next;
        if (found) { free(type); return 1; }
    }
    free(type);
    return 0;
}

/* Whether the comma-separated list holds the item. */
static int in_list(const char *list, const char *item)
{
    size_t n = strlen(item);
    for (const char *p = list; p && *p; p = strchr(p, ',') ? strchr(p, ',') + 1 : NULL)
        if (!strncasecmp(p, item, n) && (p[n] == ',' || !p[n])) return 1;
    return 0;
}

/* A field of the object for a search: its id, name, file number, or else a catalogue value by field name. */
static char *field_value(const char *id, const char *field)
{
    if (!strcasecmp(field, "object id")) return strdup(id);
    if (!strcasecmp(field, "name") || !strcasecmp(field, "title")) return attr(id, "name");
    if (!strcasecmp(field, "file number")) return attr(id, "file_number");
    if (!strcasecmp(field, "date closed")) return attr(id, "date_closed");
    char path[1200], *data, *line, *value = NULL, *save;
    object_path(path, id);
    if (!(data = read_file(path))) return strdup("");
    size_t n = strlen(field);
    for (line = strtok_r(data, "\n", &save); line && !value; line = strtok_r(NULL, "\n", &save)) {
        char *eq = strchr(line, '=');
        if (!eq) continue;
        if (!strncmp(line, "cat.", 4) && strchr(line + 4, '.') && strchr(line + 4, '.') < eq) {
            char *name = strchr(line + 4, '.') + 1;
            if ((size_t)(eq - name) == n && !strncasecmp(name, field, n)) value = strdup(eq + 1);
        } else if ((size_t)(eq - line) == n && !strncmp(line, field, n)) value = strdup(eq + 1);
    }
    free(data);
    return value ? value : strdup("");
}

static int compare(const char *value, const char *op, const char *literal)
{
    if (!strcasecmp(op, "is")) return !strcasecmp(value, literal);
    if (!strcasecmp(op, "is exactly")) return !strcmp(value, literal);
    if (!strcasecmp(op, "is not")) return strcasecmp(value, literal) != 0;
    if (!strcasecmp(op, "begins")) return !strncasecmp(value, literal, strlen(literal));
    if (!strcasecmp(op, "is blank")) return !*value;
    if (!strcasecmp(op, "contains")) {
        for (const char *p = value; *p; p++) if (!strncasecmp(p, literal, strlen(literal))) return 1;
        return !*literal;
    }
    return 0;
}

static int condition(const char *id, const char *field, const char *op, const char *literal)
{
    if (!strncasecmp(field, "ancestor", 8)) {
        /* the object's parents, up to the top */
        int found = 0, is_not = !strcasecmp(op, "is not");
        char *parent = attr(id, "id_parent");
        for (int depth = 0; parent && *parent && depth < 50 && !found; depth++) {
            found = !strcasecmp(parent, literal);
            char *next = attr(parent, "id_parent");
            free(parent);
            parent = next;
        }
        free(parent);
        return is_not ? !found : found;
    }
    if (!strcasecmp(field, "catalogue")) {
        char key[200], path[1200];
        snprintf(key, sizeof key, "\ncat.%s.", literal);
        object_path(path, id);
        char *data = read_file(path), *text = data ? malloc(strlen(data) + 2) : NULL;
        int found = text && strstr(strcat(strcpy(text, "\n"), data), key) != NULL;
        free(data);
        free(text);
        return found;
    }
    char *value = field_value(id, field);
    int result = compare(value, op, literal);
    free(value);
    return result;
}

/* The next token of a query: a "quoted" text or a word. */
static const char *token(const char *p, char *out, size_t size)
{
    size_t n = 0;
    while (isspace((unsigned char)*p)) p++;
    if (*p == '"') {
        for (p++; *p && *p != '"'; p++) if (n + 1 < size) out[n++] = *p;
        if (*p) p++;
    } else {
        for (; *p && !isspace((unsigned char)*p); p++) if (n + 1 < size) out[n++] = *p;
    }
    out[n] = 0;
    return p;
}

/* Whether the object meets the query: conditions "field" "operator" "value" joined by and / or, read left to right. */
static int matches(const char *id, const char *query)
{
    char field[256], op[64], literal[1024], join[16] = "and";
    int result = 1;
    const char *p = query;
    while (1) {
        while (isspace((unsigned char)*p)) p++;
        if (!*p) return result;
        p = token(token(token(p, field, sizeof field), op, sizeof op), literal, sizeof literal);
        int c = condition(id, field, op, literal);
        result = !strcasecmp(join, "or") ? (result || c) : (result && c);
        p = token(p, join, sizeof join);
    }
}

static long number_of(const char *id)
{
    const char *p = id + strlen(id);
    while (p > id && isdigit((unsigned char)p[-1])) p--;
    return atol(p);
}

static int by_number(const void *a, const void *b)
{
    long x = number_of(*(char *const *)a), y = number_of(*(char *const *)b);
    return x < y ? -1 : x > y;
}

typedef int (*filter_t)(const char *id, const void *a, const void *b);

/* The ids of the objects the filter takes, oldest first. */
static char **collect(filter_t filter, const void *a, const void *b, int *count)
{
    char path[1200], **ids = NULL;
    struct dirent *e;
    int n = 0;
    snprintf(path, sizeof path, "%s/objects", store);
    DIR *dir = opendir(path);
    while (dir && (e = readdir(dir)))
        if (e->d_name[0] != '.' && filter(e->d_name, a, b)) {
            ids = realloc(ids, (n + 1) * sizeof *ids);
            ids[n++] = strdup(e->d_name);
        }
    if (dir) closedir(dir);
    if (n) qsort(ids, n, sizeof *ids, by_number);
    *count = n;
    return ids;
}

static void free_ids(char **ids, int count)
{
    for (int i = 0; i < count; i++) free(ids[i]);
    free(ids);
}

/* Joins up to max ids with commas into the buffer: 0, or -1 when they do not fit. */
static int put_ids(char **ids, int count, int max, char *buffer, int size)
{
    size_t n = 1;
    for (int i = 0; i < count && i < max; i++) n += strlen(ids[i]) + 1;
    if ((int)n > size) return fail("Buffer of %d too small for the result (%d)", size, (int)n);
    *buffer = 0;
    for (int i = 0; i < count && i < max; i++) { if (i) strcat(buffer, ","); strcat(buffer, ids[i]); }
    return 0;
}

static int search_filter(const char *id, const void *type, const void *query) { return of_type(id, type) && matches(id, query); }
static int child_filter(const char *id, const void *parent, const void *unused) { return has(id, "id_parent", parent); }
static int prefix_name_filter(const char *id, const void *prefix, const void *name)
{
    return !strncmp(id, prefix, strlen(prefix)) && isupper((unsigned char)id[strlen(prefix)]) && has(id, "name", name);
}

/* ---- session ---- */

static int login_filter(const char *id, const void *login, const void *unused) { return id[0] == 'u' && has(id, "login", login); }

/* Finds the user by login and password in the store of OBJPB_STORE. */
static int sign_in(const char *login, const char *password, const char *server, char *user_id, char *home_folder)
{
    const char *folder = getenv("OBJPB_STORE");
    char path[1200], **ids;
    struct stat st;
    int count;
    if (!server || !*server) return fail("Error -101: No Objective server given");
    if (!folder || !*folder) return fail("Error -102: Objective server '%s' cannot be reached (no OBJPB_STORE)", server);
    snprintf(store, sizeof store, "%s", folder);
    snprintf(path, sizeof path, "%s/objects", store);
    if (stat(path, &st)) return fail("Error -102: Objective server '%s' cannot be reached", server);
    ids = collect(login_filter, login ? login : "", NULL, &count);
    *user = 0;
    for (int i = 0; i < count && !*user; i++) {
        char *stored = attr(ids[i], "password");
        if (!strcmp(stored, password ? password : "")) snprintf(user, sizeof user, "%s", ids[i]);
        free(stored);
    }
    free_ids(ids, count);
    if (!*user) return fail("Error -103: Invalid user name or password for '%s'", login ? login : "");
    char *home = attr(user, "id_home_folder");
    put(user_id, 33, user);
    put(home_folder, 33, home);
    free(home);
    return 0;
}

int ObjPBConnectObjective(const char *login, const char *password, const char *server, int port, const char *c1, const char *c2,
                          const char *c3, char *user_id, char *home_folder_id)
{
    if (port <= 0) return fail("Error -101: Invalid port %d", port);
    if (sign_in(login, password, server, user_id, home_folder_id)) return -1;
    logged_in = 1;
    return 0;
}

int ObjPBDisconnectObjective(void)
{
    for (int i = 1; i <= MAX_HANDLES; i++) free_handle(i);
    logged_in = 0;
    return 0;
}

int ObjPBGetErrorMsg(char *buffer, int size)
{
    if (size <= 0) return -1;
    snprintf(buffer, size, "%s", error_text);
    return 0;
}

/* ---- objects ---- */

int ObjPBGetObjectHdl(const char *id)
{
    if (need_login()) return 0;
    if (!exists(id)) { fail("Error -201: Object '%s' not found", id ? id : ""); return 0; }
    int h = alloc_handle(H_OBJECT, id, NULL);
    return h > 0 ? h : 0;
}

int ObjPBFreeObjectHdl(int h) { free_handle(h); return 0; }

int ObjPBGetObjectAttr(int h, const char *name, char *buffer, int size)
{
    if (need_login()) return -1;
    handle_t *x = get_handle(h, H_OBJECT);
    if (!x) return -1;
    char *value;
    if (!strcmp(name, "num_child_count")) {
        char count_text[16];
        int count;
        char **ids = collect(child_filter, x->id, NULL, &count);
        free_ids(ids, count);
        snprintf(count_text, sizeof count_text, "%d", count);
        value = strdup(count_text);
    } else value = attr(x->id, name);
    if (!value) return fail("Error -201: Object '%s' not found", x->id);
    int result = put(buffer, size, value);
    free(value);
    return result;
}

int ObjPBSetObjectComment(int h, const char *comment)
{
    handle_t *x = get_handle(h, H_OBJECT);
    if (need_login() || !x || !exists(x->id)) return -1;
    set_attr(x->id, "comment", comment);
    return 0;
}

int ObjPBChangeCorporateValue(int h, int corporate_value)
{
    handle_t *x = get_handle(h, H_OBJECT);
    if (need_login() || !x || !exists(x->id)) return -1;
    set_attr(x->id, "corporate_value", corporate_value ? "Y" : "N");
    return 0;
}

int ObjPBGetFieldIdByName(const char *name, char *buffer, int size)
{
    int count;
    if (need_login()) return -1;
    char **ids = collect(prefix_name_filter, "t", name, &count);
    if (!count) ids = collect(prefix_name_filter, "tsys", name, &count);
    int result = count ? (put(buffer, size, ids[0]) ? fail("Buffer too small") : 0) : fail("Error -202: No field named '%s'", name);
    free_ids(ids, count);
    return result;
}

int ObjPBGetObjTypeIdByName(const char *name, char *buffer, int size)
{
    int count;
    if (need_login()) return -1;
    char **ids = collect(prefix_name_filter, "dotd", name, &count);
    if (!count) ids = collect(prefix_name_filter, "duot", name, &count);
    int result = count ? (put(buffer, size, ids[0]) ? fail("Buffer too small") : 0) : fail("Error -203: No object type named '%s'", name);
    free_ids(ids, count);
    return result;
}

static int subtype_filter(const char *id, const void *super, const void *unused)
{
    return (!strncmp(id, "dotd", 4) || !strncmp(id, "duot", 4)) && has(id, "id_supertype", super);
}

int ObjPBGetObjectSubtypes(const char *super, const char *options, char *buffer, int size, int *length)
{
    int count;
    if (need_login()) return -1;
    char **ids = collect(subtype_filter, super, NULL, &count), *names = calloc(1, 1);
    for (int i = 0; i < count; i++) {
        char *name = attr(ids[i], "name");
        names = realloc(names, strlen(names) + strlen(name) + 2);
        if (i) strcat(names, ",");
        strcat(names, name);
        free(name);
    }
    *length = (int)strlen(names) + 1;
    int result = put(buffer, size, names) ? 1 : 0;
    free(names);
    free_ids(ids, count);
    return result;
}

int ObjPBGetObjectChildren(const char *parent, int max, char *buffer, int size, int *count)
{
    if (need_login()) return -1;
    if (!exists(parent)) return fail("Error -201: Object '%s' not found", parent);
    int total;
    char **ids = collect(child_filter, parent, NULL, &total);
    int result = put_ids(ids, total, max, buffer, size);
    free_ids(ids, total);
    *count = total < max ? total : max;
    return result;
}

int ObjPBGetUserObjectPrivs(const char *user_id, const char *id, char *buffer)
{
    char key[100];
    if (need_login()) return -1;
    if (!exists(id) || !exists(user_id)) return fail("Error -201: Object '%s' or user '%s' not found", id, user_id);
    snprintf(key, sizeof key, "privs.%s", user_id);
    char *privs = attr(id, key);
    if (!*privs) { free(privs); privs = attr(id, "privs"); }
    put(buffer, 9, *privs ? privs : "YYYYYYYY");
    free(privs);
    return 0;
}

int ObjPBDeleteObject(const char *id)
{
    char path[1200];
    if (need_login()) return -1;
    if (!exists(id)) return fail("Error -201: Object '%s' not found", id);
    char *current = attr(id, "id_version_current"), version[80];
    for (int n = 1; n <= atoi(current); n++) {
        snprintf(version, sizeof version, "%sv%d", id, n);
        char *ext = attr(version, "type_file");
        snprintf(path, sizeof path, "%s/content/%s_%d.%s", store, id, n, ext ? ext : "");
        remove(path);
        object_path(path, version);
        remove(path);
        free(ext);
    }
    free(current);
    object_path(path, id);
    return remove(path) ? fail("Error -204: Object '%s' cannot be deleted", id) : 0;
}

/* ---- catalogues ---- */

int ObjPBGetCatHandle(const char *id, const char *cat)
{
    if (need_login()) return 0;
    if (!exists(id) || !exists(cat)) { fail("Error -301: Object '%s' or catalogue '%s' not found", id, cat); return 0; }
    int h = alloc_handle(H_CATALOGUE, id, cat);
    return h > 0 ? h : 0;
}

int ObjPBFreeCatHandle(int h) { free_handle(h); return 0; }

int ObjPBGetCatDefinition(const char *cat, char *buffer, int size, int *length)
{
    if (need_login()) return -1;
    char *fields = attr(cat, "id_fields");
    if (!fields) return fail("Error -301: Catalogue '%s' not found", cat);
    *length = (int)strlen(fields) + 1;
    int result = put(buffer, size, fields) ? fail("Buffer too small") : 0;
    free(fields);
    return result;
}

/* Whether the field named is one of the catalogue's fields. */
static int catalogue_field(const char *cat, const char *name)
{
    char *fields = attr(cat, "id_fields"), *field, *save;
    int found = 0;
    for (field = strtok_r(fields ? fields : "", ",", &save); field && !found; field = strtok_r(NULL, ",", &save)) found = has(field, "name", name);
    free(fields);
    return found ? 0 : fail("Error -302: Catalogue '%s' has no field '%s'", cat, name);
}

static int get_value(int h, const char *name, char *buffer, int size)
{
    char key[300];
    handle_t *x = get_handle(h, H_CATALOGUE);
    if (need_login() || !x || catalogue_field(x->cat, name)) return -1;
    snprintf(key, sizeof key, "cat.%s.%s", x->cat, name);
    char *value = attr(x->id, key);
    int result = value ? (put(buffer, size, value) ? 1 : 0) : fail("Error -201: Object '%s' not found", x->id);
    free(value);
    return result;
}

int ObjPBGetCatFieldValue(int h, const char *name, char *buffer, int size) { return get_value(h, name, buffer, size); }

int ObjPBGetCatFieldValueMV(int h, const char *name, char *buffer, int size) { return get_value(h, name, buffer, size); }

int ObjPBGetCatData(int h, char *fields, int fields_size, char *values, int values_size, int *length)
{
    handle_t *x = get_handle(h, H_CATALOGUE);
    if (need_login() || !x) return -1;
    char *ids = attr(x->cat, "id_fields"), *list = calloc(1, 1), *field, *save;
    if (ObjPBGetCatDefinition(x->cat, fields, fields_size, length)) { free(ids); free(list); return -1; }
    int i = 0;
    for (field = strtok_r(ids, ",", &save); field; field = strtok_r(NULL, ",", &save)) {
        char key[300], *name = attr(field, "name");
        snprintf(key, sizeof key, "cat.%s.%s", x->cat, name ? name : "");
        char *value = attr(x->id, key);
        list = realloc(list, strlen(list) + strlen(value ? value : "") + 2);
        if (i++) strcat(list, ",");
        strcat(list, value ? value : "");
        free(name);
        free(value);
    }
    int result = put(values, values_size, list) ? fail("Buffer too small") : 0;
    free(ids);
    free(list);
    return result;
}

/* A value to write on commit: "field\tvalue\n" lines. */
static int set_value(int h, const char *name, const char *value)
{
    handle_t *x = get_handle(h, H_CATALOGUE);
    if (need_login() || !x || catalogue_field(x->cat, name)) return -1;
    size_t n = x->pending ? strlen(x->pending) : 0;
    x->pending = realloc(x->pending, n + strlen(name) + strlen(value ? value : "") + 3);
    sprintf(x->pending + n, "%s\t%s\n", name, value ? value : "");
    return 0;
}

int ObjPBSetCatFieldValue(int h, const char *name, const char *value) { return set_value(h, name, value); }

int ObjPBSetCatFieldMultiValue(int h, const char *name, const char *values) { return set_value(h, name, values); }

int ObjPBCommitCatalogueData(int h)
{
    handle_t *x = get_handle(h, H_CATALOGUE);
    if (need_login() || !x) return -1;
    if (!exists(x->id)) return fail("Error -201: Object '%s' not found", x->id);
    char *save;
    for (char *line = x->pending ? strtok_r(x->pending, "\n", &save) : NULL; line; line = strtok_r(NULL, "\n", &save)) {
        char key[300], *tab = strchr(line, '\t');
        *tab = 0;
        snprintf(key, sizeof key, "cat.%s.%s", x->cat, line);
        set_attr(x->id, key, tab + 1);
    }
    free(x->pending);
    x->pending = NULL;
    return 0;
}

/* ---- searches ---- */

int ObjPBSearchObject2(const char *type, const char *query, int max, int *search_handle, int *count)
{
    if (need_login()) return -1;
    if (max <= 0) return fail("Error -401: The most results must be positive");
    int h = alloc_handle(H_SEARCH, "", NULL);
    if (h < 0) return -1;
    handle_t *x = &handles[h - 1];
    x->ids = collect(search_filter, type, query ? query : "", &x->count);
    while (x->count > max) free(x->ids[--x->count]);
    *count = x->count;
    x->results = calloc(x->count + 1, sizeof(int));
    *search_handle = h;
    return 0;
}

int ObjPBGetSearchResult(int search_handle, int number, int *object_handle)
{
    handle_t *x = get_handle(search_handle, H_SEARCH);
    if (need_login() || !x) return -1;
    if (number < 1 || number > x->count) return fail("Error -402: No search result %d", number);
    if (!x->results[number - 1]) {
        int h = ObjPBGetObjectHdl(x->ids[number - 1]);
        if (!h) return -1;
        x = &handles[search_handle - 1];
        x->results[number - 1] = h;
    }
    *object_handle = x->results[number - 1];
    return 0;
}

int ObjPBFreeSearchResults(int search_handle) { free_handle(search_handle); return 0; }

int ObjPBSearchObject(const char *type, const char *query, int max, char *buffer, int size, int *count)
{
    if (need_login()) return -1;
    int total;
    char **ids = collect(search_filter, type, query ? query : "", &total);
    int result = put_ids(ids, total, max, buffer, size);
    free_ids(ids, total);
    *count = total < max ? total : max;
    return result;
}

/* ---- new objects ---- */

static int check_new(const char *parent, const char *type)
{
    if (need_login()) return -1;
    if (!exists(parent)) return fail("Error -501: Parent '%s' not found", parent ? parent : "");
    if (!exists(type) || strncmp(type, "d", 1)) return fail("Error -502: Object type '%s' not found", type ? type : "");
    return 0;
}

static void created(const char *id, const char *name, const char *parent, const char *type, char *id_out, int size)
{
    set_attr(id, "name", name);
    set_attr(id, "id_parent", parent);
    set_attr(id, "id_type_definition", type);
    set_attr(id, "id_creator", user);
    put(id_out, size, id);
}

int ObjPBAddFolder(const char *name, const char *parent, const char *custom, const char *type, int classification, const char *series, char *folder_id)
{
    char id[64];
    if (check_new(parent, type)) return -1;
    created(new_object(id, "f"), name, parent, type, folder_id, 33);
    set_attr(id, "id_file_series", series);
    return 0;
}

int ObjPBAddFolderOld(const char *name, const char *parent, const char *custom, const char *type, int classification, char *folder_id)
{
    return ObjPBAddFolder(name, parent, custom, type, classification, "", folder_id);
}

int ObjPBAddPhysicalFile2(const char *name, const char *parent, const char *home_location, const char *file_number, const char *type, const char *disposal,
                          const char *parent_version_code, int max_versions, const char *primary_keyword, const char *storage, const char *lead_document,
                          const char *name_related, const char *id_related, const char *notes, const char *custom, const char *page, const char *physical_type,
                          const char *series, const char *processed, const char *lead_location, const char *policy, const char *copy_keywords, char *file_id)
{
    char id[64];
    if (check_new(parent, type)) return -1;
    created(new_object(id, "q"), name, parent, type, file_id, 33);
    set_attr(id, "id_home_location", home_location);
    set_attr(id, "file_number", file_number);
    set_attr(id, "id_disposal_schedule", disposal);
    set_attr(id, "id_primary_keyword", primary_keyword);
    set_attr(id, "id_file_series", series);
    return 0;
}

int ObjPBAddElectronicObject(const char *name, const char *parent, const char *comment, const char *type, int classification, char *object_id)
{
    char id[64];
    if (check_new(parent, type)) return -1;
    created(new_object(id, "eobj"), name, parent, type, object_id, 33);
    set_attr(id, "comment", comment);
    return 0;
}

int ObjPBAddAlias(const char *target, const char *parent, const char *name, const char *c1, const char *c2, int classification, char *alias_id)
{
    char id[64];
    if (need_login()) return -1;
    if (!exists(target) || !exists(parent)) return fail("Error -501: Object '%s' or folder '%s' not found", target, parent);
    created(new_object(id, "a"), name, parent, "", alias_id, 32);
    set_attr(id, "id_target", target);
    return 0;
}

/* ---- documents and versions ---- */

/* Stores the file as version n of the document; a version past the current one becomes current. */
static int store_version(const char *document, int n, const char *file_path, const char *state)
{
    char content[1200], version[80], number[16], ext[32] = "";
    const char *dot = strrchr(file_path, '.');
    if (dot && !strchr(dot, '/')) snprintf(ext, sizeof ext, "%s", dot + 1);
    for (char *c = ext; *c; c++) *c = (char)tolower((unsigned char)*c);
    snprintf(content, sizeof content, "%s/content", store);
    mkdir(content, 0777);
    snprintf(content, sizeof content, "%s/content/%s_%d.%s", store, document, n, ext);
    if (copy_file(file_path, content)) return fail("Error -601: Cannot read file '%s'", file_path);
    snprintf(version, sizeof version, "%sv%d", document, n);
    snprintf(number, sizeof number, "%d", n);
    object_path(content, version);
    fclose(fopen(content, "ab"));
    set_attr(version, "id_document", document);
    set_attr(version, "num_version", number);
    set_attr(version, "type_file", ext);
    set_attr(version, "state", state);
    char *current = attr(document, "id_version_current");
    if (!current || atoi(current) <= n) {
        set_attr(document, "id_version_current", number);
        set_attr(document, "type_file_vers_curr", ext);
    }
    free(current);
    if (state && !strcasecmp(state, "P")) set_attr(document, "id_last_published_version", number);
    return 0;
}

int ObjPBAddDocument2(const char *file_path, const char *parent, const char *name, const char *type, const char *comment, const char *owner,
                      const char *state, const char *corporate_value, const char *custom, int classification, char *document_id)
{
    char id[64], path[1200];
    FILE *f;
    if (check_new(parent, type)) return -1;
    if (!(f = fopen(file_path ? file_path : "", "rb"))) return fail("Error -601: Cannot read file '%s'", file_path ? file_path : "");
    fclose(f);
    if (owner && *owner && !exists(owner)) return fail("Error -503: Owner '%s' not found", owner);
    new_object(id, "");
    if (store_version(id, 1, file_path, state)) { object_path(path, id); remove(path); return -1; }
    created(id, name, parent, type, document_id, 33);
    set_attr(id, "comment", comment);
    set_attr(id, "id_owner", owner && *owner ? owner : user);
    set_attr(id, "corporate_value", corporate_value);
    return 0;
}

int ObjPBUpdateDocument(const char *document, const char *name, const char *file_path, const char *reason, const char *note, const char *state)
{
    char version[80];
    if (need_login()) return -1;
    char *current = attr(document, "id_version_current");
    if (!current || !*current) { free(current); return fail("Error -602: Document '%s' not found", document ? document : ""); }
    int n = atoi(current) + 1;
    free(current);
    if (store_version(document, n, file_path, state)) return -1;
    snprintf(version, sizeof version, "%sv%d", document, n);
    set_attr(version, "text_reason", reason);
    set_attr(version, "text_note", note);
    if (name && *name) set_attr(document, "name", name);
    return 0;
}

int ObjPBGetVersionID(const char *document, const char *version_no, char *buffer, int size)
{
    char version[80];
    if (need_login()) return -1;
    char *current = attr(document, "id_version_current");
    snprintf(version, sizeof version, "%sv%s", document ? document : "", version_no && *version_no ? version_no : current ? current : "");
    free(current);
    if (!exists(version)) return fail("Error -603: Document '%s' has no version '%s'", document ? document : "", version_no ? version_no : "");
    return put(buffer, size, version) ? fail("Buffer too small") : 0;
}

int ObjPBUploadDocument(const char *document, const char *version_id, const char *file_path)
{
    if (need_login()) return -1;
    char *owner = attr(version_id, "id_document"), *number = attr(version_id, "num_version"), *state = attr(version_id, "state");
    int result = owner && !strcmp(owner, document) ? store_version(document, atoi(number), file_path, state)
                                                   : fail("Error -603: '%s' is not a version of document '%s'", version_id, document);
    free(owner);
    free(number);
    free(state);
    return result;
}

int ObjPBGetDocumentFile(const char *document, const char *version_no, const char *directory, const char *file_name, char *file_path, int *length)
{
    char version[80], from[1200], to[1200];
    struct stat st;
    if (need_login()) return -1;
    char *current = attr(document, "id_version_current");
    const char *number = version_no && *version_no ? version_no : current ? current : "";
    snprintf(version, sizeof version, "%sv%s", document ? document : "", number);
    char *ext = attr(version, "type_file");
    if (!ext) { free(current); return fail("Error -603: Document '%s' has no version '%s'", document ? document : "", number); }
    snprintf(from, sizeof from, "%s/content/%s_%s.%s", store, document, number, ext);
    snprintf(to, sizeof to, "%s%s%s.%s", directory, *directory && directory[strlen(directory) - 1] == '/' ? "" : "/", file_name, ext);
    free(current);
    free(ext);
    if (copy_file(from, to) || stat(to, &st)) return fail("Error -604: Cannot write '%s'", to);
    *length = (int)st.st_size;
    put(file_path, 1024, to);
    return 0;
}

/* ---- links, workflows, audit ---- */

int ObjPBLinkObjects(const char *source, int source_version, const char *targets, const char *link_type)
{
    if (need_login()) return -1;
    char *links = attr(source, "links"), *list = strdup(targets ? targets : ""), *target, *save;
    if (!links) { free(list); return fail("Error -201: Object '%s' not found", source); }
    for (target = strtok_r(list, ",", &save); target; target = strtok_r(NULL, ",", &save))
        if (!exists(target)) { free(links); free(list); return fail("Error -701: Link target '%s' not found", target); }
    strcpy(list, targets);
    for (target = strtok_r(list, ",", &save); target; target = strtok_r(NULL, ",", &save)) {
        links = realloc(links, strlen(links) + strlen(target) + strlen(link_type) + 3);
        if (*links) strcat(links, ",");
        strcat(strcat(strcat(links, target), ":"), link_type);
    }
    set_attr(source, "links", links);
    free(links);
    free(list);
    return 0;
}

static int autostart_filter(const char *id, const void *type, const void *unused)
{
    char *types = attr(id, "autostart_types");
    int found = in_list(types, type);
    free(types);
    return found;
}

int ObjPBGetAutostartWorkflowsForObjectType(const char *type, char *buffer, int size)
{
    int count;
    if (need_login()) return -1;
    char **ids = collect(autostart_filter, type, NULL, &count);
    int result = put_ids(ids, count, count, buffer, size);
    free_ids(ids, count);
    return result;
}

int ObjPBRunWorkflow(const char *workflow, const char *title, const char *owner, const char *comment, const char *due, const char *object,
                     const char *c1, const char *c2, const char *c3, const char *c4, int priority, char *slip_id)
{
    char id[64];
    if (need_login()) return -1;
    char *types = attr(workflow, "autostart_types");
    if (!types) return fail("Error -801: Workflow '%s' not found", workflow);
    free(types);
    if (!exists(object)) return fail("Error -201: Object '%s' not found", object);
    if (owner && *owner && !exists(owner)) return fail("Error -503: Owner '%s' not found", owner);
    new_object(id, "s");
    set_attr(id, "name", title);
    set_attr(id, "id_workflow", workflow);
    set_attr(id, "id_owner", owner && *owner ? owner : user);
    set_attr(id, "comment", comment);
    set_attr(id, "id_target", object);
    put(slip_id, 33, id);
    return 0;
}

int ObjPBLogAuditTrailEvent(int code, const char *id, const char *comment, const char *other1, const char *other2, const char *file_id)
{
    char path[1200];
    if (need_login()) return -1;
    if (!exists(id)) return fail("Error -201: Object '%s' not found", id);
    snprintf(path, sizeof path, "%s/audit.log", store);
    FILE *f = fopen(path, "ab");
    fprintf(f, "%d\t%s\t%s\t%s\n", code, id, user, comment ? comment : "");
    fclose(f);
    return 0;
}

/* ---- objapi.dll (C++ API) ---- */

typedef struct { const char *name_user, *text_password, *text_server; int id_port; const char *license_string; } ObjInitialiseSessionParm;
typedef struct { char id_home_folder[33], id_root_folder[33], id_root_group[33], id_user_object[33]; } ObjInitialiseSessionOut;
typedef struct { const char *id_object; int *num_keywords; char **id_keyword; } ObjKeywordUsages;
typedef struct { int type_policy, num_values; char **valid_values; } ObjGetValidationPolicyOut;

/* The top of the object's parent chain. */
static void top_of(const char *id, char *out)
{
    snprintf(out, 33, "%s", id);
    for (int depth = 0; depth < 50; depth++) {
        char *parent = attr(out, "id_parent");
        if (!parent || !*parent) { free(parent); return; }
        snprintf(out, 33, "%s", parent);
        free(parent);
    }
}

int ObjInitialiseSession(ObjInitialiseSessionParm *parm, ObjInitialiseSessionOut *out)
{
    if (parm->id_port <= 0) return fail("Error -101: Invalid port %d", parm->id_port);
    if (sign_in(parm->name_user, parm->text_password, parm->text_server, out->id_user_object, out->id_home_folder)) return -1;
    top_of(out->id_home_folder, out->id_root_folder);
    top_of(out->id_user_object, out->id_root_group);
    session_open = 1;
    return 0;
}

const char *ObjGetErrorMsg(void) { return error_text; }

void ObjCloseSession(void) { session_open = 0; }

static int need_session(void) { return session_open ? 0 : fail("Error -100: No C++ API session"); }

int ObjGetObjectKeywords(ObjKeywordUsages *usages)
{
    if (need_session()) return -1;
    char *keywords = attr(usages->id_object, "keywords"), *keyword, *save;
    if (!keywords) return fail("Error -201: Object '%s' not found", usages->id_object);
    usages->num_keywords = calloc(1, sizeof(int));
    usages->id_keyword = NULL;
    for (keyword = strtok_r(keywords, ",", &save); keyword; keyword = strtok_r(NULL, ",", &save)) {
        usages->id_keyword = realloc(usages->id_keyword, (*usages->num_keywords + 1) * sizeof(char *));
        usages->id_keyword[(*usages->num_keywords)++] = strdup(keyword);
    }
    free(keywords);
    return 0;
}

void ObjFreeKeywordUsages(ObjKeywordUsages *usages)
{
    for (int i = 0; usages->num_keywords && i < *usages->num_keywords; i++) free(usages->id_keyword[i]);
    free(usages->id_keyword);
    free(usages->num_keywords);
    usages->id_keyword = NULL;
    usages->num_keywords = NULL;
}

/* Gives the object exactly the keywords listed. */
int ObjSetObjectKeywords(ObjKeywordUsages *usages)
{
    if (need_session()) return -1;
    if (!exists(usages->id_object)) return fail("Error -201: Object '%s' not found", usages->id_object);
    int count = usages->num_keywords ? *usages->num_keywords : 0;
    char *list = calloc(1, 1);
    for (int i = 0; i < count; i++) {
        if (usages->id_keyword[i][0] != 'k' || !exists(usages->id_keyword[i])) { free(list); return fail("Error -901: Keyword '%s' not found", usages->id_keyword[i]); }
        list = realloc(list, strlen(list) + strlen(usages->id_keyword[i]) + 2);
        if (i) strcat(list, ",");
        strcat(list, usages->id_keyword[i]);
    }
    set_attr(usages->id_object, "keywords", list);
    free(list);
    return 0;
}

/* A validation policy object: type_policy and its valid values, "|"-separated. */
int ObjGetValidationPolicy(const char *id, ObjGetValidationPolicyOut *out)
{
    memset(out, 0, sizeof *out);
    if (need_session()) return -1;
    char *type = attr(id, "type_policy"), *values = attr(id, "valid_values"), *value, *save;
    if (!type || !*type) { free(type); free(values); return fail("Error -1001: Validation policy '%s' not found", id ? id : ""); }
    out->type_policy = atoi(type);
    for (value = strtok_r(values, "|", &save); value; value = strtok_r(NULL, "|", &save)) {
        out->valid_values = realloc(out->valid_values, (out->num_values + 1) * sizeof(char *));
        out->valid_values[out->num_values++] = strdup(value);
    }
    free(type);
    free(values);
    return 0;
}

void ObjFreeValidationPolicy(ObjGetValidationPolicyOut *out)
{
    for (int i = 0; i < out->num_values; i++) free(out->valid_values[i]);
    free(out->valid_values);
    memset(out, 0, sizeof *out);
}
