/*
 * Stand-in for Backplane_Interop.dll, the product's native HQ client library (not in the
 * repository), which NorbeTec's PersistenceManager_Interop_HQ and CommandManagerInterop call
 * through DllImport. It keeps what it is given - record tables and their records, projects and
 * project heads, project diff lists, pending diffs and payloads, offline user data, access scope
 * commands, file infos, document links and snapshots - in one SQLite file in the cache folder
 * (Backplane_Interop.sqlite) and answers from it. Queries match a table id and the simple
 * equality filters RecordQueryHelper builds (=, !=, AND, OR, IN a list); there is no query
 * engine beyond that. Payloads are serialized lanravan protobuf messages, read with pb.h.
 * Built with gcc against libsqlite3 (build.sh beside this file) and mapped for Mono by a dllmap.
 */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdarg.h>
#include <ctype.h>
#include <time.h>
#include <sqlite3.h>
#include "pb.h"
#include "bind.h"

#define EXPORT __attribute__((visibility("default")))
typedef unsigned char bool1;   /* [return: MarshalAs(UnmanagedType.I1)] */

/* ---- field numbers of the lanravan messages read or written here ---- */
/* Record.proto */
#define RECORD_TYPE_ID 1
#define RECORD_FIELD 2
#define RMD_ID 1
#define RMD_RECORD_TYPE_NAME 2
#define RMD_FIELD_METADATA 3
#define RMD_DEPRECATED_PRIMARY_KEY 4
#define RMD_RECORD_TABLE_INFO 30
#define RTI_PRIMARY_KEY 1
#define FMD_INDEX 1
#define FMD_FIELD_NAME 3
#define FIELD_VALUE_GUID 7
#define FIELD_VALUE_TIMESTAMP 8
#define RECORDQUERY_TABLE_ID 1
#define RECORDQUERY_PARTICLE 2
#define RECORDQUERY_OFFSET 6
#define RECORDQUERY_LIMIT 7
#define QP_NEGATION 2
#define QP_FIELD 10
#define QP_FIELD_TYPE 11
#define QP_EVAL_TYPE 12
#define QP_RIGHT_IN_LIST 17
#define QP_LEFT 20
#define QP_RIGHT 21
#define QP_BOOLEAN_OP 22
#define QP_EVAL_EQUALS 1
#define QP_EVAL_NOT_EQUALS 2
#define QP_BOOL_OR 2
#define FIELDVALUES_FIELD 2
#define COLUMN_INDEX 1
#define COLUMN_FIELD 2
#define COLUMNUPDATE_PRIMARY_KEY 1
#define COLUMNUPDATE_UPDATE 2
#define COLUMNUPDATE_UNDO 3
/* Msg_RecordQuery.proto */
#define RQREQ_REQUEST_ID 1
#define RQREQ_PROJECT_ID 2
#define RQREQ_RECORD_QUERY 4
#define RQRESP_REQUEST_ID 1
#define RQRESP_TABLE_ID 2
#define RQRESP_RECORD_METADATA 3
#define RQRESP_RECORD 4
/* VQL_temp.proto */
#define RTQ_PROJECT_ID 2
#define RTQ_SOURCE_DEFINITION 10
#define RTQ_PRIMARY_TABLE 13
#define RTQ_WHERE 15
#define RTQ_LIMIT_CLAUSE 17
#define SRCDEF_NAME 1
#define SRCDEF_TABLE_ID 2
#define RTQR_RMD 1
#define RTQR_ROW 2
#define QE_BOOLEAN 2
#define QE_EVAL 3
#define BE_LEFT 10
#define BE_OP 11
#define BE_RIGHT 12
#define EE_LEFT_REF 20
#define EE_OP 21
#define EE_RIGHT_TERM 22
#define COLREF_NAME 1
#define EVALTERM_VALUE 3
#define VALUE_TYPE 1
#define VALUE_NULL 10
#define LIMIT_LIMIT 1
#define LIMIT_OFFSET 2
/* Project.proto, Stream/PersistenceManagerItem.proto, Msg_Publish.proto, User.proto */
#define PROJECT_ID 1
#define PROJECT_VERSION 2
#define PROJECT_SG_LINK_SET 30
#define PMI_TYPE 1
#define PMI_ID 2
#define PMI_VERSION 3
#define PMI_PROJECT_ID 9
#define PMI_BYTE_SIZE 12
#define PMI_TYPE_FILE_INFO 40
#define PMI_TYPE_DOCUMENT_LINK 42
#define PUBLISHPAYLOAD_PAYLOAD 10
#define USER_USER_ID 1
#define USER_FIRM_ID 2
/* AccessScopeCommand.proto */
#define ASC_ID 1
#define ASC_ITEM_SCOPE 2
#define ASC_TARGET_DB_TYPE 3
#define ASC_TARGET_DB_ID 4
#define ASC_TYPE 8
#define ASC_EDIT_ACCESS_GROUP 100
#define ASC_SET_ACCESS 200
#define ASC_PRIMARY_ITEM_SCOPE 11
#define ASC_TYPE_PUBLISH 0
#define ASC_TYPE_EDIT_ACCESS_GROUP 2
#define ASC_TYPE_SET_ACCESS 3
#define ASC_TYPE_CLEAR_ACCESS 4
#define ITEMSCOPE_ITEM 1
#define ITEMSCOPE_SYNC 2
#define EAG_ID 1
#define EAG_NAME 2
#define EAG_SUB_GROUP_ID 3
#define EAG_USER_ID 4
#define EAG_REMOVE_SUB_GROUP_ID 7
#define EAG_REMOVE_USER_ID 8
#define EAG_DELETE_ACCESS_GROUP_ID 9
#define EAG_ACCESS_GROUP_TYPE 11
#define EAG_EMPTY_ACCESS_GROUP_ID 13
#define SETACCESS_ID 1
#define SETACCESS_VERSION 2
#define SETACCESS_SYNC 3
/* Msg_Access.proto: AccessListResponse; AccessGroup's fields are not in the schema yet, so the
 * groups go out with these numbers (kept as unknown fields by the managed parser) */
#define ALR_ACCESS_GROUP 1
#define AG_ID 1
#define AG_NAME 2
#define AG_TYPE 3
#define AG_USER_ID 4
#define AG_SUB_GROUP_ID 5
/* ProjectDiff.proto, ProjectDiff_RecordTable.proto, ProjectSGLinkSet.proto, ProjectDiff_Link */
#define PDL_SEQUENCE_NUM 1
#define PDL_PROJECT_ID 2
#define PDL_PROJECT_VERSION 3
#define PDL_DIFF 4
#define PD_PROJECT_DIFF_ID 1
#define PD_SUMMARY_TEXT 2
#define PD_RECORD_TABLE 4
#define PD_LINK 5            /* ProjectDiff.project_diff_link: not in ProjectDiff.proto yet */
#define PDRT_DIFF_TYPE 1
#define PDRT_TABLE_ID 2
#define PDRT_TABLE_DEFINITION 3
#define PDRT_ROW 4
#define PDRT_COLUMN_UPDATE 5
#define PDRT_PREPEND_ROW 1
#define PDRT_EDIT 2
#define PDRT_DELETE_ROW 3
#define PDLINK_DIFF_TYPE 1
#define PDLINK_ADD_LINK 11
#define PDLINK_REMOVE_LINK 12
#define PDLINK_UPDATE_LINK 13
#define PDLINK_REMOVE_GROUP 17
#define PDLINK_ADD_GROUP 18
#define PDLINK_T_ADD_LINK 1
#define PDLINK_T_REMOVE_LINK 2
#define PDLINK_T_UPDATE_LINK 3
#define PDLINK_T_REMOVE_GROUP 7
#define PDLINK_T_ADD_GROUP 8
#define ADDLINK_LINK 1
#define ADDLINK_PATH 2
#define ADDLINK_NAME_PATH 3
#define REMOVELINK_GROUP_ID 1
#define REMOVELINK_LINK 2
#define UPDATELINK_LINK 1
#define UPDATELINK_UNDO 2
#define REMOVEGROUP_PARENT 1
#define REMOVEGROUP_SET 2
#define ADDGROUP_PATH 1
#define ADDGROUP_NAME_PATH 2
#define ADDGROUP_SET 3
#define LINKSET_GROUP_ID 1
#define LINKSET_NAME 2
#define LINKSET_LINK_GROUP 3
#define LINKSET_LINK 4
#define LINK_SCENE_GRAPH_ID 1

/* ---- results handed back as pointers: owned here until the next call of the same kind ---- */
typedef struct { uint8_t *p; int n; } blob;
typedef struct { pb_buf main; blob *items; int nitems; } result;

static void result_clear(result *r)
{
    int i;
    for (i = 0; i < r->nitems; i++) free(r->items[i].p);
    free(r->items);
    r->items = NULL; r->nitems = 0;
    pb_free(&r->main);
}

static void result_add_item(result *r, const void *p, int n)
{
    r->items = (blob *)realloc(r->items, sizeof(blob) * (size_t)(r->nitems + 1));
    r->items[r->nitems].p = (uint8_t *)malloc(n > 0 ? (size_t)n : 1);
    if (n > 0) memcpy(r->items[r->nitems].p, p, (size_t)n);
    r->items[r->nitems].n = n;
    r->nitems++;
}

/* The managed GetByteArrayList/GetProtoList read {IntPtr, int} pairs packed 12 bytes apart. */
static void *result_pack_pairs(result *r)
{
    int i;
    r->main.n = 0;
    for (i = 0; i < r->nitems; i++)
    {
        void *p = r->items[i].p;
        int32_t n = r->items[i].n;
        pb_raw(&r->main, &p, sizeof p);
        pb_raw(&r->main, &n, sizeof n);
    }
    pb_reserve(&r->main, 1);
    return r->main.p;
}

/* GetStringList reads an array of char* pointers. */
static void *result_pack_strings(result *r)
{
    int i;
    r->main.n = 0;
    for (i = 0; i < r->nitems; i++)
    {
        void *p = r->items[i].p;
        pb_raw(&r->main, &p, sizeof p);
    }
    pb_reserve(&r->main, 1);
    return r->main.p;
}

enum { R_QUERY, R_RMD, R_STORED, R_UNIQUE, R_GROUPIDS, R_ASC, R_GROUPLIST, R_FILELIST, R_FILE,
       R_DOCLIST, R_DOC, R_SNAPSHOT, R_COUNT };

typedef int (*JobProgressReporter)(const char *key, const char *jobName, const char *message);

typedef struct
{
    sqlite3 *db;
    guid_t userId, firmId;
    int hasUser;
    int versioned;
    JobProgressReporter progress;
    result res[R_COUNT];
} PM;

typedef struct
{
    PM *pm;
    guid_t userId, firmId;
} CM;

/* Responses fetched later by request id or user name (the get... calls carry no PM). */
typedef struct response
{
    char kind;
    guid_t id;
    char *key;
    result r;
    struct response *next;
} response;

static pthread_mutex_t lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
static response *responses;
static pb_buf lastLinkSetDiffList;

#define LOCK() pthread_mutex_lock(&lock)
#define UNLOCK() pthread_mutex_unlock(&lock)

static response *response_find(char kind, const guid_t *id, const char *key)
{
    response *r;
    for (r = responses; r; r = r->next)
        if (r->kind == kind && (id ? guid_eq(&r->id, id) : strcmp(r->key, key) == 0))
            return r;
    return NULL;
}

static void response_delete(char kind, const guid_t *id, const char *key)
{
    response **pp = &responses, *r;
    while ((r = *pp))
    {
        if (r->kind == kind && (id ? guid_eq(&r->id, id) : strcmp(r->key, key) == 0))
        {
            *pp = r->next;
            result_clear(&r->r);
            free(r->key);
            free(r);
        }
        else pp = &r->next;
    }
}

static result *response_new(char kind, const guid_t *id, const char *key)
{
    response *r;
    response_delete(kind, id, key);
    r = (response *)calloc(1, sizeof *r);
    r->kind = kind;
    if (id) r->id = *id;
    r->key = strdup(key ? key : "");
    r->next = responses;
    responses = r;
    return &r->r;
}

/* Copies a single-blob response into the caller's buffer (sized from the earlier size out). */
static bool1 response_copy(char kind, const guid_t *id, const char *key, int index, uint8_t *dest)
{
    response *r = response_find(kind, id, key);
    if (!r || index < 0 || index >= r->r.nitems || !dest) return 0;
    memcpy(dest, r->r.items[index].p, (size_t)r->r.items[index].n);
    return 1;
}

/* ---- SQLite helpers ---- */

static const char *SCHEMA =
    "CREATE TABLE IF NOT EXISTS RecordTable (project_id CHAR(38), table_id CHAR(38), project_version CHAR(38), rmd BLOB, PRIMARY KEY(project_id, table_id));"
    "CREATE TABLE IF NOT EXISTS RecordRow (project_id CHAR(38), table_id CHAR(38), row_num INTEGER, record BLOB, PRIMARY KEY(project_id, table_id, row_num));"
    "CREATE TABLE IF NOT EXISTS StoredRecord (project_id CHAR(38), seq INTEGER, record BLOB, PRIMARY KEY(project_id, seq));"
    "CREATE TABLE IF NOT EXISTS Project (id CHAR(38), version CHAR(38), protobuf_bytes BLOB, PRIMARY KEY(id, version));"
    "CREATE TABLE IF NOT EXISTS StreamHead (firm_id CHAR(38), project_id CHAR(38), version CHAR(38), protobuf_bytes BLOB, PRIMARY KEY(firm_id, project_id));"
    "CREATE TABLE IF NOT EXISTS ProjectDiffList (project_id CHAR(38), version CHAR(38), sequence_num INTEGER, protobuf_bytes BLOB, PRIMARY KEY(project_id, version, sequence_num));"
    "CREATE TABLE IF NOT EXISTS PendingProjectDiff (project_id CHAR(38), seq INTEGER, protobuf_bytes BLOB, PRIMARY KEY(project_id, seq));"
    "CREATE TABLE IF NOT EXISTS PendingPayload (project_id CHAR(38), seq INTEGER, protobuf_bytes BLOB, PRIMARY KEY(project_id, seq));"
    "CREATE TABLE IF NOT EXISTS Offline (kind VARCHAR(16), offline_key VARCHAR(256), sub_key VARCHAR(64), protobuf_bytes BLOB, PRIMARY KEY(kind, offline_key, sub_key));"
    "CREATE TABLE IF NOT EXISTS AccessScopeCommand (asc_id CHAR(38) PRIMARY KEY, target_db_id CHAR(38), target_db_type INTEGER, firm_id CHAR(38), executed INTEGER NOT NULL DEFAULT 0, protobuf_bytes BLOB);"
    "CREATE TABLE IF NOT EXISTS AccessGroup (group_id CHAR(38) PRIMARY KEY, name VARCHAR(128), group_type INTEGER);"
    "CREATE TABLE IF NOT EXISTS AccessGroupMember (group_id CHAR(38), member_id CHAR(38), is_subgroup INTEGER, PRIMARY KEY(group_id, member_id, is_subgroup));"
    "CREATE TABLE IF NOT EXISTS AccessScope (id CHAR(38), version CHAR(38), access_kind INTEGER, group_id CHAR(38), PRIMARY KEY(id, version, access_kind, group_id));"
    "CREATE TABLE IF NOT EXISTS FileInfo (id CHAR(38), version CHAR(38), project_id CHAR(38), protobuf_bytes BLOB, PRIMARY KEY(id, version, project_id));"
    "CREATE TABLE IF NOT EXISTS DocumentLink (id CHAR(38), project_id CHAR(38), protobuf_bytes BLOB, PRIMARY KEY(id, project_id));"
    "CREATE TABLE IF NOT EXISTS Snapshot (app_name VARCHAR(128), project_id CHAR(38), firm_id CHAR(38), version CHAR(38), seq INTEGER, protobuf_bytes BLOB, PRIMARY KEY(app_name, project_id, firm_id, seq));";

/* Prepares sql and binds the arguments described by fmt (bind.h). Returns NULL (and fills
 * errorMsg) when the statement fails. */
static sqlite3_stmt *prep(PM *pm, char *errorMsg, int cap, const char *sql, const char *fmt, ...)
{
    sqlite3_stmt *st = NULL;
    va_list ap;
    if (!pm || !pm->db)
    {
        set_error(errorMsg, cap, "%s", "no persistence manager");
        return NULL;
    }
    if (sqlite3_prepare_v2(pm->db, sql, -1, &st, NULL) != SQLITE_OK)
    {
        set_error(errorMsg, cap, "%s", sqlite3_errmsg(pm->db));
        return NULL;
    }
    va_start(ap, fmt);
    bind_args(st, fmt, ap);
    va_end(ap);
    return st;
}

/* Steps a statement that returns no rows; finalizes it. */
static int run(PM *pm, sqlite3_stmt *st, char *errorMsg, int cap)
{
    int rc;
    if (!st) return 0;
    rc = sqlite3_step(st);
    sqlite3_finalize(st);
    if (rc != SQLITE_DONE && rc != SQLITE_ROW)
    {
        set_error(errorMsg, cap, "%s", sqlite3_errmsg(pm->db));
        return 0;
    }
    return 1;
}

/* Steps a statement and collects column `col` of every row as a blob into r; finalizes it.
 * Returns the row count, or -1 on error. */
static int collect(PM *pm, sqlite3_stmt *st, int col, result *r, char *errorMsg, int cap)
{
    int rc, n = 0;
    if (!st) return -1;
    while ((rc = sqlite3_step(st)) == SQLITE_ROW)
    {
        result_add_item(r, sqlite3_column_blob(st, col), sqlite3_column_bytes(st, col));
        n++;
    }
    sqlite3_finalize(st);
    if (rc != SQLITE_DONE)
    {
        set_error(errorMsg, cap, "%s", sqlite3_errmsg(pm->db));
        return -1;
    }
    return n;
}

static int count_rows(PM *pm, sqlite3_stmt *st)
{
    int n = -1;
    if (!st) return -1;
    if (sqlite3_step(st) == SQLITE_ROW) n = sqlite3_column_int(st, 0);
    sqlite3_finalize(st);
    (void)pm;
    return n;
}

static int text_guid(sqlite3_stmt *st, int col, guid_t *g)
{
    return guid_parse((const char *)sqlite3_column_text(st, col), g);
}

/* ---- persistence manager ---- */

static PM *pm_create(const uint16_t *cacheDirectory, const guid_t *userId, const guid_t *firmId)
{
    PM *pm = (PM *)calloc(1, sizeof *pm);
    char *dir = utf16_to_utf8(cacheDirectory);
    char *file = path_join(dir, "Backplane_Interop.sqlite");
    char *err = NULL;
    pm->versioned = 1;
    if (userId) { pm->userId = *userId; pm->firmId = *firmId; pm->hasUser = 1; }
    if (sqlite3_open_v2(file, &pm->db, SQLITE_OPEN_READWRITE | SQLITE_OPEN_CREATE, NULL) != SQLITE_OK)
    {
        fprintf(stderr, "Backplane_Interop: cannot open %s: %s\n", file, sqlite3_errmsg(pm->db));
        sqlite3_close(pm->db);
        pm->db = NULL;
    }
    else
    {
        sqlite3_busy_timeout(pm->db, 60000);
        if (sqlite3_exec(pm->db, SCHEMA, NULL, NULL, &err) != SQLITE_OK)
        {
            fprintf(stderr, "Backplane_Interop: %s\n", err);
            sqlite3_free(err);
        }
    }
    free(file);
    free(dir);
    return pm;
}

EXPORT void *createBasicPersistenceManager_SQLite(const uint16_t *cacheDirectory)
{
    void *r;
    LOCK(); r = pm_create(cacheDirectory, NULL, NULL); UNLOCK();
    return r;
}

EXPORT void *createPersistenceManager_SQLite(const uint16_t *cacheDirectory, guid_t userId, guid_t firmId)
{
    void *r;
    LOCK(); r = pm_create(cacheDirectory, &userId, &firmId); UNLOCK();
    return r;
}

EXPORT void *createPersistenceManager_SQLiteWithJobProgressReporter(const uint16_t *cacheDirectory, guid_t userId, guid_t firmId, JobProgressReporter callback)
{
    PM *pm;
    LOCK();
    pm = pm_create(cacheDirectory, &userId, &firmId);
    pm->progress = callback;
    UNLOCK();
    return pm;
}

EXPORT void deletePersistenceManager(void *p)
{
    PM *pm = (PM *)p;
    int i;
    if (!pm) return;
    LOCK();
    for (i = 0; i < R_COUNT; i++) result_clear(&pm->res[i]);
    if (pm->db) sqlite3_close(pm->db);
    free(pm);
    UNLOCK();
}

static void exec_simple(PM *pm, const char *sql)
{
    LOCK();
    if (pm && pm->db) sqlite3_exec(pm->db, sql, NULL, NULL, NULL);
    UNLOCK();
}

EXPORT void startTransaction(void *pm) { exec_simple((PM *)pm, "BEGIN IMMEDIATE"); }
EXPORT void commitTransaction(void *pm) { exec_simple((PM *)pm, "COMMIT"); }
EXPORT void rollbackTransaction(void *pm) { exec_simple((PM *)pm, "ROLLBACK"); }

EXPORT void setRecordTableVersioningPolicy(void *p, int isVersioned)
{
    PM *pm = (PM *)p;
    if (pm) pm->versioned = isVersioned != 0;
}

/* ---- field values and the equality filters ---- */

enum { V_NONE, V_INT, V_REAL, V_TEXT, V_GUID, V_TIME };

typedef struct
{
    int cls;
    int64_t i;
    double d;
    const uint8_t *s;
    size_t n;
    guid_t g;
} value;

/* Reads the value set in a lanravan.Field (or, with base 10, a lanravan.Value): value_int=1,
 * value_long=2, value_float=3, value_double=4, value_string=5, value_bytes=6, value_guid=7,
 * value_timestamp=8, value_unsigned_int=9. */
static value read_value(pb_slice m, int base)
{
    value v;
    size_t pos = 0; uint32_t fn; int wt; uint64_t x; pb_slice s;
    memset(&v, 0, sizeof v);
    while (pb_next(m, &pos, &fn, &wt, &x, &s))
    {
        int k = (int)fn - base;
        switch (k)
        {
        case 1: v.cls = V_INT; v.i = (int32_t)x; break;
        case 2: v.cls = V_INT; v.i = (int64_t)x; break;
        case 9: v.cls = V_INT; v.i = (uint32_t)x; break;
        case 3: { float f; uint32_t t = (uint32_t)x; memcpy(&f, &t, 4); v.cls = V_REAL; v.d = f; } break;
        case 4: { double d; memcpy(&d, &x, 8); v.cls = V_REAL; v.d = d; } break;
        case 5: case 6: v.cls = V_TEXT; v.s = s.p; v.n = s.n; break;
        case 7: v.cls = V_GUID; pb_guid_of(s, &v.g); break;
        case 8: v.cls = V_TIME; v.i = pb_get_int(s, 1, 0); break;
        default: break;
        }
    }
    return v;
}

/* Compares text that came through RecordQueryHelper.cleanString ('' for ') with stored text. */
static int text_eq_unescaped(const uint8_t *q, size_t qn, const uint8_t *s, size_t sn)
{
    size_t i = 0, j = 0;
    while (i < qn && j < sn)
    {
        if (q[i] != s[j]) return 0;
        if (q[i] == '\'' && i + 1 < qn && q[i + 1] == '\'') i++;
        i++; j++;
    }
    return i == qn && j == sn;
}

static int value_eq(const value *a, const value *b, int unescape)
{
    if (a->cls == V_NONE || b->cls == V_NONE) return a->cls == b->cls;
    if (a->cls == V_INT && b->cls == V_REAL) return (double)a->i == b->d;
    if (a->cls == V_REAL && b->cls == V_INT) return a->d == (double)b->i;
    if (a->cls != b->cls) return 0;
    switch (a->cls)
    {
    case V_INT: case V_TIME: return a->i == b->i;
    case V_REAL: return a->d == b->d;
    case V_GUID: return guid_eq(&a->g, &b->g);
    case V_TEXT:
        if (unescape) return text_eq_unescaped(a->s, a->n, b->s, b->n);
        return a->n == b->n && memcmp(a->s, b->s, a->n) == 0;
    }
    return 0;
}

/* The index-th Field of a record, or an empty slice. */
static pb_slice record_field(pb_slice record, int index)
{
    size_t pos = 0; pb_slice f, none = { NULL, 0 };
    int i = 0;
    while (pb_iter_len(record, RECORD_FIELD, &pos, &f))
        if (i++ == index) return f;
    return none;
}

/* Matches a QueryParticle against a record: EVAL with EQUALS / NOT_EQUALS on one field,
 * BOOLEAN AND / OR of two particles, a field IN a list. Returns 1, 0, or -1 when the particle
 * asks for something else (errorMsg says what). */
static int particle_match(pb_slice qp, pb_slice record, char *errorMsg, int cap)
{
    pb_slice left, right, fmd, list, f;
    int r, negate = (int)pb_get_int(qp, QP_NEGATION, 0);
    if (pb_get_len(qp, QP_LEFT, &left) && pb_get_len(qp, QP_RIGHT, &right))
    {
        int a = particle_match(left, record, errorMsg, cap), b;
        if (a < 0) return -1;
        b = particle_match(right, record, errorMsg, cap);
        if (b < 0) return -1;
        r = pb_get_int(qp, QP_BOOLEAN_OP, 1) == QP_BOOL_OR ? (a || b) : (a && b);
    }
    else
    {
        value rv, qv;
        if (!pb_get_len(qp, QP_FIELD_TYPE, &fmd))
        {
            set_error(errorMsg, cap, "%s", "query particle without a field");
            return -1;
        }
        rv = read_value(record_field(record, (int)pb_get_int(fmd, FMD_INDEX, 0)), 0);
        if (pb_get_len(qp, QP_RIGHT_IN_LIST, &list))
        {
            size_t pos = 0;
            r = 0;
            while (!r && pb_iter_len(list, FIELDVALUES_FIELD, &pos, &f))
            {
                qv = read_value(f, 0);
                r = value_eq(&qv, &rv, 1);
            }
        }
        else
        {
            int64_t et = pb_get_int(qp, QP_EVAL_TYPE, QP_EVAL_EQUALS);
            pb_slice field = { NULL, 0 };
            pb_get_len(qp, QP_FIELD, &field);
            qv = read_value(field, 0);
            if (et == QP_EVAL_EQUALS) r = value_eq(&qv, &rv, 1);
            else if (et == QP_EVAL_NOT_EQUALS) r = !value_eq(&qv, &rv, 1);
            else
            {
                set_error(errorMsg, cap, "%s", "only equality filters are supported");
                return -1;
            }
        }
    }
    return negate ? !r : r;
}

/* Index of the column of that name in a RecordMetadata, or -1. */
static int column_index(pb_slice rmd, const uint8_t *name, size_t n)
{
    size_t pos = 0; pb_slice fmd, fname;
    while (pb_iter_len(rmd, RMD_FIELD_METADATA, &pos, &fmd))
        if (pb_get_len(fmd, FMD_FIELD_NAME, &fname) && fname.n == n && strncasecmp((const char *)fname.p, (const char *)name, n) == 0)
            return (int)pb_get_int(fmd, FMD_INDEX, 0);
    return -1;
}

/* Matches a VQL QueryExpression (RecordTableQuery.where_expression): column = / != / IS / IS NOT
 * a value, joined with AND / OR. */
static int expression_match(pb_slice qe, pb_slice rmd, pb_slice record, char *errorMsg, int cap)
{
    pb_slice be, ee, ref, name, term, val, op;
    if (pb_get_len(qe, QE_BOOLEAN, &be))
    {
        pb_slice l, r;
        int a, b;
        char *bop;
        if (!pb_get_len(be, BE_LEFT, &l) || !pb_get_len(be, BE_RIGHT, &r)) return -1;
        a = expression_match(l, rmd, record, errorMsg, cap);
        if (a < 0) return -1;
        b = expression_match(r, rmd, record, errorMsg, cap);
        if (b < 0) return -1;
        bop = pb_get_str(be, BE_OP);
        a = strcasecmp(bop, "OR") == 0 ? (a || b) : (a && b);
        free(bop);
        return a;
    }
    if (pb_get_len(qe, QE_EVAL, &ee) && pb_get_len(ee, EE_LEFT_REF, &ref) && pb_get_len(ref, COLREF_NAME, &name)
        && pb_get_len(ee, EE_RIGHT_TERM, &term) && pb_get_len(term, EVALTERM_VALUE, &val))
    {
        int col = column_index(rmd, name.p, name.n);
        value rv, qv;
        int eq;
        if (col < 0)
        {
            char *t = (char *)calloc(1, name.n + 1);
            memcpy(t, name.p, name.n);
            set_error(errorMsg, cap, "unknown column %s", t);
            free(t);
            return -1;
        }
        rv = read_value(record_field(record, col), 0);
        qv = pb_get_int(val, VALUE_TYPE, 0) == VALUE_NULL ? read_value(pb_sl(NULL, 0), 0) : read_value(val, 10);
        eq = value_eq(&qv, &rv, 0);
        pb_get_len(ee, EE_OP, &op);
        if ((op.n == 1 && op.p[0] == '=') || (op.n == 2 && memcmp(op.p, "==", 2) == 0) || (op.n == 2 && strncasecmp((const char *)op.p, "IS", 2) == 0))
            return eq;
        if ((op.n == 2 && (memcmp(op.p, "!=", 2) == 0 || memcmp(op.p, "<>", 2) == 0)) || (op.n == 6 && strncasecmp((const char *)op.p, "IS NOT", 6) == 0))
            return !eq;
        set_error(errorMsg, cap, "%s", "only equality filters are supported");
        return -1;
    }
    set_error(errorMsg, cap, "%s", "unsupported where expression");
    return -1;
}

/* ---- record tables ---- */

/* Loads a table's RecordMetadata into r as item 0; 0 when the table is unknown. */
static int load_rmd(PM *pm, const guid_t *projectId, const guid_t *tableId, result *r, char *errorMsg, int cap)
{
    sqlite3_stmt *st = prep(pm, errorMsg, cap, "SELECT rmd FROM RecordTable WHERE project_id = ? AND table_id = ?", "gg", projectId, tableId);
    int n = collect(pm, st, 0, r, errorMsg, cap);
    if (n == 0)
    {
        char t[39];
        guid_to_braced(tableId, t);
        set_error(errorMsg, cap, "unknown record table %s", t);
    }
    return n > 0;
}

static int load_rows(PM *pm, const guid_t *projectId, const guid_t *tableId, result *rows, char *errorMsg, int cap)
{
    sqlite3_stmt *st = prep(pm, errorMsg, cap, "SELECT record FROM RecordRow WHERE project_id = ? AND table_id = ? ORDER BY row_num", "gg", projectId, tableId);
    return collect(pm, st, 0, rows, errorMsg, cap);
}

static int save_rows(PM *pm, const guid_t *projectId, const guid_t *tableId, result *rows, char *errorMsg, int cap)
{
    int i;
    if (!run(pm, prep(pm, errorMsg, cap, "DELETE FROM RecordRow WHERE project_id = ? AND table_id = ?", "gg", projectId, tableId), errorMsg, cap))
        return 0;
    for (i = 0; i < rows->nitems; i++)
        if (!run(pm, prep(pm, errorMsg, cap, "INSERT INTO RecordRow (project_id, table_id, row_num, record) VALUES (?, ?, ?, ?)", "ggib",
                projectId, tableId, i, rows->items[i].p, rows->items[i].n), errorMsg, cap))
            return 0;
    return 1;
}

static int save_rmd(PM *pm, const guid_t *projectId, const guid_t *projectVersion, const guid_t *tableId, pb_slice rmd, char *errorMsg, int cap)
{
    return run(pm, prep(pm, errorMsg, cap, "REPLACE INTO RecordTable (project_id, table_id, project_version, rmd) VALUES (?, ?, ?, ?)", "gggb",
        projectId, tableId, projectVersion, rmd.p, (int)rmd.n), errorMsg, cap);
}

EXPORT int replaceRecordTableRecords(void *p, guid_t projectId, guid_t projectVersion, guid_t firmId, const uint8_t *rmdBytes, int rmdLength,
    const uint8_t *recordData, const int *recordSizes, int recordCount, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    pb_slice rmd = pb_sl(rmdBytes, (size_t)rmdLength);
    guid_t tableId;
    result rows = { { 0 }, 0, 0 };
    int i, ok, off = 0;
    (void)firmId;
    if (!pb_get_guid(rmd, RMD_ID, &tableId))
    {
        set_error(errorMsg, cap, "%s", "record metadata without an id");
        return 0;
    }
    for (i = 0; i < recordCount; i++)
    {
        result_add_item(&rows, recordData + off, recordSizes[i]);
        off += recordSizes[i];
    }
    LOCK();
    sqlite3_exec(pm->db, "SAVEPOINT replace_records", NULL, NULL, NULL);
    ok = save_rmd(pm, &projectId, &projectVersion, &tableId, rmd, errorMsg, cap) && save_rows(pm, &projectId, &tableId, &rows, errorMsg, cap);
    sqlite3_exec(pm->db, ok ? "RELEASE replace_records" : "ROLLBACK TO replace_records; RELEASE replace_records", NULL, NULL, NULL);
    if (ok && pm->progress)
    {
        char *name = pb_get_str(rmd, RMD_RECORD_TYPE_NAME), msg[64];
        snprintf(msg, sizeof msg, "%d records stored", recordCount);
        pm->progress("replaceRecordTableRecords", name, msg);
        free(name);
    }
    UNLOCK();
    result_clear(&rows);
    return ok;
}

EXPORT void *getRecordTable(void *p, guid_t projectId, guid_t projectVersion, guid_t firmId, guid_t rmdId, int *rmdBytesLength, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result *r;
    void *ret = NULL;
    (void)projectVersion; (void)firmId;
    *rmdBytesLength = 0;
    LOCK();
    r = &pm->res[R_RMD];
    result_clear(r);
    if (load_rmd(pm, &projectId, &rmdId, r, errorMsg, cap))
    {
        *rmdBytesLength = r->items[0].n;
        ret = r->items[0].p;
    }
    UNLOCK();
    return ret;
}

/* Rows of a table that match a filter (particle for RecordQuery, expression for VQL), after
 * offset and up to limit (-1: no limit). */
static int select_rows(PM *pm, const guid_t *projectId, const guid_t *tableId, pb_slice rmd, const pb_slice *particle, const pb_slice *where,
    int offset, int limit, result *out, char *errorMsg, int cap)
{
    result rows = { { 0 }, 0, 0 };
    int i, skipped = 0;
    if (load_rows(pm, projectId, tableId, &rows, errorMsg, cap) < 0) return 0;
    for (i = 0; i < rows.nitems; i++)
    {
        pb_slice rec = pb_sl(rows.items[i].p, (size_t)rows.items[i].n);
        int m = 1;
        if (particle) m = particle_match(*particle, rec, errorMsg, cap);
        else if (where) m = expression_match(*where, rmd, rec, errorMsg, cap);
        if (m < 0) { result_clear(&rows); return 0; }
        if (!m) continue;
        if (skipped++ < offset) continue;
        if (limit >= 0 && out->nitems >= limit) break;
        result_add_item(out, rec.p, (int)rec.n);
    }
    result_clear(&rows);
    return 1;
}

EXPORT void *query(void *p, const uint8_t *q, int qn, int *resultSize, guid_t firmId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    pb_slice rtq = pb_sl(q, (size_t)qn), src, name, where, limitClause, *wherep = NULL;
    char *primary = pb_get_str(rtq, RTQ_PRIMARY_TABLE);
    guid_t projectId, tableId;
    int found = 0, limit = -1, offset = 0, i;
    size_t pos = 0;
    result *r, rmdr = { { 0 }, 0, 0 }, rows = { { 0 }, 0, 0 };
    void *ret = NULL;
    (void)firmId;
    *resultSize = 0;
    pb_get_guid(rtq, RTQ_PROJECT_ID, &projectId);
    /* the primary table's name is resolved through the query's source definitions */
    while (pb_iter_len(rtq, RTQ_SOURCE_DEFINITION, &pos, &src))
        if (pb_get_len(src, SRCDEF_NAME, &name) && name.n == strlen(primary) && memcmp(name.p, primary, name.n) == 0)
            found = pb_get_guid(src, SRCDEF_TABLE_ID, &tableId);
    if (!found)
    {
        set_error(errorMsg, cap, "no source definition for primary table '%s'", primary);
        free(primary);
        return NULL;
    }
    free(primary);
    if (pb_get_len(rtq, RTQ_WHERE, &where)) wherep = &where;
    if (pb_get_len(rtq, RTQ_LIMIT_CLAUSE, &limitClause))
    {
        limit = (int)pb_get_int(limitClause, LIMIT_LIMIT, -1);
        offset = (int)pb_get_int(limitClause, LIMIT_OFFSET, 0);
    }
    LOCK();
    if (load_rmd(pm, &projectId, &tableId, &rmdr, errorMsg, cap)
        && select_rows(pm, &projectId, &tableId, pb_sl(rmdr.items[0].p, (size_t)rmdr.items[0].n), NULL, wherep, offset, limit, &rows, errorMsg, cap))
    {
        r = &pm->res[R_QUERY];
        result_clear(r);
        pb_put_bytes(&r->main, RTQR_RMD, rmdr.items[0].p, (size_t)rmdr.items[0].n);
        for (i = 0; i < rows.nitems; i++)
            pb_put_bytes(&r->main, RTQR_ROW, rows.items[i].p, (size_t)rows.items[i].n);
        *resultSize = (int)r->main.n;
        ret = r->main.p;
    }
    UNLOCK();
    result_clear(&rmdr);
    result_clear(&rows);
    return ret;
}

EXPORT bool1 queryRecordTable(void *p, const uint8_t *req, int reqn, int *responseSize, guid_t firmId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    pb_slice request = pb_sl(req, (size_t)reqn), rq, particle, *particlep = NULL;
    guid_t requestId, projectId, tableId;
    result rmdr = { { 0 }, 0, 0 }, rows = { { 0 }, 0, 0 }, *resp;
    bool1 ok = 0;
    int i;
    (void)firmId;
    *responseSize = 0;
    pb_get_guid(request, RQREQ_REQUEST_ID, &requestId);
    pb_get_guid(request, RQREQ_PROJECT_ID, &projectId);
    if (!pb_get_len(request, RQREQ_RECORD_QUERY, &rq) || !pb_get_guid(rq, RECORDQUERY_TABLE_ID, &tableId))
    {
        set_error(errorMsg, cap, "%s", "record query without a table id");
        return 0;
    }
    if (pb_get_len(rq, RECORDQUERY_PARTICLE, &particle)) particlep = &particle;
    LOCK();
    if (load_rmd(pm, &projectId, &tableId, &rmdr, errorMsg, cap)
        && select_rows(pm, &projectId, &tableId, pb_sl(rmdr.items[0].p, (size_t)rmdr.items[0].n), particlep, NULL,
            (int)pb_get_int(rq, RECORDQUERY_OFFSET, 0), (int)pb_get_int(rq, RECORDQUERY_LIMIT, -1), &rows, errorMsg, cap))
    {
        pb_buf b = { 0 };
        pb_put_guid(&b, RQRESP_REQUEST_ID, &requestId);
        pb_put_guid(&b, RQRESP_TABLE_ID, &tableId);
        pb_put_bytes(&b, RQRESP_RECORD_METADATA, rmdr.items[0].p, (size_t)rmdr.items[0].n);
        for (i = 0; i < rows.nitems; i++)
            pb_put_bytes(&b, RQRESP_RECORD, rows.items[i].p, (size_t)rows.items[i].n);
        resp = response_new('Q', &requestId, NULL);
        result_add_item(resp, b.p, (int)b.n);
        *responseSize = (int)b.n;
        pb_free(&b);
        ok = 1;
    }
    UNLOCK();
    result_clear(&rmdr);
    result_clear(&rows);
    return ok;
}

EXPORT bool1 getRecordQueryResponse(guid_t requestId, uint8_t *bytes)
{
    bool1 ok;
    LOCK(); ok = response_copy('Q', &requestId, NULL, 0, bytes); UNLOCK();
    return ok;
}

EXPORT void deleteRecordQueryResponse(guid_t requestId)
{
    LOCK(); response_delete('Q', &requestId, NULL); UNLOCK();
}

EXPORT int GetRecordCountAll(void *p, guid_t projectId, guid_t tableId, guid_t projectVersion, guid_t firmId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result rmdr = { { 0 }, 0, 0 };
    int n = -1;
    (void)projectVersion; (void)firmId;
    LOCK();
    if (load_rmd(pm, &projectId, &tableId, &rmdr, errorMsg, cap))
        n = count_rows(pm, prep(pm, errorMsg, cap, "SELECT COUNT(*) FROM RecordRow WHERE project_id = ? AND table_id = ?", "gg", &projectId, &tableId));
    UNLOCK();
    result_clear(&rmdr);
    return n;
}

/* filter: "column = 'text'" or "column = number" terms joined with AND; "" counts every row. */
static int filter_match(const char *filter, pb_slice rmd, pb_slice record, char *errorMsg, int cap)
{
    const char *s = filter;
    while (*s)
    {
        const char *name, *vs;
        size_t nn, vn;
        int col, quoted = 0;
        value rv;
        char buf[512];
        while (isspace((unsigned char)*s)) s++;
        if (!*s) break;
        name = s;
        while (*s && (isalnum((unsigned char)*s) || *s == '_')) s++;
        nn = (size_t)(s - name);
        while (isspace((unsigned char)*s)) s++;
        if (!nn || *s != '=') { set_error(errorMsg, cap, "unsupported filter: %s", filter); return -1; }
        s++;
        while (isspace((unsigned char)*s)) s++;
        if (*s == '\'')
        {
            size_t o = 0;
            quoted = 1;
            for (s++; *s && o < sizeof buf - 1; s++)
            {
                if (*s == '\'' && s[1] == '\'') { buf[o++] = '\''; s++; }
                else if (*s == '\'') { s++; break; }
                else buf[o++] = *s;
            }
            buf[o] = 0;
            vs = buf; vn = o;
        }
        else
        {
            vs = s;
            while (*s && !isspace((unsigned char)*s)) s++;
            vn = (size_t)(s - vs);
            if (vn >= sizeof buf) vn = sizeof buf - 1;
            memcpy(buf, vs, vn); buf[vn] = 0; vs = buf;
        }
        col = column_index(rmd, (const uint8_t *)name, nn);
        if (col < 0) { set_error(errorMsg, cap, "unknown column in filter: %s", filter); return -1; }
        rv = read_value(record_field(record, col), 0);
        if (quoted || rv.cls == V_TEXT || rv.cls == V_GUID)
        {
            guid_t g;
            if (rv.cls == V_GUID) { if (!guid_parse(vs, &g) || !guid_eq(&g, &rv.g)) return 0; }
            else if (rv.cls != V_TEXT || rv.n != vn || memcmp(rv.s, vs, vn) != 0) return 0;
        }
        else if (rv.cls == V_INT || rv.cls == V_TIME) { if (rv.i != strtoll(vs, NULL, 10)) return 0; }
        else if (rv.cls == V_REAL) { if (rv.d != strtod(vs, NULL)) return 0; }
        else return 0;
        while (isspace((unsigned char)*s)) s++;
        if (strncasecmp(s, "AND", 3) == 0) s += 3;
        else if (*s) { set_error(errorMsg, cap, "unsupported filter: %s", filter); return -1; }
    }
    return 1;
}

EXPORT int GetRecordCountFiltered(void *p, guid_t projectId, guid_t tableId, guid_t projectVersion, guid_t firmId, const uint16_t *filter, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result rmdr = { { 0 }, 0, 0 }, rows = { { 0 }, 0, 0 };
    char *f = utf16_to_utf8(filter);
    int n = -1, i;
    (void)projectVersion; (void)firmId;
    LOCK();
    if (load_rmd(pm, &projectId, &tableId, &rmdr, errorMsg, cap) && load_rows(pm, &projectId, &tableId, &rows, errorMsg, cap) >= 0)
    {
        pb_slice rmd = pb_sl(rmdr.items[0].p, (size_t)rmdr.items[0].n);
        n = 0;
        for (i = 0; i < rows.nitems && n >= 0; i++)
        {
            int m = filter_match(f, rmd, pb_sl(rows.items[i].p, (size_t)rows.items[i].n), errorMsg, cap);
            n = m < 0 ? -1 : n + m;
        }
    }
    UNLOCK();
    result_clear(&rmdr);
    result_clear(&rows);
    free(f);
    return n;
}

/* The text form of a field value, as the unique-value lists return it. */
static char *value_text(const value *v)
{
    char buf[64];
    switch (v->cls)
    {
    case V_INT: snprintf(buf, sizeof buf, "%lld", (long long)v->i); return strdup(buf);
    case V_REAL: snprintf(buf, sizeof buf, "%.17g", v->d); return strdup(buf);
    case V_GUID: guid_to_braced(&v->g, buf); buf[37] = 0; return strdup(buf + 1);
    case V_TIME:
    {
        /* .NET ticks: 100 ns since 0001-01-01; Unix epoch is 621355968000000000 ticks */
        time_t t = (time_t)((v->i - 621355968000000000LL) / 10000000LL);
        struct tm tm;
        gmtime_r(&t, &tm);
        strftime(buf, sizeof buf, "%Y-%m-%dT%H:%M:%S", &tm);
        return strdup(buf);
    }
    case V_TEXT:
    {
        char *s = (char *)malloc(v->n + 1);
        memcpy(s, v->s, v->n);
        s[v->n] = 0;
        return s;
    }
    }
    return NULL;
}

static void *unique_values(PM *pm, const guid_t *projectId, const guid_t *tableId, int *count, pb_slice fmd, const pb_slice *whereFmd,
    const char *whereValue, char *errorMsg, int cap)
{
    result rmdr = { { 0 }, 0, 0 }, rows = { { 0 }, 0, 0 }, *r = &pm->res[R_UNIQUE];
    int col = (int)pb_get_int(fmd, FMD_INDEX, 0), wcol = whereFmd ? (int)pb_get_int(*whereFmd, FMD_INDEX, 0) : -1, i, j;
    void *ret = NULL;
    *count = 0;
    result_clear(r);
    if (load_rmd(pm, projectId, tableId, &rmdr, errorMsg, cap) && load_rows(pm, projectId, tableId, &rows, errorMsg, cap) >= 0)
    {
        for (i = 0; i < rows.nitems; i++)
        {
            pb_slice rec = pb_sl(rows.items[i].p, (size_t)rows.items[i].n);
            value v = read_value(record_field(rec, col), 0);
            char *t;
            if (wcol >= 0)
            {
                value w = read_value(record_field(rec, wcol), 0);
                char *wt = value_text(&w);
                int keep = wt && whereValue && strcmp(wt, whereValue) == 0;
                free(wt);
                if (!keep) continue;
            }
            if (!(t = value_text(&v))) continue;
            for (j = 0; j < r->nitems && strcmp((char *)r->items[j].p, t) != 0; j++) { }
            if (j == r->nitems) result_add_item(r, t, (int)strlen(t) + 1);
            free(t);
        }
        *count = r->nitems;
        ret = result_pack_strings(r);
    }
    result_clear(&rmdr);
    result_clear(&rows);
    return ret;
}

EXPORT void *loadUniqueFieldValues(void *p, guid_t projectId, guid_t projectVersion, guid_t firmId, guid_t tableId, int *count,
    const uint8_t *fmdBytes, int fmdSize, char *errorMsg, int cap)
{
    void *r;
    (void)projectVersion; (void)firmId;
    LOCK();
    r = unique_values((PM *)p, &projectId, &tableId, count, pb_sl(fmdBytes, (size_t)fmdSize), NULL, NULL, errorMsg, cap);
    UNLOCK();
    return r;
}

EXPORT void *loadUniqueFieldValuesWhereColumn(void *p, guid_t projectId, guid_t projectVersion, guid_t firmId, guid_t tableId, int *count,
    const uint8_t *fmdBytes, int fmdSize, const uint8_t *whereFmdBytes, int whereFmdSize, const char *whereValue, char *errorMsg, int cap)
{
    void *r;
    pb_slice w = pb_sl(whereFmdBytes, (size_t)whereFmdSize);
    (void)projectVersion; (void)firmId;
    LOCK();
    r = unique_values((PM *)p, &projectId, &tableId, count, pb_sl(fmdBytes, (size_t)fmdSize), &w, whereValue, errorMsg, cap);
    UNLOCK();
    return r;
}

/* ---- records kept for a project (StoreRecord / RetrieveStoredRecords) ---- */

static int next_seq(PM *pm, const char *table, const guid_t *projectId)
{
    char sql[128];
    snprintf(sql, sizeof sql, "SELECT COALESCE(MAX(seq) + 1, 0) FROM %s WHERE project_id = ?", table);
    return count_rows(pm, prep(pm, NULL, 0, sql, "g", projectId));
}

EXPORT bool1 StoreRecord(void *p, guid_t projectId, const uint8_t *bytes, int n, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    bool1 ok;
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, "INSERT INTO StoredRecord (project_id, seq, record) VALUES (?, ?, ?)", "gib",
        &projectId, next_seq(pm, "StoredRecord", &projectId), bytes, n), errorMsg, cap);
    UNLOCK();
    return ok;
}

EXPORT bool1 DeleteStoredRecords(void *p, guid_t projectId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    bool1 ok;
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, "DELETE FROM StoredRecord WHERE project_id = ?", "g", &projectId), errorMsg, cap);
    UNLOCK();
    return ok;
}

EXPORT void *RetrieveStoredRecords(void *p, guid_t projectId, int *count, const uint8_t *userBytes, int userLength, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result *r;
    void *ret;
    (void)userBytes; (void)userLength;
    LOCK();
    r = &pm->res[R_STORED];
    result_clear(r);
    *count = collect(pm, prep(pm, errorMsg, cap, "SELECT record FROM StoredRecord WHERE project_id = ? ORDER BY seq", "g", &projectId), 0, r, errorMsg, cap);
    if (*count < 0) *count = 0;
    ret = result_pack_pairs(r);
    UNLOCK();
    return ret;
}

/* ---- projects, project heads and project diff lists ---- */

EXPORT bool1 storeProject(void *p, const uint8_t *bytes, int n, guid_t firmId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    pb_slice project = pb_sl(bytes, (size_t)n);
    guid_t id, version;
    bool1 ok;
    (void)firmId;
    if (!pb_get_guid(project, PROJECT_ID, &id) || !pb_get_guid(project, PROJECT_VERSION, &version))
    {
        set_error(errorMsg, cap, "%s", "project without id or version");
        return 0;
    }
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, "REPLACE INTO Project (id, version, protobuf_bytes) VALUES (?, ?, ?)", "ggb", &id, &version, bytes, n), errorMsg, cap);
    UNLOCK();
    return ok;
}

EXPORT bool1 setStreamHead(void *p, const uint8_t *bytes, int n, guid_t firmId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    pb_slice project = pb_sl(bytes, (size_t)n);
    guid_t id, version;
    bool1 ok;
    if (!pb_get_guid(project, PROJECT_ID, &id) || !pb_get_guid(project, PROJECT_VERSION, &version))
    {
        set_error(errorMsg, cap, "%s", "project without id or version");
        return 0;
    }
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, "REPLACE INTO StreamHead (firm_id, project_id, version, protobuf_bytes) VALUES (?, ?, ?, ?)", "gggb",
        &firmId, &id, &version, bytes, n), errorMsg, cap);
    UNLOCK();
    return ok;
}

EXPORT bool1 getStreamHead(void *p, guid_t firmId, guid_t projectId, guid_t *projectVersion)
{
    PM *pm = (PM *)p;
    sqlite3_stmt *st;
    bool1 ok = 0;
    LOCK();
    st = prep(pm, NULL, 0, "SELECT version FROM StreamHead WHERE firm_id = ? AND project_id = ?", "gg", &firmId, &projectId);
    if (st && sqlite3_step(st) == SQLITE_ROW) ok = (bool1)text_guid(st, 0, projectVersion);
    if (st) sqlite3_finalize(st);
    UNLOCK();
    return ok;
}

EXPORT bool1 storeProjectDiffList(void *p, const uint8_t *bytes, int n, guid_t projectId, guid_t id, guid_t version, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    int seq = (int)pb_get_int(pb_sl(bytes, (size_t)n), PDL_SEQUENCE_NUM, 0);
    bool1 ok;
    (void)id;
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, "REPLACE INTO ProjectDiffList (project_id, version, sequence_num, protobuf_bytes) VALUES (?, ?, ?, ?)", "ggib",
        &projectId, &version, seq, bytes, n), errorMsg, cap);
    UNLOCK();
    return ok;
}

/* ---- pending project diffs and pending item payloads, numbered per project from 0 ---- */

static bool1 pending_add(PM *pm, const char *table, const guid_t *projectId, const uint8_t *bytes, int n, char *errorMsg, int cap)
{
    char sql[128];
    bool1 ok;
    snprintf(sql, sizeof sql, "INSERT INTO %s (project_id, seq, protobuf_bytes) VALUES (?, ?, ?)", table);
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, sql, "gib", projectId, next_seq(pm, table, projectId), bytes, n), errorMsg, cap);
    UNLOCK();
    return ok;
}

static bool1 pending_count(PM *pm, const char *table, const guid_t *projectId, int *count, char *errorMsg, int cap)
{
    char sql[128];
    snprintf(sql, sizeof sql, "SELECT COUNT(*) FROM %s WHERE project_id = ?", table);
    LOCK();
    *count = count_rows(pm, prep(pm, errorMsg, cap, sql, "g", projectId));
    UNLOCK();
    if (*count < 0) { *count = 0; return 0; }
    return 1;
}

static bool1 pending_delete(PM *pm, const char *table, const guid_t *projectId, int seq, char *errorMsg, int cap)
{
    char sql[128];
    bool1 ok;
    snprintf(sql, sizeof sql, "DELETE FROM %s WHERE project_id = ?%s", table, seq >= 0 ? " AND seq = ?" : "");
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, sql, seq >= 0 ? "gi" : "g", projectId, seq), errorMsg, cap);
    UNLOCK();
    return ok;
}

/* Loads pending rows from seqStart on, first page at least one row; pages by count (pageSize)
 * or by bytes (maxSize) when given (-1: not limited). */
static int pending_load(PM *pm, const char *table, const guid_t *projectId, int seqStart, int pageSize, int maxSize, result *rows, char *errorMsg, int cap)
{
    char sql[160];
    sqlite3_stmt *st;
    int rc, total = 0;
    snprintf(sql, sizeof sql, "SELECT protobuf_bytes FROM %s WHERE project_id = ? AND seq >= ? ORDER BY seq", table);
    if (!(st = prep(pm, errorMsg, cap, sql, "gi", projectId, seqStart))) return 0;
    while ((rc = sqlite3_step(st)) == SQLITE_ROW)
    {
        int n = sqlite3_column_bytes(st, 0);
        if (rows->nitems > 0 && ((pageSize >= 0 && rows->nitems >= pageSize) || (maxSize >= 0 && total + n > maxSize))) break;
        result_add_item(rows, sqlite3_column_blob(st, 0), n);
        total += n;
    }
    sqlite3_finalize(st);
    if (rc != SQLITE_ROW && rc != SQLITE_DONE) { set_error(errorMsg, cap, "%s", sqlite3_errmsg(pm->db)); return 0; }
    return 1;
}

/* Hands a list of rows back as one message (field f repeated) under the request id. */
static bool1 pending_respond(char kind, const guid_t *requestId, const guid_t *projectId, result *rows, uint32_t f, int withList, int *size)
{
    pb_buf b = { 0 };
    int i;
    result *r;
    if (withList)
    {
        pb_put_varint(&b, PDL_SEQUENCE_NUM, 0);
        pb_put_guid(&b, PDL_PROJECT_ID, projectId);
        pb_put_guid(&b, PDL_PROJECT_VERSION, &GUID_EMPTY);
    }
    for (i = 0; i < rows->nitems; i++) pb_put_bytes(&b, f, rows->items[i].p, (size_t)rows->items[i].n);
    r = response_new(kind, requestId, NULL);
    result_add_item(r, b.p, (int)b.n);
    *size = (int)b.n;
    pb_free(&b);
    return 1;
}

static bool1 pending_one(PM *pm, char kind, const char *table, const guid_t *projectId, const guid_t *requestId, int seq, int *size, char *errorMsg, int cap)
{
    char sql[128];
    result rows = { { 0 }, 0, 0 };
    bool1 ok = 0;
    *size = 0;
    snprintf(sql, sizeof sql, "SELECT protobuf_bytes FROM %s WHERE project_id = ? AND seq = ?", table);
    LOCK();
    if (collect(pm, prep(pm, errorMsg, cap, sql, "gi", projectId, seq), 0, &rows, errorMsg, cap) > 0)
    {
        result *r = response_new(kind, requestId, NULL);
        result_add_item(r, rows.items[0].p, rows.items[0].n);
        *size = rows.items[0].n;
        ok = 1;
    }
    else
    {
        char t[16];
        snprintf(t, sizeof t, "%d", seq);
        set_error(errorMsg, cap, "no pending item with sequence number %s", t);
    }
    UNLOCK();
    result_clear(&rows);
    return ok;
}

static bool1 pending_many(PM *pm, char kind, const char *table, const guid_t *projectId, const guid_t *requestId, int seqStart, int pageSize, int maxSize,
    int *size, char *errorMsg, int cap)
{
    result rows = { { 0 }, 0, 0 };
    bool1 ok = 0;
    *size = 0;
    LOCK();
    if (pending_load(pm, table, projectId, seqStart, pageSize, maxSize, &rows, errorMsg, cap))
        ok = kind == 'D' ? pending_respond(kind, requestId, projectId, &rows, PDL_DIFF, 1, size)
                         : pending_respond(kind, requestId, projectId, &rows, PUBLISHPAYLOAD_PAYLOAD, 0, size);
    UNLOCK();
    result_clear(&rows);
    return ok;
}

EXPORT bool1 NumPendingProjectDiffsForProject(void *p, guid_t projectId, int *outCount, char *errorMsg, int cap)
{ return pending_count((PM *)p, "PendingProjectDiff", &projectId, outCount, errorMsg, cap); }

EXPORT bool1 AddPendingProjectDiffToProject(void *p, guid_t projectId, const uint8_t *bytes, int n, char *errorMsg, int cap)
{ return pending_add((PM *)p, "PendingProjectDiff", &projectId, bytes, n, errorMsg, cap); }

EXPORT bool1 DeletePendingProjectDiffsForProject(void *p, guid_t projectId, char *errorMsg, int cap)
{ return pending_delete((PM *)p, "PendingProjectDiff", &projectId, -1, errorMsg, cap); }

EXPORT bool1 LoadPendingProjectDiffForProject(void *p, int *size, guid_t projectId, guid_t requestId, int seqNum, char *errorMsg, int cap)
{ return pending_one((PM *)p, 'd', "PendingProjectDiff", &projectId, &requestId, seqNum, size, errorMsg, cap); }

EXPORT bool1 LoadLimitedPendingProjectDiffsForProject(void *p, int *size, guid_t projectId, guid_t requestId, int seqStart, int maxSize, char *errorMsg, int cap)
{ return pending_many((PM *)p, 'D', "PendingProjectDiff", &projectId, &requestId, seqStart, -1, maxSize, size, errorMsg, cap); }

EXPORT bool1 LoadAllPendingProjectDiffs(void *p, int *size, guid_t projectId, guid_t requestId, char *errorMsg, int cap)
{ return pending_many((PM *)p, 'D', "PendingProjectDiff", &projectId, &requestId, 0, -1, -1, size, errorMsg, cap); }

EXPORT bool1 getLoadAllPendingProjectDiffsResponse(guid_t requestId, uint8_t *bytes)
{ bool1 ok; LOCK(); ok = response_copy('D', &requestId, NULL, 0, bytes); UNLOCK(); return ok; }

EXPORT void deletePendingDiffsResponse(guid_t requestId) { LOCK(); response_delete('D', &requestId, NULL); UNLOCK(); }

EXPORT bool1 getLoadPendingProjectDiffResponse(guid_t requestId, uint8_t *bytes)
{ bool1 ok; LOCK(); ok = response_copy('d', &requestId, NULL, 0, bytes); UNLOCK(); return ok; }

EXPORT void deletePendingDiffResponse(guid_t requestId) { LOCK(); response_delete('d', &requestId, NULL); UNLOCK(); }

EXPORT bool1 NumPendingPMItemPayloadsForProject(void *p, guid_t projectId, int *outCount, char *errorMsg, int cap)
{ return pending_count((PM *)p, "PendingPayload", &projectId, outCount, errorMsg, cap); }

EXPORT bool1 AddPendingPMItemPayloadToProject(void *p, guid_t projectId, const uint8_t *bytes, int n, char *errorMsg, int cap)
{ return pending_add((PM *)p, "PendingPayload", &projectId, bytes, n, errorMsg, cap); }

EXPORT bool1 DeletePendingPMItemPayloadsForProject(void *p, guid_t projectId, char *errorMsg, int cap)
{ return pending_delete((PM *)p, "PendingPayload", &projectId, -1, errorMsg, cap); }

EXPORT bool1 DeletePendingPMItemPayloadForProject(void *p, guid_t projectId, int sequenceNum, char *errorMsg, int cap)
{ return pending_delete((PM *)p, "PendingPayload", &projectId, sequenceNum, errorMsg, cap); }

EXPORT bool1 LoadPendingPMItemPayloadForProject(void *p, int *size, guid_t projectId, guid_t requestId, int seqNum, char *errorMsg, int cap)
{ return pending_one((PM *)p, 'p', "PendingPayload", &projectId, &requestId, seqNum, size, errorMsg, cap); }

EXPORT bool1 LoadPendingPMItemPayloadsForProject(void *p, int *size, guid_t projectId, guid_t requestId, int pageStart, int pageSize, char *errorMsg, int cap)
{ return pending_many((PM *)p, 'P', "PendingPayload", &projectId, &requestId, pageStart, pageSize, -1, size, errorMsg, cap); }

EXPORT bool1 LoadLimitedPendingPMItemPayloadsForProject(void *p, int *size, guid_t projectId, guid_t requestId, int seqStart, int maxSize, char *errorMsg, int cap)
{ return pending_many((PM *)p, 'P', "PendingPayload", &projectId, &requestId, seqStart, -1, maxSize, size, errorMsg, cap); }

EXPORT bool1 getLoadAllPendingPMItemPayloadsResponse(guid_t requestId, uint8_t *bytes)
{ bool1 ok; LOCK(); ok = response_copy('P', &requestId, NULL, 0, bytes); UNLOCK(); return ok; }

EXPORT void deletePendingPMItemPayloadsResponse(guid_t requestId) { LOCK(); response_delete('P', &requestId, NULL); UNLOCK(); }

EXPORT bool1 getLoadPendingPMItemPayloadResponse(guid_t requestId, uint8_t *bytes)
{ bool1 ok; LOCK(); ok = response_copy('p', &requestId, NULL, 0, bytes); UNLOCK(); return ok; }

EXPORT void deletePendingPMItemPayloadResponse(guid_t requestId) { LOCK(); response_delete('p', &requestId, NULL); UNLOCK(); }

/* ---- offline user data, kept under the user name or key it was given with ---- */

static bool1 offline_put(PM *pm, const char *kind, const uint16_t *key16, const char *sub, const uint8_t *bytes, int n, char *errorMsg, int cap)
{
    char *key = utf16_to_utf8(key16);
    bool1 ok;
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, "REPLACE INTO Offline (kind, offline_key, sub_key, protobuf_bytes) VALUES (?, ?, ?, ?)", "sssb",
        kind, key, sub, bytes, n), errorMsg, cap);
    UNLOCK();
    free(key);
    return ok;
}

/* Loads the rows of one kind and key into the response list kept under that key. */
static int offline_load(PM *pm, char rkind, const char *kind, const uint16_t *key16, result *into, char *errorMsg, int cap)
{
    char *key = utf16_to_utf8(key16);
    result rows = { { 0 }, 0, 0 }, *r;
    int n, i;
    LOCK();
    n = collect(pm, prep(pm, errorMsg, cap, "SELECT protobuf_bytes FROM Offline WHERE kind = ? AND offline_key = ? ORDER BY sub_key", "ss", kind, key), 0, &rows, errorMsg, cap);
    if (n == 0) set_error(errorMsg, cap, "no offline data for %s", key);
    if (n > 0)
    {
        r = into ? into : response_new(rkind, NULL, key);
        for (i = 0; i < rows.nitems; i++) result_add_item(r, rows.items[i].p, rows.items[i].n);
    }
    UNLOCK();
    result_clear(&rows);
    free(key);
    return n;
}

EXPORT bool1 AddOfflineUserCredentials(void *p, const uint16_t *userName, const uint8_t *bytes, int n, char *errorMsg, int cap)
{ return offline_put((PM *)p, "credentials", userName, "", bytes, n, errorMsg, cap); }

EXPORT bool1 AddOfflineUser(void *p, const uint16_t *userName, const uint8_t *bytes, int n, char *errorMsg, int cap)
{ return offline_put((PM *)p, "user", userName, "", bytes, n, errorMsg, cap); }

EXPORT bool1 AddOfflineProjectInfo(void *p, const uint16_t *key, const uint8_t *bytes, int n, char *errorMsg, int cap)
{
    char sub[32];
    int count;
    char *k = utf16_to_utf8(key);
    LOCK();
    count = count_rows((PM *)p, prep((PM *)p, NULL, 0, "SELECT COUNT(*) FROM Offline WHERE kind = 'projectinfo' AND offline_key = ?", "s", k));
    UNLOCK();
    free(k);
    snprintf(sub, sizeof sub, "%08d", count < 0 ? 0 : count);
    return offline_put((PM *)p, "projectinfo", key, sub, bytes, n, errorMsg, cap);
}

EXPORT bool1 AddOfflineTeam(void *p, guid_t groupId, const uint16_t *userName, guid_t userId, const uint8_t *bytes, int n, char *errorMsg, int cap)
{
    char g[39], u[39];
    PM *pm = (PM *)p;
    char *name = utf16_to_utf8(userName);
    bool1 ok;
    guid_to_braced(&groupId, g);
    guid_to_braced(&userId, u);
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, "REPLACE INTO Offline (kind, offline_key, sub_key, protobuf_bytes) VALUES ('team', ?, ?, ?)", "ssb",
        g, u, bytes, n), errorMsg, cap)
        && run(pm, prep(pm, errorMsg, cap, "REPLACE INTO Offline (kind, offline_key, sub_key, protobuf_bytes) VALUES ('teamname', ?, ?, ?)", "ssb",
        g, u, name, (int)strlen(name)), errorMsg, cap);
    UNLOCK();
    free(name);
    return ok;
}

EXPORT bool1 LoadOfflineUserCredentialsResponse(void *p, const uint16_t *userName, int *size, char *errorMsg, int cap)
{
    bool1 ok = offline_load((PM *)p, 'C', "credentials", userName, NULL, errorMsg, cap) > 0;
    char *k = utf16_to_utf8(userName);
    response *r;
    LOCK();
    *size = ok && (r = response_find('C', NULL, k)) ? r->r.items[0].n : 0;
    UNLOCK();
    free(k);
    return ok;
}

EXPORT bool1 LoadOfflineUserResponse(void *p, const uint16_t *userName, int *size, char *errorMsg, int cap)
{
    bool1 ok = offline_load((PM *)p, 'U', "user", userName, NULL, errorMsg, cap) > 0;
    char *k = utf16_to_utf8(userName);
    response *r;
    LOCK();
    *size = ok && (r = response_find('U', NULL, k)) ? r->r.items[0].n : 0;
    UNLOCK();
    free(k);
    return ok;
}

EXPORT bool1 LoadOfflineProjectInfoResponse(void *p, const uint16_t *key, int *count, char *errorMsg, int cap)
{
    int n = offline_load((PM *)p, 'I', "projectinfo", key, NULL, errorMsg, cap);
    *count = n > 0 ? n : 0;
    return n > 0;
}

static bool1 offline_copy(char kind, const uint16_t *key16, int index, uint8_t *dest)
{
    char *key = utf16_to_utf8(key16);
    bool1 ok;
    LOCK(); ok = response_copy(kind, NULL, key, index, dest); UNLOCK();
    free(key);
    return ok;
}

EXPORT bool1 GetOfflineUserCredentialsResponse(const uint16_t *userName, uint8_t *bytes) { return offline_copy('C', userName, 0, bytes); }
EXPORT bool1 GetOfflineUserResponse(const uint16_t *userName, uint8_t *bytes) { return offline_copy('U', userName, 0, bytes); }
EXPORT bool1 GetOfflineProjectInfoResponse(const uint16_t *key, uint8_t *bytes, int index) { return offline_copy('I', key, index, bytes); }

EXPORT bool1 GetOfflineProjectInfoResponseSizes(const uint16_t *key16, int *sizes)
{
    char *key = utf16_to_utf8(key16);
    response *r;
    int i;
    LOCK();
    if ((r = response_find('I', NULL, key)) && sizes)
        for (i = 0; i < r->r.nitems; i++) sizes[i] = r->r.items[i].n;
    UNLOCK();
    free(key);
    return r != NULL;
}

EXPORT bool1 ValidateOfflineUserData(void *p, const uint16_t *userName, char *errorMsg, int cap)
{
    result r = { { 0 }, 0, 0 };
    bool1 ok = 0;
    if (offline_load((PM *)p, 0, "user", userName, &r, errorMsg, cap) > 0)
    {
        pb_slice user = pb_sl(r.items[0].p, (size_t)r.items[0].n);
        ok = pb_has(user, USER_USER_ID) && pb_has(user, USER_FIRM_ID);
        if (!ok) set_error(errorMsg, cap, "%s", "offline user lacks its ids");
    }
    result_clear(&r);
    return ok;
}

EXPORT bool1 ValidateOfflineUserCredentialData(void *p, const uint16_t *userName, char *errorMsg, int cap)
{
    result r = { { 0 }, 0, 0 };
    bool1 ok = offline_load((PM *)p, 0, "credentials", userName, &r, errorMsg, cap) > 0 && r.items[0].n > 0;
    result_clear(&r);
    return ok;
}

EXPORT bool1 ValidateOfflineProjectInfoData(void *p, const uint16_t *key, char *errorMsg, int cap)
{
    result r = { { 0 }, 0, 0 };
    bool1 ok = offline_load((PM *)p, 0, "projectinfo", key, &r, errorMsg, cap) > 0;
    result_clear(&r);
    return ok;
}

/* ---- access scope commands, access groups and item access ---- */

enum { ACCESS_SYNC = 0, ACCESS_READ = 1, ACCESS_WRITE = 2 };

static int asc_store(PM *pm, pb_slice asc, int executed, char *errorMsg, int cap)
{
    guid_t id, db, firm;
    pb_get_guid(asc, ASC_ID, &id);
    pb_get_guid(asc, ASC_TARGET_DB_ID, &db);
    pb_get_guid(asc, 9, &firm);
    /* a command stored again keeps its executed mark */
    return run(pm, prep(pm, errorMsg, cap,
        "REPLACE INTO AccessScopeCommand (asc_id, target_db_id, target_db_type, firm_id, executed, protobuf_bytes) "
        "VALUES (?, ?, ?, ?, MAX(?, COALESCE((SELECT executed FROM AccessScopeCommand WHERE asc_id = ?), 0)), ?)", "ggigigb",
        &id, &db, (int)pb_get_int(asc, ASC_TARGET_DB_TYPE, 0), &firm, executed, &id, asc.p, (int)asc.n), errorMsg, cap);
}

static int scope_set(PM *pm, const guid_t *id, const guid_t *version, pb_slice groups, uint32_t firstField, char *errorMsg, int cap)
{
    int kind;
    if (!run(pm, prep(pm, errorMsg, cap, "DELETE FROM AccessScope WHERE id = ? AND version = ?", "gg", id, version), errorMsg, cap)) return 0;
    for (kind = ACCESS_SYNC; kind <= ACCESS_WRITE; kind++)
    {
        size_t pos = 0; pb_slice g; guid_t gid;
        while (pb_iter_len(groups, firstField + (uint32_t)kind, &pos, &g))
            if (pb_guid_of(g, &gid) && !run(pm, prep(pm, errorMsg, cap, "REPLACE INTO AccessScope (id, version, access_kind, group_id) VALUES (?, ?, ?, ?)", "ggig",
                    id, version, kind, &gid), errorMsg, cap))
                return 0;
    }
    return 1;
}

static int member_list(PM *pm, const guid_t *group, pb_slice eag, uint32_t f, int isSubgroup, int add, char *errorMsg, int cap)
{
    size_t pos = 0; pb_slice g; guid_t m;
    while (pb_iter_len(eag, f, &pos, &g))
        if (pb_guid_of(g, &m) && !run(pm, prep(pm, errorMsg, cap, add
                ? "REPLACE INTO AccessGroupMember (group_id, member_id, is_subgroup) VALUES (?, ?, ?)"
                : "DELETE FROM AccessGroupMember WHERE group_id = ? AND member_id = ? AND is_subgroup = ?", "ggi", group, &m, isSubgroup), errorMsg, cap))
            return 0;
    return 1;
}

/* Carries out one command: group edits, access set or cleared per item, published item scopes. */
static int asc_execute(PM *pm, pb_slice asc, char *errorMsg, int cap)
{
    size_t pos = 0, ipos;
    pb_slice part, item, g;
    guid_t id, version;
    int clear = pb_get_int(asc, ASC_TYPE, ASC_TYPE_PUBLISH) == ASC_TYPE_CLEAR_ACCESS;
    while (pb_iter_len(asc, ASC_EDIT_ACCESS_GROUP, &pos, &part))
    {
        size_t dpos = 0;
        if (pb_get_guid(part, EAG_ID, &id))
        {
            char *name = pb_get_str(part, EAG_NAME);
            int ok = run(pm, prep(pm, errorMsg, cap,
                "REPLACE INTO AccessGroup (group_id, name, group_type) VALUES (?, COALESCE(NULLIF(?, ''), (SELECT name FROM AccessGroup WHERE group_id = ?), ''), ?)", "gsgi",
                &id, name, &id, (int)pb_get_int(part, EAG_ACCESS_GROUP_TYPE, 0)), errorMsg, cap);
            free(name);
            if (!ok || !member_list(pm, &id, part, EAG_USER_ID, 0, 1, errorMsg, cap) || !member_list(pm, &id, part, EAG_SUB_GROUP_ID, 1, 1, errorMsg, cap)
                || !member_list(pm, &id, part, EAG_REMOVE_USER_ID, 0, 0, errorMsg, cap) || !member_list(pm, &id, part, EAG_REMOVE_SUB_GROUP_ID, 1, 0, errorMsg, cap))
                return 0;
        }
        while (pb_iter_len(part, EAG_DELETE_ACCESS_GROUP_ID, &dpos, &g))
            if (pb_guid_of(g, &id) && (!run(pm, prep(pm, errorMsg, cap, "DELETE FROM AccessGroup WHERE group_id = ?", "g", &id), errorMsg, cap)
                    || !run(pm, prep(pm, errorMsg, cap, "DELETE FROM AccessGroupMember WHERE group_id = ? OR (member_id = ? AND is_subgroup = 1)", "gg", &id, &id), errorMsg, cap)))
                return 0;
        dpos = 0;
        while (pb_iter_len(part, EAG_EMPTY_ACCESS_GROUP_ID, &dpos, &g))
            if (pb_guid_of(g, &id) && !run(pm, prep(pm, errorMsg, cap, "DELETE FROM AccessGroupMember WHERE group_id = ?", "g", &id), errorMsg, cap))
                return 0;
    }
    pos = 0;
    while (pb_iter_len(asc, ASC_SET_ACCESS, &pos, &part))
    {
        pb_get_guid(part, SETACCESS_ID, &id);
        pb_get_guid(part, SETACCESS_VERSION, &version);
        if (!scope_set(pm, &id, &version, clear ? pb_sl(NULL, 0) : part, SETACCESS_SYNC, errorMsg, cap)) return 0;
    }
    /* published item scopes: every item_scope, then the primary one */
    pos = 0;
    for (;;)
    {
        if (!pb_iter_len(asc, ASC_ITEM_SCOPE, &pos, &part))
        {
            if (pos == (size_t)-1 || !pb_get_len(asc, ASC_PRIMARY_ITEM_SCOPE, &part)) break;
            pos = (size_t)-1;
        }
        ipos = 0;
        while (pb_iter_len(part, ITEMSCOPE_ITEM, &ipos, &item))
        {
            pb_get_guid(item, PMI_ID, &id);
            pb_get_guid(item, PMI_VERSION, &version);
            if (!scope_set(pm, &id, &version, clear ? pb_sl(NULL, 0) : part, ITEMSCOPE_SYNC, errorMsg, cap)) return 0;
        }
    }
    return 1;
}

static void asc_split(const uint8_t *bytes, const int *sizes, int count, result *out)
{
    int i, off = 0;
    for (i = 0; i < count; i++)
    {
        result_add_item(out, bytes + off, sizes[i]);
        off += sizes[i];
    }
}

static int asc_is_executed(PM *pm, pb_slice asc)
{
    guid_t id;
    pb_get_guid(asc, ASC_ID, &id);
    return count_rows(pm, prep(pm, NULL, 0, "SELECT COUNT(*) FROM AccessScopeCommand WHERE asc_id = ? AND executed = 1", "g", &id)) > 0;
}

EXPORT bool1 storeAccessScopeCommand(void *p, const uint8_t *bytes, int n, const uint8_t *userBytes, int userLength, char *errorMsg, int cap)
{
    bool1 ok;
    (void)userBytes; (void)userLength;
    LOCK(); ok = (bool1)asc_store((PM *)p, pb_sl(bytes, (size_t)n), 0, errorMsg, cap); UNLOCK();
    return ok;
}

EXPORT bool1 storeAccessScopeCommands(void *p, const uint8_t *bytes, const int *sizes, int count, guid_t firmId, char *errorMsg, int cap)
{
    result list = { { 0 }, 0, 0 };
    bool1 ok = 1;
    int i;
    (void)firmId;
    asc_split(bytes, sizes, count, &list);
    LOCK();
    for (i = 0; i < list.nitems && ok; i++) ok = (bool1)asc_store((PM *)p, pb_sl(list.items[i].p, (size_t)list.items[i].n), 0, errorMsg, cap);
    UNLOCK();
    result_clear(&list);
    return ok;
}

EXPORT bool1 executeAccessScopeCommands(void *p, const uint8_t *bytes, const int *sizes, int count, guid_t firmId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result list = { { 0 }, 0, 0 };
    bool1 ok = 1;
    int i;
    (void)firmId;
    asc_split(bytes, sizes, count, &list);
    LOCK();
    sqlite3_exec(pm->db, "SAVEPOINT execute_asc", NULL, NULL, NULL);
    for (i = 0; i < list.nitems && ok; i++)
    {
        pb_slice asc = pb_sl(list.items[i].p, (size_t)list.items[i].n);
        ok = (bool1)(asc_execute(pm, asc, errorMsg, cap) && asc_store(pm, asc, 1, errorMsg, cap));
    }
    sqlite3_exec(pm->db, ok ? "RELEASE execute_asc" : "ROLLBACK TO execute_asc; RELEASE execute_asc", NULL, NULL, NULL);
    UNLOCK();
    result_clear(&list);
    return ok;
}

static bool1 asc_respond(const guid_t *requestId, result *list, int *count)
{
    result *r = response_new('A', requestId, NULL);
    int i;
    for (i = 0; i < list->nitems; i++) result_add_item(r, list->items[i].p, list->items[i].n);
    *count = list->nitems;
    return 1;
}

EXPORT bool1 getUnexecutedAccessScopeCommandList(void *p, const uint8_t *bytes, const int *sizes, int count, guid_t requestId, int *outCount,
    guid_t firmId, char *errorMsg, int cap)
{
    result list = { { 0 }, 0, 0 }, unexecuted = { { 0 }, 0, 0 };
    int i;
    bool1 ok;
    (void)firmId; (void)errorMsg; (void)cap;
    asc_split(bytes, sizes, count, &list);
    LOCK();
    for (i = 0; i < list.nitems; i++)
        if (!asc_is_executed((PM *)p, pb_sl(list.items[i].p, (size_t)list.items[i].n)))
            result_add_item(&unexecuted, list.items[i].p, list.items[i].n);
    ok = asc_respond(&requestId, &unexecuted, outCount);
    UNLOCK();
    result_clear(&list);
    result_clear(&unexecuted);
    return ok;
}

EXPORT bool1 getAccessScopeCommandList(void *p, guid_t dbId, int dbType, const uint8_t *userBytes, int userLength, guid_t requestId, int *outCount,
    char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result list = { { 0 }, 0, 0 };
    bool1 ok = 0;
    (void)userBytes; (void)userLength;
    *outCount = 0;
    LOCK();
    if (collect(pm, prep(pm, errorMsg, cap, "SELECT protobuf_bytes FROM AccessScopeCommand WHERE target_db_id = ? AND target_db_type = ? ORDER BY rowid", "gi",
            &dbId, dbType), 0, &list, errorMsg, cap) >= 0)
        ok = asc_respond(&requestId, &list, outCount);
    UNLOCK();
    result_clear(&list);
    return ok;
}

EXPORT bool1 getPendingAccessScopeCommandList(void *p, const uint8_t *userBytes, int userLength, guid_t requestId, int *outCount, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result list = { { 0 }, 0, 0 };
    bool1 ok = 0;
    (void)userBytes; (void)userLength;
    *outCount = 0;
    LOCK();
    if (collect(pm, prep(pm, errorMsg, cap, "SELECT protobuf_bytes FROM AccessScopeCommand WHERE executed = 0 ORDER BY rowid", ""), 0, &list, errorMsg, cap) >= 0)
        ok = asc_respond(&requestId, &list, outCount);
    UNLOCK();
    result_clear(&list);
    return ok;
}

EXPORT bool1 getAccessScopeCommandListResponseSizes(guid_t requestId, int *sizes)
{
    response *r;
    int i;
    LOCK();
    if ((r = response_find('A', &requestId, NULL)) && sizes)
        for (i = 0; i < r->r.nitems; i++) sizes[i] = r->r.items[i].n;
    UNLOCK();
    return r != NULL;
}

EXPORT bool1 getAccessScopeCommandListResponse(guid_t requestId, uint8_t *bytes, int index)
{ bool1 ok; LOCK(); ok = response_copy('A', &requestId, NULL, index, bytes); UNLOCK(); return ok; }

EXPORT void deleteAccessScopeCommandListResponse(guid_t requestId)
{
    LOCK(); response_delete('A', &requestId, NULL); UNLOCK();
}

EXPORT bool1 resetAccess(void *p, guid_t firmId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    bool1 ok;
    (void)firmId;
    LOCK();
    ok = (bool1)(run(pm, prep(pm, errorMsg, cap, "DELETE FROM AccessGroup", ""), errorMsg, cap)
        && run(pm, prep(pm, errorMsg, cap, "DELETE FROM AccessGroupMember", ""), errorMsg, cap)
        && run(pm, prep(pm, errorMsg, cap, "DELETE FROM AccessScope", ""), errorMsg, cap)
        && run(pm, prep(pm, errorMsg, cap, "UPDATE AccessScopeCommand SET executed = 0", ""), errorMsg, cap));
    UNLOCK();
    return ok;
}

EXPORT guid_t getLastReceivedASCId(void *p, guid_t firmId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    guid_t id = GUID_EMPTY;
    sqlite3_stmt *st;
    (void)firmId;
    LOCK();
    st = prep(pm, errorMsg, cap, "SELECT asc_id FROM AccessScopeCommand ORDER BY rowid DESC LIMIT 1", "");
    if (st && sqlite3_step(st) == SQLITE_ROW) text_guid(st, 0, &id);
    else set_error(errorMsg, cap, "%s", "no access scope command received");
    if (st) sqlite3_finalize(st);
    UNLOCK();
    return id;
}

EXPORT bool1 isAccessScopeCommandExecuted(void *p, const uint8_t *bytes, int n, const uint8_t *userBytes, int userLength)
{
    bool1 ok;
    (void)userBytes; (void)userLength;
    LOCK(); ok = (bool1)asc_is_executed((PM *)p, pb_sl(bytes, (size_t)n)); UNLOCK();
    return ok;
}

EXPORT void *loadAccessScopeCommand(void *p, guid_t id, guid_t dbId, int dbType, guid_t firmId, int *length, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result *r;
    void *ret = NULL;
    (void)firmId;
    *length = 0;
    LOCK();
    r = &pm->res[R_ASC];
    result_clear(r);
    if (collect(pm, prep(pm, errorMsg, cap, "SELECT protobuf_bytes FROM AccessScopeCommand WHERE asc_id = ? AND target_db_id = ? AND target_db_type = ?", "ggi",
            &id, &dbId, dbType), 0, r, errorMsg, cap) > 0)
    {
        *length = r->items[0].n;
        ret = r->items[0].p;
    }
    else set_error(errorMsg, cap, "%s", "access scope command not found");
    UNLOCK();
    return ret;
}

/* getAccessGroupList: every group of the type, with its users and sub-groups. */
EXPORT void *getAccessGroupList(void *p, const uint8_t *userBytes, int userLength, int type, int *length, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result *r;
    sqlite3_stmt *st, *mst;
    (void)userBytes; (void)userLength;
    LOCK();
    r = &pm->res[R_GROUPLIST];
    result_clear(r);
    st = prep(pm, errorMsg, cap, "SELECT group_id, name FROM AccessGroup WHERE group_type = ? ORDER BY rowid", "i", type);
    while (st && sqlite3_step(st) == SQLITE_ROW)
    {
        pb_buf g = { 0 };
        guid_t id, m;
        text_guid(st, 0, &id);
        pb_put_guid(&g, AG_ID, &id);
        pb_put_str(&g, AG_NAME, (const char *)sqlite3_column_text(st, 1));
        pb_put_varint(&g, AG_TYPE, (uint64_t)type);
        mst = prep(pm, NULL, 0, "SELECT member_id, is_subgroup FROM AccessGroupMember WHERE group_id = ? ORDER BY rowid", "g", &id);
        while (mst && sqlite3_step(mst) == SQLITE_ROW)
            if (text_guid(mst, 0, &m)) pb_put_guid(&g, sqlite3_column_int(mst, 1) ? AG_SUB_GROUP_ID : AG_USER_ID, &m);
        if (mst) sqlite3_finalize(mst);
        pb_put_bytes(&r->main, ALR_ACCESS_GROUP, g.p, g.n);
        pb_free(&g);
    }
    if (st) sqlite3_finalize(st);
    pb_reserve(&r->main, 1);
    *length = (int)r->main.n;
    UNLOCK();
    return r->main.p;
}

static int scope_groups(PM *pm, const guid_t *id, const guid_t *version, int kind, result *out)
{
    sqlite3_stmt *st = prep(pm, NULL, 0, "SELECT group_id FROM AccessScope WHERE id = ? AND version = ? AND access_kind = ? ORDER BY rowid", "ggi", id, version, kind);
    int n = 0;
    while (st && sqlite3_step(st) == SQLITE_ROW)
    {
        guid_t g;
        if (text_guid(st, 0, &g)) { result_add_item(out, g.b, 16); n++; }
    }
    if (st) sqlite3_finalize(st);
    return n;
}

static void *group_id_list(PM *pm, const guid_t *id, const guid_t *version, int kind, int *count)
{
    result *r, list = { { 0 }, 0, 0 };
    int i;
    LOCK();
    r = &pm->res[R_GROUPIDS];
    result_clear(r);
    *count = scope_groups(pm, id, version, kind, &list);
    for (i = 0; i < list.nitems; i++) pb_raw(&r->main, list.items[i].p, 16);
    pb_reserve(&r->main, 1);
    UNLOCK();
    result_clear(&list);
    return r->main.p;
}

EXPORT void *getAccessGroupIdList_Sync(void *p, guid_t id, guid_t version, guid_t firmId, int *n, char *e, int c) { (void)firmId; (void)e; (void)c; return group_id_list((PM *)p, &id, &version, ACCESS_SYNC, n); }
EXPORT void *getAccessGroupIdList_Read(void *p, guid_t id, guid_t version, guid_t firmId, int *n, char *e, int c) { (void)firmId; (void)e; (void)c; return group_id_list((PM *)p, &id, &version, ACCESS_READ, n); }
EXPORT void *getAccessGroupIdList_Write(void *p, guid_t id, guid_t version, guid_t firmId, int *n, char *e, int c) { (void)firmId; (void)e; (void)c; return group_id_list((PM *)p, &id, &version, ACCESS_WRITE, n); }

/* Whether a user (or the user's firm) is the group or a member of it, through sub-groups too. */
static int is_member(PM *pm, const guid_t *group, const guid_t *user, const guid_t *firm, int depth)
{
    sqlite3_stmt *st;
    int found = 0;
    if (guid_eq(group, user) || guid_eq(group, firm)) return 1;
    if (depth > 32) return 0;
    st = prep(pm, NULL, 0, "SELECT member_id, is_subgroup FROM AccessGroupMember WHERE group_id = ?", "g", group);
    while (!found && st && sqlite3_step(st) == SQLITE_ROW)
    {
        guid_t m;
        if (!text_guid(st, 0, &m)) continue;
        found = sqlite3_column_int(st, 1) ? is_member(pm, &m, user, firm, depth + 1) : (guid_eq(&m, user) || guid_eq(&m, firm));
    }
    if (st) sqlite3_finalize(st);
    return found;
}

/* An item with its own access groups is an exception to its project's access. */
static bool1 has_exception(PM *pm, const guid_t *id, const guid_t *version, int kind)
{
    result list = { { 0 }, 0, 0 };
    int n = scope_groups(pm, id, version, kind, &list), i, any = 0;
    for (i = 0; i < list.nitems; i++)
        if (!guid_is_empty((guid_t *)list.items[i].p)) any = 1;
    result_clear(&list);
    return (bool1)(n > 0 && any);
}

static bool1 has_access(PM *pm, const uint8_t *userBytes, int userLength, const guid_t *id, const guid_t *version, const guid_t *projectId, int kind)
{
    pb_slice u = pb_sl(userBytes, (size_t)userLength);
    guid_t user, firm;
    result list = { { 0 }, 0, 0 };
    int i;
    bool1 ok = 0;
    pb_get_guid(u, USER_USER_ID, &user);
    pb_get_guid(u, USER_FIRM_ID, &firm);
    LOCK();
    if (has_exception(pm, id, version, kind)) scope_groups(pm, id, version, kind, &list);
    else scope_groups(pm, projectId, &GUID_EMPTY, kind, &list);
    for (i = 0; i < list.nitems && !ok; i++) ok = (bool1)is_member(pm, (guid_t *)list.items[i].p, &user, &firm, 0);
    UNLOCK();
    result_clear(&list);
    return ok;
}

static bool1 has_exception_locked(PM *pm, const guid_t *id, const guid_t *version, int kind)
{
    bool1 r;
    LOCK(); r = has_exception(pm, id, version, kind); UNLOCK();
    return r;
}

EXPORT bool1 HasAccess_Sync(void *p, const uint8_t *u, int un, guid_t id, guid_t version, guid_t projectId) { return has_access((PM *)p, u, un, &id, &version, &projectId, ACCESS_SYNC); }
EXPORT bool1 HasAccess_Read(void *p, const uint8_t *u, int un, guid_t id, guid_t version, guid_t projectId) { return has_access((PM *)p, u, un, &id, &version, &projectId, ACCESS_READ); }
EXPORT bool1 HasAccess_Write(void *p, const uint8_t *u, int un, guid_t id, guid_t version, guid_t projectId) { return has_access((PM *)p, u, un, &id, &version, &projectId, ACCESS_WRITE); }
EXPORT bool1 HasException_Sync(void *p, const uint8_t *u, int un, guid_t id, guid_t version) { (void)u; (void)un; return has_exception_locked((PM *)p, &id, &version, ACCESS_SYNC); }
EXPORT bool1 HasException_Read(void *p, const uint8_t *u, int un, guid_t id, guid_t version) { (void)u; (void)un; return has_exception_locked((PM *)p, &id, &version, ACCESS_READ); }
EXPORT bool1 HasException_Write(void *p, const uint8_t *u, int un, guid_t id, guid_t version) { (void)u; (void)un; return has_exception_locked((PM *)p, &id, &version, ACCESS_WRITE); }

/* ---- file infos and document links of a project ---- */

/* A PersistenceManagerItem naming a stored file info or document link. */
static void put_item(result *r, int type, const guid_t *id, const guid_t *version, const guid_t *projectId, int byteSize)
{
    pb_buf b = { 0 };
    pb_put_varint(&b, PMI_TYPE, (uint64_t)type);
    pb_put_guid(&b, PMI_ID, id);
    if (version) pb_put_guid(&b, PMI_VERSION, version);
    pb_put_guid(&b, PMI_PROJECT_ID, projectId);
    pb_put_varint(&b, PMI_BYTE_SIZE, (uint64_t)byteSize);
    result_add_item(r, b.p, (int)b.n);
    pb_free(&b);
}

EXPORT bool1 storeFileInfo(void *p, guid_t id, guid_t version, guid_t projectId, const uint8_t *bytes, int n, const uint8_t *u, int un, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    bool1 ok;
    (void)u; (void)un;
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, "REPLACE INTO FileInfo (id, version, project_id, protobuf_bytes) VALUES (?, ?, ?, ?)", "gggb",
        &id, &version, &projectId, bytes, n), errorMsg, cap);
    UNLOCK();
    return ok;
}

static void *load_one(PM *pm, int slot, sqlite3_stmt *st, int *length, char *errorMsg, int cap)
{
    result *r = &pm->res[slot];
    void *ret = NULL;
    result_clear(r);
    *length = 0;
    if (collect(pm, st, 0, r, errorMsg, cap) > 0)
    {
        *length = r->items[0].n;
        ret = r->items[0].p;
    }
    else set_error(errorMsg, cap, "%s", "not found");
    return ret;
}

EXPORT void *loadFileInfo(void *p, guid_t id, guid_t version, guid_t projectId, int *length, const uint8_t *u, int un, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    void *r;
    (void)u; (void)un;
    LOCK();
    r = load_one(pm, R_FILE, prep(pm, errorMsg, cap, "SELECT protobuf_bytes FROM FileInfo WHERE id = ? AND version = ? AND project_id = ?", "ggg",
        &id, &version, &projectId), length, errorMsg, cap);
    UNLOCK();
    return r;
}

EXPORT void *getFileInfoListForProject(void *p, guid_t projectId, int *count, const uint8_t *u, int un, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result *r;
    sqlite3_stmt *st;
    void *ret;
    (void)u; (void)un;
    LOCK();
    r = &pm->res[R_FILELIST];
    result_clear(r);
    st = prep(pm, errorMsg, cap, "SELECT id, version, LENGTH(protobuf_bytes) FROM FileInfo WHERE project_id = ? ORDER BY rowid", "g", &projectId);
    while (st && sqlite3_step(st) == SQLITE_ROW)
    {
        guid_t id, version;
        text_guid(st, 0, &id);
        text_guid(st, 1, &version);
        put_item(r, PMI_TYPE_FILE_INFO, &id, &version, &projectId, sqlite3_column_int(st, 2));
    }
    if (st) sqlite3_finalize(st);
    *count = r->nitems;
    ret = result_pack_pairs(r);
    UNLOCK();
    return ret;
}

EXPORT bool1 storeDocumentLink(void *p, guid_t id, guid_t projectId, const uint8_t *bytes, int n, const uint8_t *u, int un, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    bool1 ok;
    (void)u; (void)un;
    LOCK();
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, "REPLACE INTO DocumentLink (id, project_id, protobuf_bytes) VALUES (?, ?, ?)", "ggb",
        &id, &projectId, bytes, n), errorMsg, cap);
    UNLOCK();
    return ok;
}

EXPORT void *loadDocumentLink(void *p, guid_t id, guid_t projectId, int *length, const uint8_t *u, int un, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    void *r;
    (void)u; (void)un;
    LOCK();
    r = load_one(pm, R_DOC, prep(pm, errorMsg, cap, "SELECT protobuf_bytes FROM DocumentLink WHERE id = ? AND project_id = ?", "gg", &id, &projectId),
        length, errorMsg, cap);
    UNLOCK();
    return r;
}

EXPORT void *getDocumentLinkList(void *p, guid_t projectId, int *count, const uint8_t *u, int un, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    result *r;
    sqlite3_stmt *st;
    void *ret;
    (void)u; (void)un;
    LOCK();
    r = &pm->res[R_DOCLIST];
    result_clear(r);
    st = prep(pm, errorMsg, cap, "SELECT id, LENGTH(protobuf_bytes) FROM DocumentLink WHERE project_id = ? ORDER BY rowid", "g", &projectId);
    while (st && sqlite3_step(st) == SQLITE_ROW)
    {
        guid_t id;
        text_guid(st, 0, &id);
        put_item(r, PMI_TYPE_DOCUMENT_LINK, &id, NULL, &projectId, sqlite3_column_int(st, 1));
    }
    if (st) sqlite3_finalize(st);
    *count = r->nitems;
    ret = result_pack_pairs(r);
    UNLOCK();
    return ret;
}

/* ---- snapshots: an application's list of messages for a project version, replaced whole ---- */

EXPORT bool1 storeSnapshot(void *p, const uint8_t *data, const int *sizes, int count, const uint16_t *appName, guid_t projectId, guid_t projectVersion,
    guid_t firmId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    char *app = utf16_to_utf8(appName);
    int i, off = 0;
    bool1 ok;
    LOCK();
    sqlite3_exec(pm->db, "SAVEPOINT snapshot", NULL, NULL, NULL);
    ok = (bool1)run(pm, prep(pm, errorMsg, cap, "DELETE FROM Snapshot WHERE app_name = ? AND project_id = ? AND firm_id = ?", "sgg", app, &projectId, &firmId), errorMsg, cap);
    for (i = 0; i < count && ok; i++)
    {
        ok = (bool1)run(pm, prep(pm, errorMsg, cap, "INSERT INTO Snapshot (app_name, project_id, firm_id, version, seq, protobuf_bytes) VALUES (?, ?, ?, ?, ?, ?)", "sgggib",
            app, &projectId, &firmId, &projectVersion, i, data + off, sizes[i]), errorMsg, cap);
        off += sizes[i];
    }
    sqlite3_exec(pm->db, ok ? "RELEASE snapshot" : "ROLLBACK TO snapshot; RELEASE snapshot", NULL, NULL, NULL);
    UNLOCK();
    free(app);
    return ok;
}

EXPORT void *loadSnapshot(void *p, int *count, guid_t *projectVersion, const uint16_t *appName, guid_t projectId, guid_t firmId, char *errorMsg, int cap)
{
    PM *pm = (PM *)p;
    char *app = utf16_to_utf8(appName);
    result *r;
    sqlite3_stmt *st;
    void *ret;
    LOCK();
    r = &pm->res[R_SNAPSHOT];
    result_clear(r);
    *projectVersion = GUID_EMPTY;
    st = prep(pm, errorMsg, cap, "SELECT protobuf_bytes, version FROM Snapshot WHERE app_name = ? AND project_id = ? AND firm_id = ? ORDER BY seq", "sgg",
        app, &projectId, &firmId);
    while (st && sqlite3_step(st) == SQLITE_ROW)
    {
        result_add_item(r, sqlite3_column_blob(st, 0), sqlite3_column_bytes(st, 0));
        text_guid(st, 1, projectVersion);
    }
    if (st) sqlite3_finalize(st);
    *count = r->nitems;
    ret = result_pack_pairs(r);
    UNLOCK();
    free(app);
    return ret;
}

/* ---- command manager: link sets and record-table diffs ---- */

EXPORT void *createCommandManager(void *pmPtr, guid_t userId, guid_t firmId)
{
    CM *cm = (CM *)calloc(1, sizeof *cm);
    cm->pm = (PM *)pmPtr;
    cm->userId = userId;
    cm->firmId = firmId;
    return cm;
}

EXPORT void deleteCommandManager(void *cm) { free(cm); }

static result stagingLinkSet;

/* The project's link set: the one it carries, else the one of the stored project version, else
 * the one of the project's stream head. */
EXPORT bool1 buildStagingSGLinkSet(void *c, const uint8_t *projectBytes, int projectSize, int *linksetSize)
{
    CM *cm = (CM *)c;
    pb_slice project = pb_sl(projectBytes, (size_t)projectSize), ls;
    result stored = { { 0 }, 0, 0 };
    guid_t id, version;
    bool1 ok = 0;
    *linksetSize = 0;
    LOCK();
    result_clear(&stagingLinkSet);
    if (pb_get_len(project, PROJECT_SG_LINK_SET, &ls)) ok = 1;
    else if (cm && cm->pm && pb_get_guid(project, PROJECT_ID, &id))
    {
        pb_get_guid(project, PROJECT_VERSION, &version);
        if (collect(cm->pm, prep(cm->pm, NULL, 0, "SELECT protobuf_bytes FROM Project WHERE id = ? AND version = ?", "gg", &id, &version), 0, &stored, NULL, 0) <= 0)
            collect(cm->pm, prep(cm->pm, NULL, 0, "SELECT protobuf_bytes FROM StreamHead WHERE project_id = ? AND firm_id = ?", "gg", &id, &cm->firmId), 0, &stored, NULL, 0);
        ok = stored.nitems > 0 && pb_get_len(pb_sl(stored.items[0].p, (size_t)stored.items[0].n), PROJECT_SG_LINK_SET, &ls);
    }
    if (ok)
    {
        result_add_item(&stagingLinkSet, ls.p, (int)ls.n);
        *linksetSize = (int)ls.n;
    }
    UNLOCK();
    result_clear(&stored);
    return ok;
}

EXPORT void getStagingSGLinkSet(void *cm, uint8_t *bytes)
{
    (void)cm;
    LOCK();
    if (stagingLinkSet.nitems && bytes) memcpy(bytes, stagingLinkSet.items[0].p, (size_t)stagingLinkSet.items[0].n);
    UNLOCK();
}

static void new_guid(guid_t *g)
{
    FILE *f = fopen("/dev/urandom", "rb");
    if (!f || fread(g->b, 1, 16, f) != 16)
    {
        int i;
        for (i = 0; i < 16; i++) g->b[i] = (uint8_t)rand();
    }
    if (f) fclose(f);
    g->b[7] = (uint8_t)((g->b[7] & 0x0f) | 0x40);
    g->b[8] = (uint8_t)((g->b[8] & 0x3f) | 0x80);
}

/* A group or link of a link set tree, with the group path (ids and names) leading to it. */
typedef struct
{
    pb_slice msg;
    guid_t id;          /* group id, or the link's scene graph id */
    guid_t parent;      /* the enclosing group */
    int isLink;
    int depth;
    guid_t path[32];
    pb_slice names[32];
} tree_entry;

typedef struct { tree_entry *e; int n; } tree;

static void tree_walk(tree *t, pb_slice set, const guid_t *path, const pb_slice *names, int depth)
{
    tree_entry *g;
    size_t pos = 0;
    pb_slice child;
    t->e = (tree_entry *)realloc(t->e, sizeof(tree_entry) * (size_t)(t->n + 1));
    g = &t->e[t->n++];
    memset(g, 0, sizeof *g);
    g->msg = set;
    pb_get_guid(set, LINKSET_GROUP_ID, &g->id);
    g->depth = depth;
    if (depth > 0) g->parent = path[depth - 1];
    if (depth > 0)
    {
        memcpy(g->path, path, sizeof(guid_t) * (size_t)depth);
        memcpy(g->names, names, sizeof(pb_slice) * (size_t)depth);
    }
    if (depth < 31)
    {
        guid_t p2[32];
        pb_slice n2[32];
        if (depth > 0)
        {
            memcpy(p2, path, sizeof(guid_t) * (size_t)depth);
            memcpy(n2, names, sizeof(pb_slice) * (size_t)depth);
        }
        pb_get_guid(set, LINKSET_GROUP_ID, &p2[depth]);
        n2[depth].p = NULL; n2[depth].n = 0;
        pb_get_len(set, LINKSET_NAME, &n2[depth]);
        while (pb_iter_len(set, LINKSET_LINK, &pos, &child))
        {
            tree_entry *l;
            t->e = (tree_entry *)realloc(t->e, sizeof(tree_entry) * (size_t)(t->n + 1));
            l = &t->e[t->n++];
            memset(l, 0, sizeof *l);
            l->msg = child;
            l->isLink = 1;
            pb_get_guid(child, LINK_SCENE_GRAPH_ID, &l->id);
            l->parent = p2[depth];
            l->depth = depth + 1;
            memcpy(l->path, p2, sizeof(guid_t) * (size_t)(depth + 1));
            memcpy(l->names, n2, sizeof(pb_slice) * (size_t)(depth + 1));
        }
        pos = 0;
        while (pb_iter_len(set, LINKSET_LINK_GROUP, &pos, &child))
            tree_walk(t, child, p2, n2, depth + 1);
    }
}

static tree_entry *tree_find(tree *t, const guid_t *id, int isLink)
{
    int i;
    for (i = 0; i < t->n; i++)
        if (t->e[i].isLink == isLink && guid_eq(&t->e[i].id, id)) return &t->e[i];
    return NULL;
}

/* Appends a ProjectDiff carrying one ProjectDiff_Link to the diff list. */
static void put_link_diff(pb_buf *list, int type, uint32_t f, const pb_buf *body, const char *summary)
{
    pb_buf link = { 0 }, diff = { 0 };
    guid_t id;
    new_guid(&id);
    pb_put_varint(&link, PDLINK_DIFF_TYPE, (uint64_t)type);
    pb_put_bytes(&link, f, body->p, body->n);
    pb_put_guid(&diff, PD_PROJECT_DIFF_ID, &id);
    pb_put_str(&diff, PD_SUMMARY_TEXT, summary);
    pb_put_bytes(&diff, PD_LINK, link.p, link.n);
    pb_put_bytes(list, PDL_DIFF, diff.p, diff.n);
    pb_free(&link);
    pb_free(&diff);
}

static void put_path(pb_buf *b, const tree_entry *e, int depth, uint32_t fPath, uint32_t fNames)
{
    int i;
    for (i = 0; i < depth; i++) pb_put_guid(b, fPath, &e->path[i]);
    for (i = 0; i < depth; i++) pb_put_bytes(b, fNames, e->names[i].p, e->names[i].n);
}

/* An entry whose enclosing group is itself new (or gone) travels with that group's diff. */
static int parent_in(tree *other, const tree_entry *e)
{
    return e->depth == 0 || tree_find(other, &e->parent, 0) != NULL;
}

EXPORT bool1 buildSGLinkSetDiffList(void *c, const uint8_t *beforeBytes, int beforeSize, const uint8_t *afterBytes, int afterSize, int *diffListSize)
{
    tree before = { 0 }, after = { 0 };
    int i;
    (void)c;
    LOCK();
    lastLinkSetDiffList.n = 0;
    tree_walk(&before, pb_sl(beforeBytes, (size_t)beforeSize), NULL, NULL, 0);
    tree_walk(&after, pb_sl(afterBytes, (size_t)afterSize), NULL, NULL, 0);
    pb_put_varint(&lastLinkSetDiffList, PDL_SEQUENCE_NUM, 0);
    for (i = 0; i < before.n; i++)
    {
        tree_entry *b = &before.e[i];
        if (tree_find(&after, &b->id, b->isLink) || !parent_in(&after, b)) continue;
        {
            pb_buf body = { 0 };
            if (b->isLink)
            {
                pb_put_guid(&body, REMOVELINK_GROUP_ID, &b->parent);
                pb_put_bytes(&body, REMOVELINK_LINK, b->msg.p, b->msg.n);
                put_link_diff(&lastLinkSetDiffList, PDLINK_T_REMOVE_LINK, PDLINK_REMOVE_LINK, &body, "Removed model stream link");
            }
            else if (b->depth > 0)
            {
                pb_put_guid(&body, REMOVEGROUP_PARENT, &b->parent);
                pb_put_bytes(&body, REMOVEGROUP_SET, b->msg.p, b->msg.n);
                put_link_diff(&lastLinkSetDiffList, PDLINK_T_REMOVE_GROUP, PDLINK_REMOVE_GROUP, &body, "Removed model stream group");
            }
            pb_free(&body);
        }
    }
    for (i = 0; i < after.n; i++)
    {
        tree_entry *a = &after.e[i], *b = tree_find(&before, &a->id, a->isLink);
        pb_buf body = { 0 };
        if (!b && parent_in(&before, a))
        {
            if (a->isLink)
            {
                pb_put_bytes(&body, ADDLINK_LINK, a->msg.p, a->msg.n);
                put_path(&body, a, a->depth, ADDLINK_PATH, ADDLINK_NAME_PATH);
                put_link_diff(&lastLinkSetDiffList, PDLINK_T_ADD_LINK, PDLINK_ADD_LINK, &body, "Added model stream link");
            }
            else if (a->depth > 0)
            {
                put_path(&body, a, a->depth, ADDGROUP_PATH, ADDGROUP_NAME_PATH);
                pb_put_bytes(&body, ADDGROUP_SET, a->msg.p, a->msg.n);
                put_link_diff(&lastLinkSetDiffList, PDLINK_T_ADD_GROUP, PDLINK_ADD_GROUP, &body, "Added model stream group");
            }
        }
        else if (b && a->isLink && (a->msg.n != b->msg.n || memcmp(a->msg.p, b->msg.p, a->msg.n) != 0 || !guid_eq(&a->parent, &b->parent)))
        {
            pb_put_bytes(&body, UPDATELINK_LINK, a->msg.p, a->msg.n);
            pb_put_bytes(&body, UPDATELINK_UNDO, b->msg.p, b->msg.n);
            put_link_diff(&lastLinkSetDiffList, PDLINK_T_UPDATE_LINK, PDLINK_UPDATE_LINK, &body, "Updated model stream link");
        }
        pb_free(&body);
    }
    *diffListSize = (int)lastLinkSetDiffList.n;
    UNLOCK();
    free(before.e);
    free(after.e);
    return 1;
}

EXPORT void getLastBuiltSGLinkSetDiffList(uint8_t *bytes)
{
    LOCK();
    if (bytes && lastLinkSetDiffList.n) memcpy(bytes, lastLinkSetDiffList.p, lastLinkSetDiffList.n);
    UNLOCK();
}

/* The primary key columns of a table: record_table_info.primary_key, else the deprecated list. */
static int primary_key(pb_slice rmd, int *cols, int max)
{
    pb_slice rti;
    int n = 0;
    size_t pos = 0; uint32_t fn; int wt; uint64_t v; pb_slice s;
    if (pb_get_len(rmd, RMD_RECORD_TABLE_INFO, &rti))
        while (n < max && pb_next(rti, &pos, &fn, &wt, &v, &s))
            if (fn == RTI_PRIMARY_KEY && wt == PB_VARINT) cols[n++] = (int)v;
    pos = 0;
    if (n == 0)
        while (n < max && pb_next(rmd, &pos, &fn, &wt, &v, &s))
            if (fn == RMD_DEPRECATED_PRIMARY_KEY && wt == PB_VARINT) cols[n++] = (int)v;
    return n;
}

static int same_key(pb_slice a, pb_slice b, const int *cols, int ncols)
{
    int i;
    if (ncols == 0) return a.n == b.n && memcmp(a.p, b.p, a.n) == 0;
    for (i = 0; i < ncols; i++)
    {
        value va = read_value(record_field(a, cols[i]), 0), vb = read_value(record_field(b, cols[i]), 0);
        if (!value_eq(&va, &vb, 0)) return 0;
    }
    return 1;
}

/* Whether a record's fields match the primary-key Columns of a ColumnUpdate. */
static int matches_columns(pb_slice rec, pb_slice update, uint32_t f)
{
    size_t pos = 0; pb_slice col, field;
    while (pb_iter_len(update, f, &pos, &col))
    {
        value va, vb;
        pb_get_len(col, COLUMN_FIELD, &field);
        va = read_value(field, 0);
        vb = read_value(record_field(rec, (int)pb_get_int(col, COLUMN_INDEX, 0)), 0);
        if (!value_eq(&va, &vb, 0)) return 0;
    }
    return 1;
}

/* A record with the Columns of f (update or undo) put in place of its fields. */
static void apply_columns(pb_buf *out, pb_slice rec, pb_slice update, uint32_t f)
{
    pb_slice typeId, field, col;
    int nfields = pb_count(rec, RECORD_FIELD), i, max = nfields;
    size_t pos = 0;
    while (pb_iter_len(update, f, &pos, &col))
        if ((int)pb_get_int(col, COLUMN_INDEX, 0) + 1 > max) max = (int)pb_get_int(col, COLUMN_INDEX, 0) + 1;
    if (pb_get_len(rec, RECORD_TYPE_ID, &typeId)) pb_put_bytes(out, RECORD_TYPE_ID, typeId.p, typeId.n);
    for (i = 0; i < max; i++)
    {
        pb_slice chosen = record_field(rec, i);
        pos = 0;
        while (pb_iter_len(update, f, &pos, &col))
            if ((int)pb_get_int(col, COLUMN_INDEX, 0) == i && pb_get_len(col, COLUMN_FIELD, &field)) chosen = field;
        pb_put_bytes(out, RECORD_FIELD, chosen.p, chosen.n);
    }
}

/* Applies (or with undo, reverts) one ProjectDiff_RecordTable to the stored rows of a project. */
static int apply_table_diff(PM *pm, const guid_t *projectId, pb_slice d, int undo, char *errorMsg, int cap)
{
    guid_t tableId;
    pb_slice rmd, row, cu;
    result rmdr = { { 0 }, 0, 0 }, rows = { { 0 }, 0, 0 }, next = { { 0 }, 0, 0 };
    int type = (int)pb_get_int(d, PDRT_DIFF_TYPE, PDRT_PREPEND_ROW), cols[16], ncols, i, ok = 0;
    size_t pos;
    if (!pb_get_guid(d, PDRT_TABLE_ID, &tableId))
    {
        set_error(errorMsg, cap, "%s", "record table diff without a table id");
        return 0;
    }
    /* a table first met in a diff is created from the definition the diff carries */
    if (!load_rmd(pm, projectId, &tableId, &rmdr, errorMsg, cap))
    {
        if (!pb_get_len(d, PDRT_TABLE_DEFINITION, &rmd) || !save_rmd(pm, projectId, &GUID_EMPTY, &tableId, rmd, errorMsg, cap)) goto done;
    }
    else rmd = pb_sl(rmdr.items[0].p, (size_t)rmdr.items[0].n);
    ncols = primary_key(rmd, cols, 16);
    if (load_rows(pm, projectId, &tableId, &rows, errorMsg, cap) < 0) goto done;
    if (type == PDRT_EDIT)
    {
        for (i = 0; i < rows.nitems; i++)
        {
            pb_slice rec = pb_sl(rows.items[i].p, (size_t)rows.items[i].n);
            pb_buf changed = { 0 };
            pos = 0;
            while (pb_iter_len(d, PDRT_COLUMN_UPDATE, &pos, &cu))
                if (matches_columns(rec, cu, COLUMNUPDATE_PRIMARY_KEY))
                {
                    pb_buf t = { 0 };
                    apply_columns(&t, rec, cu, undo ? COLUMNUPDATE_UNDO : COLUMNUPDATE_UPDATE);
                    pb_free(&changed);
                    changed = t;
                    rec = pb_sl(changed.p, changed.n);
                }
            result_add_item(&next, rec.p, (int)rec.n);
            pb_free(&changed);
        }
    }
    else if ((type == PDRT_PREPEND_ROW) != (undo != 0))
    {
        /* prepend the diff's rows, replacing rows with the same key */
        pos = 0;
        while (pb_iter_len(d, PDRT_ROW, &pos, &row)) result_add_item(&next, row.p, (int)row.n);
        for (i = 0; i < rows.nitems; i++)
        {
            pb_slice rec = pb_sl(rows.items[i].p, (size_t)rows.items[i].n);
            int dup = 0;
            pos = 0;
            while (!dup && pb_iter_len(d, PDRT_ROW, &pos, &row)) dup = same_key(rec, row, cols, ncols);
            if (!dup) result_add_item(&next, rec.p, (int)rec.n);
        }
    }
    else
    {
        /* delete the rows with the keys of the diff's rows */
        for (i = 0; i < rows.nitems; i++)
        {
            pb_slice rec = pb_sl(rows.items[i].p, (size_t)rows.items[i].n);
            int gone = 0;
            pos = 0;
            while (!gone && pb_iter_len(d, PDRT_ROW, &pos, &row)) gone = same_key(rec, row, cols, ncols);
            if (!gone) result_add_item(&next, rec.p, (int)rec.n);
        }
    }
    ok = save_rows(pm, projectId, &tableId, &next, errorMsg, cap);
done:
    result_clear(&rmdr);
    result_clear(&rows);
    result_clear(&next);
    return ok;
}

/* Applies the record-table diffs of a ProjectDiffList, in order (in reverse order to undo). */
static int apply_diff_list(PM *pm, const guid_t *projectId, pb_slice list, int undo, char *errorMsg, int cap)
{
    result diffs = { { 0 }, 0, 0 };
    size_t pos = 0;
    pb_slice d, rt;
    int i, ok = 1;
    while (pb_iter_len(list, PDL_DIFF, &pos, &d)) result_add_item(&diffs, d.p, (int)d.n);
    for (i = 0; i < diffs.nitems && ok; i++)
    {
        pb_slice diff = pb_sl(diffs.items[undo ? diffs.nitems - 1 - i : i].p, (size_t)diffs.items[undo ? diffs.nitems - 1 - i : i].n);
        if (pb_get_len(diff, PD_RECORD_TABLE, &rt)) ok = apply_table_diff(pm, projectId, rt, undo, errorMsg, cap);
    }
    result_clear(&diffs);
    return ok;
}

EXPORT bool1 ApplyPendingRecordTableProjectDiffs(void *c, const uint8_t *bytes, int n, int undo, guid_t firmId, char *errorMsg, int cap)
{
    CM *cm = (CM *)c;
    pb_slice list = pb_sl(bytes, (size_t)n);
    guid_t projectId;
    bool1 ok;
    (void)firmId;
    if (!cm || !cm->pm) { set_error(errorMsg, cap, "%s", "no command manager"); return 0; }
    pb_get_guid(list, PDL_PROJECT_ID, &projectId);
    LOCK();
    sqlite3_exec(cm->pm->db, "SAVEPOINT apply_pending", NULL, NULL, NULL);
    ok = (bool1)apply_diff_list(cm->pm, &projectId, list, undo, errorMsg, cap);
    sqlite3_exec(cm->pm->db, ok ? "RELEASE apply_pending" : "ROLLBACK TO apply_pending; RELEASE apply_pending", NULL, NULL, NULL);
    UNLOCK();
    return ok;
}

/* Applies the stored diff lists of the project versions after lastBakedRevision, up to the
 * project's version, oldest version first (the chain follows previous_version = 52). */
EXPORT bool1 ApplyPersistedRecordTableProjectDiffs(void *c, const uint8_t *projectBytes, int n, guid_t lastBakedRevision, guid_t firmId, char *errorMsg, int cap)
{
    CM *cm = (CM *)c;
    PM *pm;
    pb_slice project = pb_sl(projectBytes, (size_t)n);
    guid_t projectId, versions[256];
    int nv = 0, i, ok = 1;
    (void)firmId;
    if (!cm || !(pm = cm->pm)) { set_error(errorMsg, cap, "%s", "no command manager"); return 0; }
    if (!pb_get_guid(project, PROJECT_ID, &projectId) || !pb_get_guid(project, PROJECT_VERSION, &versions[0]))
    {
        set_error(errorMsg, cap, "%s", "project without id or version");
        return 0;
    }
    LOCK();
    while (nv < 256 && !guid_is_empty(&versions[nv]) && !guid_eq(&versions[nv], &lastBakedRevision))
    {
        result stored = { { 0 }, 0, 0 };
        guid_t prev = GUID_EMPTY;
        nv++;
        if (nv < 256 && collect(pm, prep(pm, NULL, 0, "SELECT protobuf_bytes FROM Project WHERE id = ? AND version = ?", "gg", &projectId, &versions[nv - 1]),
                0, &stored, NULL, 0) > 0)
            pb_get_guid(pb_sl(stored.items[0].p, (size_t)stored.items[0].n), 52, &prev);
        result_clear(&stored);
        if (nv < 256) versions[nv] = prev;
    }
    sqlite3_exec(pm->db, "SAVEPOINT apply_persisted", NULL, NULL, NULL);
    for (i = nv - 1; i >= 0 && ok; i--)
    {
        result lists = { { 0 }, 0, 0 };
        int j;
        ok = collect(pm, prep(pm, errorMsg, cap, "SELECT protobuf_bytes FROM ProjectDiffList WHERE project_id = ? AND version = ? ORDER BY sequence_num", "gg",
            &projectId, &versions[i]), 0, &lists, errorMsg, cap) >= 0;
        for (j = 0; j < lists.nitems && ok; j++)
            ok = apply_diff_list(pm, &projectId, pb_sl(lists.items[j].p, (size_t)lists.items[j].n), 0, errorMsg, cap);
        result_clear(&lists);
    }
    sqlite3_exec(pm->db, ok ? "RELEASE apply_persisted" : "ROLLBACK TO apply_persisted; RELEASE apply_persisted", NULL, NULL, NULL);
    UNLOCK();
    return (bool1)ok;
}
