/*
 * Stand-in for ModelExporterUI_Interop.dll, the product's native export dialog and native
 * persistence library (not in the repository). Two parts:
 *
 * - The native persistence functions NorbeTec's PersistenceManagerInterop calls. They work on
 *   the same SQLite scene files (<cache>SceneGraph_<id>) that PersistenceManager_SQL writes: the
 *   explode functions turn the diff-stream rows of a version's history (SceneGraphNodeDiffStream,
 *   MeshDataDiffStream, ObjectPropertyDiffStream) into SceneGraphNode, MeshData/MeshDataInfo and
 *   ObjectProperty/ObjectPropertyData/ObjectPropertyIdLookup rows of that version, once per
 *   version (SceneGraphInfo.has_exploded_*). A version's rows hold only what changed in it; a
 *   load walks the version history newest to oldest, as the managed loaders do. Child lists
 *   and category tags of a version are kept in two tables of this library's own
 *   (SceneGraphNodeChild, SceneGraphTagMap), created beside the managed ones.
 * - The export dialog ZenleNia's ModelExporterUI_Interop calls. It answers as a user who
 *   accepts the proposed files once and then closes; user, project and cache folder come from a
 *   settings file (VEO_EXPORTER_SETTINGS, else ModelExporterUI_Interop.settings beside this
 *   library; key=value lines) or the environment (VEO_USER_NAME, VEO_USER_ID, VEO_FIRM_ID,
 *   VEO_FIRM_NAME, VEO_PROJECT_ID, VEO_CACHE_PATH). Progress, completion, failure and the item
 *   catalog's count print one line each on standard output. The parameters the user ticks for
 *   export come from export_parameters (VEO_EXPORT_PARAMETERS): names separated by commas, or *;
 *   export_selected (VEO_EXPORT_SELECTED) = 1 or true exports the selected elements only.
 *
 * Built with gcc against libsqlite3 (build.sh beside this file) and mapped for Mono by a dllmap.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <stdarg.h>
#include <sys/stat.h>
#include <time.h>
#include <sqlite3.h>
#include "pb.h"
#include "bind.h"

#define EXPORT __attribute__((visibility("default")))
typedef unsigned char bool1;   /* [return: MarshalAs(UnmanagedType.I1)] */

/* ---- field numbers (lanravan: the embedded schemas and the files in proto/) ---- */
#define SGDL_DIFF_LIST 5              /* SceneGraphDiffList.diff_list */
#define DIFF_TYPE 1                   /* SceneGraphDiff */
#define DIFF_AFFECTED_GUID 2
#define DIFF_GUID 3
#define DIFF_NODE 4
#define DIFF_MESH_DATA 5
#define DIFF_SCENE 6
#define DIFF_RECORD 8
#define DIFF_CAT_TAG_SET 9
#define DT_NEW_SCENE 1                /* SceneGraphDiff.DiffType */
#define DT_ADD_NODE 2
#define DT_REMOVE_NODE 3
#define DT_ADD_MESH_DATA 5
#define DT_UPDATE_NODE 11
#define DT_ADD_OBJECT_PROPERTY 12
#define DT_UPDATE_OBJECT_PROPERTY 13
#define DT_REMOVE_OBJECT_PROPERTY 14
#define DT_ADD_TAGS 15
#define DT_REMOVE_TAGS 16
#define NODE_GUID 1                   /* SceneGraphNode */
#define NODE_NAME 2
#define NODE_REVIT_UNIQUE_ID 3
#define NODE_CHILDREN 9
#define NODE_MESH_DATA_GUID 10
#define NODE_ROOT_DATA 12
#define ROOTDATA_CATEGORY_TAG_SETS 2  /* SceneGraphRootData */
#define ROOTDATA_IS_PM_ROOT 8
#define SCENE_ROOT_NODE 1             /* SceneGraph */
#define SCENE_MESH_REPOSITORY 2
#define MESH_GUID 1                   /* MeshData */
#define MESH_NAME 3
#define MESH_VERTEX_LIST 5
#define MESH_IS_POINT_CLOUD 8
#define CTS_NAME 1                    /* CategoryTagSet */
#define CTS_TAGGED_GUID_LIST 2
#define TGL_TAG 1                     /* TaggedGuidList */
#define TGL_GUID_LIST 2
#define CTM_CATEGORY_TAG_SET 1        /* CategoryTagMap */
#define RECORD_TYPE_ID 1              /* Record */
#define RECORD_FIELD 2
#define FIELD_VALUE_INT 1             /* Field */
#define FIELD_VALUE_STRING 5
#define FIELD_VALUE_GUID 7
#define FIELD_VALUE_TIMESTAMP 8
#define OP_PROPERTY_ID 0              /* ObjectProperty record field indexes */
#define OP_OBJECT_ID 1
#define OP_GROUP_NAME 2
#define OP_PROPERTY_NAME 3
#define OP_CREATED_BY 4
#define OP_CREATED_BY_ID 5
#define OP_CREATED_ON 6
#define OP_REVIT_INTEGER_ID 8         /* RevitParameter's field after the eight common ones */
#define USER_USER_ID 1                /* User */
#define USER_FIRM_ID 2
#define USER_USER_NAME 10
#define USER_FIRM_NAME 18
#define EXPORTFILES_EXPORT_FILE 1     /* ExportFiles */
#define EF_SOURCE_FILE 1              /* ExportFile */
#define EF_MODEL_ID 4
#define EF_MODEL_PREVIOUS_VERSION 5
#define MSG_PM_ITEM_CATALOG 121       /* Message.msg_pm_item_catalog */
#define PMIC_IS_LAST 2                /* Msg_PersistenceManagerItemCatalog */
#define PMIC_CATALOG 3
#define CATALOG_PROJECT_CATALOG 3     /* PersistenceManagerItemCatalog */
#define PROJECTCATALOG_ITEM 2         /* ProjectItemCatalog */

static pthread_mutex_t lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
#define LOCK() pthread_mutex_lock(&lock)
#define UNLOCK() pthread_mutex_unlock(&lock)

/* ======================================================================================
 * Native persistence
 * ====================================================================================== */

typedef struct
{
    char *cacheDirectory;
    guid_t userId, firmId;
    pb_buf loadedNode;
    pb_buf loadedTags;
    guid_t *childIds;       /* the child ids last counted, and whose they are */
    int numChildIds;
    guid_t childKey[3];
} PM;

EXPORT void *createPersistenceManager_SQLite(const char *cacheDirectory, guid_t userId, guid_t firmId)
{
    PM *pm = (PM *)calloc(1, sizeof *pm);
    pm->cacheDirectory = strdup(cacheDirectory ? cacheDirectory : "");
    pm->userId = userId;
    pm->firmId = firmId;
    return pm;
}

EXPORT void deletePersistenceManager(void *p)
{
    PM *pm = (PM *)p;
    if (!pm) return;
    free(pm->cacheDirectory);
    pb_free(&pm->loadedNode);
    pb_free(&pm->loadedTags);
    free(pm->childIds);
    free(pm);
}

static const char *OWN_TABLES =
    "CREATE TABLE IF NOT EXISTS SceneGraphNodeChild (parent_id CHAR(38), version CHAR(38), child_order INT, child_id CHAR(38), "
    "PRIMARY KEY(parent_id, version, child_order));"
    "CREATE TABLE IF NOT EXISTS SceneGraphTagMap (version CHAR(38) PRIMARY KEY, protobuf_bytes MEDIUMBLOB);";

/* Opens the scene's database the managed cache created (SceneGraph_<id with _>), never a new
 * one: a scene the cache does not hold gives NULL. */
static sqlite3 *open_scene(PM *pm, const guid_t *sceneId)
{
    char name[64], t[39], *path;
    sqlite3 *db = NULL;
    int i;
    guid_to_braced(sceneId, t);
    t[37] = 0;
    for (i = 1; t[i]; i++) if (t[i] == '-') t[i] = '_';
    snprintf(name, sizeof name, "SceneGraph_%s", t + 1);
    path = (char *)malloc(strlen(pm->cacheDirectory) + strlen(name) + 1);
    strcpy(path, pm->cacheDirectory);
    strcat(path, name);
    if (sqlite3_open_v2(path, &db, SQLITE_OPEN_READWRITE, NULL) != SQLITE_OK)
    {
        sqlite3_close(db);
        db = NULL;
    }
    else
    {
        sqlite3_busy_timeout(db, 60000);
        sqlite3_exec(db, OWN_TABLES, NULL, NULL, NULL);
    }
    free(path);
    return db;
}

/* Prepares sql and binds the arguments described by fmt (bind.h). */
static sqlite3_stmt *prep(sqlite3 *db, const char *sql, const char *fmt, ...)
{
    sqlite3_stmt *st = NULL;
    va_list ap;
    if (sqlite3_prepare_v2(db, sql, -1, &st, NULL) != SQLITE_OK)
    {
        fprintf(stderr, "ModelExporterUI_Interop: %s: %s\n", sqlite3_errmsg(db), sql);
        return NULL;
    }
    va_start(ap, fmt);
    bind_args(st, fmt, ap);
    va_end(ap);
    return st;
}

static int run(sqlite3 *db, sqlite3_stmt *st)
{
    int rc;
    if (!st) return 0;
    rc = sqlite3_step(st);
    sqlite3_finalize(st);
    if (rc != SQLITE_DONE && rc != SQLITE_ROW)
    {
        fprintf(stderr, "ModelExporterUI_Interop: %s\n", sqlite3_errmsg(db));
        return 0;
    }
    return 1;
}

static int col_guid(sqlite3_stmt *st, int col, guid_t *g) { return guid_parse((const char *)sqlite3_column_text(st, col), g); }

/* ---- version history ---- */

typedef struct { guid_t *v; int n; } history;

/* The previous version of a scene version: SceneGraphInfo.previous_version, else (for a version
 * whose info is not stored yet) the apply_to_version of its diff lists. 0: version unknown. */
static int previous_version(sqlite3 *db, const guid_t *sceneId, const guid_t *version, guid_t *prev)
{
    static const char *q[] = {
        "SELECT previous_version FROM SceneGraphInfo WHERE id = ? AND version = ?",
        "SELECT apply_to_version FROM SceneGraphNodeDiffStream WHERE id = ? AND version = ? LIMIT 1",
        "SELECT apply_to_version FROM MeshDataDiffStream WHERE id = ? AND version = ? LIMIT 1",
        "SELECT apply_to_version FROM ObjectPropertyDiffStream WHERE id = ? AND version = ? LIMIT 1" };
    size_t i;
    int found = 0;
    *prev = GUID_EMPTY;
    for (i = 0; i < sizeof q / sizeof q[0] && !found; i++)
    {
        sqlite3_stmt *st = prep(db, q[i], "gg", sceneId, version);
        if (st && sqlite3_step(st) == SQLITE_ROW)
        {
            col_guid(st, 0, prev);
            found = 1;
        }
        if (st) sqlite3_finalize(st);
    }
    return found;
}

/* Newest to oldest, starting with version itself; n = 0 when the version is unknown. */
static history get_history(sqlite3 *db, const guid_t *sceneId, const guid_t *version)
{
    history h = { NULL, 0 };
    guid_t cur = *version, prev;
    int i, seen;
    while (!guid_is_empty(&cur) && previous_version(db, sceneId, &cur, &prev))
    {
        h.v = (guid_t *)realloc(h.v, sizeof(guid_t) * (size_t)(h.n + 1));
        h.v[h.n++] = cur;
        for (i = 0, seen = 0; i < h.n; i++) if (guid_eq(&h.v[i], &prev)) seen = 1;
        if (seen) break;
        cur = prev;
    }
    return h;
}

/* Position of a version in a history, or -1. */
static int history_index(const history *h, const guid_t *v)
{
    int i;
    for (i = 0; i < h->n; i++) if (guid_eq(&h->v[i], v)) return i;
    return -1;
}

static int exploded(sqlite3 *db, const guid_t *sceneId, const guid_t *version, const char *column)
{
    char sql[160];
    sqlite3_stmt *st;
    int r = 0;
    snprintf(sql, sizeof sql, "SELECT %s FROM SceneGraphInfo WHERE id = ? AND version = ?", column);
    st = prep(db, sql, "gg", sceneId, version);
    if (st && sqlite3_step(st) == SQLITE_ROW) r = sqlite3_column_int(st, 0);
    if (st) sqlite3_finalize(st);
    return r;
}

static void mark_exploded(sqlite3 *db, const guid_t *sceneId, const guid_t *version, const char *column)
{
    char sql[160];
    snprintf(sql, sizeof sql, "UPDATE SceneGraphInfo SET %s = 1 WHERE id = ? AND version = ?", column);
    run(db, prep(db, sql, "gg", sceneId, version));
}

/* The diffs of a version's diff lists, from the given stream tables in sequence order; each
 * element holds one SceneGraphDiff (copied). */
typedef struct { pb_buf *d; int n; } diffs;

static void diffs_free(diffs *ds)
{
    int i;
    for (i = 0; i < ds->n; i++) pb_free(&ds->d[i]);
    free(ds->d);
    ds->d = NULL; ds->n = 0;
}

static int load_diffs(sqlite3 *db, const guid_t *sceneId, const guid_t *version, const char *const *tables, diffs *out)
{
    int t, lists = 0;
    for (t = 0; tables[t]; t++)
    {
        char sql[160];
        sqlite3_stmt *st;
        snprintf(sql, sizeof sql, "SELECT protobuf_bytes FROM %s WHERE id = ? AND version = ? ORDER BY sequence_num", tables[t]);
        st = prep(db, sql, "gg", sceneId, version);
        while (st && sqlite3_step(st) == SQLITE_ROW)
        {
            pb_slice list = pb_sl(sqlite3_column_blob(st, 0), (size_t)sqlite3_column_bytes(st, 0)), d;
            size_t pos = 0;
            lists++;
            while (pb_iter_len(list, SGDL_DIFF_LIST, &pos, &d))
            {
                out->d = (pb_buf *)realloc(out->d, sizeof(pb_buf) * (size_t)(out->n + 1));
                memset(&out->d[out->n], 0, sizeof(pb_buf));
                pb_raw(&out->d[out->n], d.p, d.n);
                out->n++;
            }
        }
        if (st) sqlite3_finalize(st);
    }
    return lists;
}

static const char *const NODE_STREAMS[] = { "SceneGraphNodeDiffStream", NULL };
static const char *const ALL_STREAMS[] = { "SceneGraphNodeDiffStream", "MeshDataDiffStream", "ObjectPropertyDiffStream", NULL };

/* ---- the node tree of a version, in memory ---- */

typedef struct
{
    guid_t id;
    pb_buf data;        /* the node without its children */
    int parent;
    int *kids, nkids, capkids;
    int alive, dataDirty, kidsDirty;
} tnode;

typedef struct
{
    tnode *v;
    int n, cap;
    int *hash;          /* open addressing over node indexes, -1 free */
    int hcap;
} ntree;

static unsigned guid_hash(const guid_t *g)
{
    unsigned h = 2166136261u;
    int i;
    for (i = 0; i < 16; i++) h = (h ^ g->b[i]) * 16777619u;
    return h;
}

static void tree_rehash(ntree *t)
{
    int i;
    free(t->hash);
    t->hcap = t->hcap ? t->hcap * 2 : 256;
    t->hash = (int *)malloc(sizeof(int) * (size_t)t->hcap);
    for (i = 0; i < t->hcap; i++) t->hash[i] = -1;
    for (i = 0; i < t->n; i++)
    {
        unsigned h = guid_hash(&t->v[i].id) & (unsigned)(t->hcap - 1);
        while (t->hash[h] >= 0) h = (h + 1) & (unsigned)(t->hcap - 1);
        t->hash[h] = i;
    }
}

static int tree_find(ntree *t, const guid_t *id)
{
    unsigned h;
    if (!t->hcap) return -1;
    h = guid_hash(id) & (unsigned)(t->hcap - 1);
    while (t->hash[h] >= 0)
    {
        if (guid_eq(&t->v[t->hash[h]].id, id)) return t->hash[h];
        h = (h + 1) & (unsigned)(t->hcap - 1);
    }
    return -1;
}

/* The node of that id, created (detached, with no data) when the tree has none. */
static int tree_get(ntree *t, const guid_t *id)
{
    int i = tree_find(t, id);
    if (i >= 0) return i;
    if (t->n == t->cap)
    {
        t->cap = t->cap ? t->cap * 2 : 64;
        t->v = (tnode *)realloc(t->v, sizeof(tnode) * (size_t)t->cap);
    }
    i = t->n++;
    memset(&t->v[i], 0, sizeof(tnode));
    t->v[i].id = *id;
    t->v[i].parent = -1;
    if (t->n * 2 > t->hcap) tree_rehash(t);
    else
    {
        unsigned h = guid_hash(id) & (unsigned)(t->hcap - 1);
        while (t->hash[h] >= 0) h = (h + 1) & (unsigned)(t->hcap - 1);
        t->hash[h] = i;
    }
    return i;
}

static void tree_free(ntree *t)
{
    int i;
    for (i = 0; i < t->n; i++) { pb_free(&t->v[i].data); free(t->v[i].kids); }
    free(t->v);
    free(t->hash);
    memset(t, 0, sizeof *t);
}

static void kid_add(ntree *t, int parent, int child)
{
    tnode *p = &t->v[parent];
    if (p->nkids == p->capkids)
    {
        p->capkids = p->capkids ? p->capkids * 2 : 8;
        p->kids = (int *)realloc(p->kids, sizeof(int) * (size_t)p->capkids);
    }
    p->kids[p->nkids++] = child;
    p->kidsDirty = 1;
    t->v[child].parent = parent;
}

static void detach(ntree *t, int i)
{
    int p = t->v[i].parent, k;
    if (p < 0) return;
    for (k = 0; k < t->v[p].nkids; k++)
        if (t->v[p].kids[k] == i)
        {
            memmove(&t->v[p].kids[k], &t->v[p].kids[k + 1], sizeof(int) * (size_t)(t->v[p].nkids - k - 1));
            t->v[p].nkids--;
            t->v[p].kidsDirty = 1;
            break;
        }
    t->v[i].parent = -1;
}

static void kill_subtree(ntree *t, int i)
{
    int k;
    t->v[i].alive = 0;
    for (k = 0; k < t->v[i].nkids; k++) kill_subtree(t, t->v[i].kids[k]);
    t->v[i].nkids = 0;
}

/* The node's own data: everything but its children, and for a root no category tags (the tags
 * of a version are kept whole in SceneGraphTagMap). */
static void set_node_data(tnode *n, pb_slice node)
{
    pb_slice rootData;
    n->data.n = 0;
    if (pb_get_len(node, NODE_ROOT_DATA, &rootData) && pb_has(rootData, ROOTDATA_CATEGORY_TAG_SETS))
    {
        pb_buf rd = { 0 }, tmp = { 0 };
        size_t pos = 0, start; uint32_t fn; int wt; uint64_t v; pb_slice s;
        pb_copy_except(&rd, rootData, ROOTDATA_CATEGORY_TAG_SETS);
        while (start = pos, pb_next(node, &pos, &fn, &wt, &v, &s))
        {
            if (fn == NODE_CHILDREN) continue;
            if (fn == NODE_ROOT_DATA) pb_put_bytes(&tmp, NODE_ROOT_DATA, rd.p, rd.n);
            else pb_raw(&tmp, node.p + start, pos - start);
        }
        pb_raw(&n->data, tmp.p, tmp.n);
        pb_free(&rd);
        pb_free(&tmp);
    }
    else pb_copy_except(&n->data, node, NODE_CHILDREN);
    n->dataDirty = 1;
}

/* Adds a node message and its nested children under parent (-1: as a root). */
static int add_subtree(ntree *t, int parent, pb_slice node)
{
    guid_t id;
    int i, k;
    size_t pos = 0;
    pb_slice child;
    pb_get_guid(node, NODE_GUID, &id);
    i = tree_get(t, &id);
    if (t->v[i].alive) detach(t, i);
    for (k = 0; k < t->v[i].nkids; k++) kill_subtree(t, t->v[i].kids[k]);
    t->v[i].nkids = 0;
    t->v[i].kidsDirty = 1;
    t->v[i].alive = 1;
    set_node_data(&t->v[i], node);
    while (pb_iter_len(node, NODE_CHILDREN, &pos, &child)) add_subtree(t, i, child);
    if (parent >= 0) kid_add(t, parent, i);
    return i;
}

/* ---- category tags of a version ---- */

typedef struct { char *tag; guid_t *g; int n; } tagval;
typedef struct { char *name; tagval *vals; int n; } tagcat;
typedef struct { tagcat *c; int n; } tagmap;

static void tags_free(tagmap *m)
{
    int i, j;
    for (i = 0; i < m->n; i++)
    {
        for (j = 0; j < m->c[i].n; j++) { free(m->c[i].vals[j].tag); free(m->c[i].vals[j].g); }
        free(m->c[i].vals);
        free(m->c[i].name);
    }
    free(m->c);
    m->c = NULL; m->n = 0;
}

static tagcat *tag_category(tagmap *m, const char *name, int create)
{
    int i;
    for (i = 0; i < m->n; i++) if (strcmp(m->c[i].name, name) == 0) return &m->c[i];
    if (!create) return NULL;
    m->c = (tagcat *)realloc(m->c, sizeof(tagcat) * (size_t)(m->n + 1));
    memset(&m->c[m->n], 0, sizeof(tagcat));
    m->c[m->n].name = strdup(name);
    return &m->c[m->n++];
}

static tagval *tag_value(tagcat *c, const char *tag, int create)
{
    int i;
    for (i = 0; i < c->n; i++) if (strcmp(c->vals[i].tag, tag) == 0) return &c->vals[i];
    if (!create) return NULL;
    c->vals = (tagval *)realloc(c->vals, sizeof(tagval) * (size_t)(c->n + 1));
    memset(&c->vals[c->n], 0, sizeof(tagval));
    c->vals[c->n].tag = strdup(tag);
    return &c->vals[c->n++];
}

/* ADD_TAGS adds the guids of each tagged list; REMOVE_TAGS removes the category when the set
 * has no lists, a tag value when its list is empty, else the listed guids. */
static void apply_tags(tagmap *m, pb_slice cts, int add)
{
    char *name = pb_get_str(cts, CTS_NAME);
    tagcat *c = tag_category(m, name, add);
    size_t pos = 0, gpos;
    pb_slice tgl, g;
    int i, j;
    if (c && !add && !pb_has(cts, CTS_TAGGED_GUID_LIST))
    {
        int idx = (int)(c - m->c);
        for (j = 0; j < c->n; j++) { free(c->vals[j].tag); free(c->vals[j].g); }
        free(c->vals);
        free(c->name);
        memmove(&m->c[idx], &m->c[idx + 1], sizeof(tagcat) * (size_t)(m->n - idx - 1));
        m->n--;
        c = NULL;
    }
    while (c && pb_iter_len(cts, CTS_TAGGED_GUID_LIST, &pos, &tgl))
    {
        char *tag = pb_get_str(tgl, TGL_TAG);
        tagval *v = tag_value(c, tag, add);
        if (v && !add && !pb_has(tgl, TGL_GUID_LIST))
        {
            int idx = (int)(v - c->vals);
            free(v->tag);
            free(v->g);
            memmove(&c->vals[idx], &c->vals[idx + 1], sizeof(tagval) * (size_t)(c->n - idx - 1));
            c->n--;
            v = NULL;
        }
        gpos = 0;
        while (v && pb_iter_len(tgl, TGL_GUID_LIST, &gpos, &g))
        {
            guid_t id;
            pb_guid_of(g, &id);
            for (i = 0; i < v->n && !guid_eq(&v->g[i], &id); i++) { }
            if (add && i == v->n)
            {
                v->g = (guid_t *)realloc(v->g, sizeof(guid_t) * (size_t)(v->n + 1));
                v->g[v->n++] = id;
            }
            else if (!add && i < v->n)
            {
                memmove(&v->g[i], &v->g[i + 1], sizeof(guid_t) * (size_t)(v->n - i - 1));
                v->n--;
            }
        }
        free(tag);
    }
    free(name);
}

static void tags_write(const tagmap *m, pb_buf *out)
{
    int i, j, k;
    for (i = 0; i < m->n; i++)
    {
        pb_buf cts = { 0 };
        pb_put_str(&cts, CTS_NAME, m->c[i].name);
        for (j = 0; j < m->c[i].n; j++)
        {
            pb_buf tgl = { 0 };
            pb_put_str(&tgl, TGL_TAG, m->c[i].vals[j].tag);
            for (k = 0; k < m->c[i].vals[j].n; k++) pb_put_guid(&tgl, TGL_GUID_LIST, &m->c[i].vals[j].g[k]);
            pb_put_bytes(&cts, CTS_TAGGED_GUID_LIST, tgl.p, tgl.n);
            pb_free(&tgl);
        }
        pb_put_bytes(out, CTM_CATEGORY_TAG_SET, cts.p, cts.n);
        pb_free(&cts);
    }
}

static void tags_read(tagmap *m, pb_slice ctm)
{
    size_t pos = 0;
    pb_slice cts;
    while (pb_iter_len(ctm, CTM_CATEGORY_TAG_SET, &pos, &cts)) apply_tags(m, cts, 1);
}

/* The category tag map of the newest version of a history that has one. */
static int load_tag_bytes(sqlite3 *db, const history *h, pb_buf *out)
{
    sqlite3_stmt *st = prep(db, "SELECT version, protobuf_bytes FROM SceneGraphTagMap", "");
    int best = -1;
    while (st && sqlite3_step(st) == SQLITE_ROW)
    {
        guid_t v;
        int i;
        if (!col_guid(st, 0, &v) || (i = history_index(h, &v)) < 0 || (best >= 0 && i >= best)) continue;
        best = i;
        out->n = 0;
        pb_raw(out, sqlite3_column_blob(st, 1), (size_t)sqlite3_column_bytes(st, 1));
    }
    if (st) sqlite3_finalize(st);
    return best >= 0;
}

/* ---- exploded node rows ---- */

/* A node's own data at a version: the row of the newest version in its history. */
static int load_node_data(sqlite3 *db, const history *h, const guid_t *id, pb_buf *out)
{
    sqlite3_stmt *st = prep(db, "SELECT version, protobuf_bytes FROM SceneGraphNode WHERE id = ?", "g", id);
    int best = -1;
    while (st && sqlite3_step(st) == SQLITE_ROW)
    {
        guid_t v;
        int i;
        if (!col_guid(st, 0, &v) || (i = history_index(h, &v)) < 0 || (best >= 0 && i >= best)) continue;
        best = i;
        out->n = 0;
        pb_raw(out, sqlite3_column_blob(st, 1), (size_t)sqlite3_column_bytes(st, 1));
    }
    if (st) sqlite3_finalize(st);
    return best >= 0;
}

/* A node's child ids at a version, from the newest version in its history that lists them. */
static int load_child_ids(sqlite3 *db, const history *h, const guid_t *id, guid_t **ids)
{
    sqlite3_stmt *st = prep(db, "SELECT version, child_order, child_id FROM SceneGraphNodeChild WHERE parent_id = ? ORDER BY child_order", "g", id);
    int best = -1, n = 0;
    *ids = NULL;
    while (st && sqlite3_step(st) == SQLITE_ROW)
    {
        guid_t v, c;
        int i;
        if (!col_guid(st, 0, &v) || (i = history_index(h, &v)) < 0 || (best >= 0 && i > best)) continue;
        if (i != best) { best = i; n = 0; }
        if (sqlite3_column_int(st, 1) < 0 || !col_guid(st, 2, &c)) continue;   /* the mark of an empty list */
        *ids = (guid_t *)realloc(*ids, sizeof(guid_t) * (size_t)(n + 1));
        (*ids)[n++] = c;
    }
    if (st) sqlite3_finalize(st);
    return n;
}

/* Loads a node and its subtree at a version into the tree (clean: nothing to write). */
static int load_subtree(sqlite3 *db, const history *h, ntree *t, int parent, const guid_t *id, int depth)
{
    guid_t *kids;
    int i, k, n;
    pb_buf data = { 0 };
    if (depth > 256 || !load_node_data(db, h, id, &data)) { pb_free(&data); return -1; }
    i = tree_get(t, id);
    t->v[i].alive = 1;
    t->v[i].data.n = 0;
    pb_raw(&t->v[i].data, data.p, data.n);
    pb_free(&data);
    if (parent >= 0) kid_add(t, parent, i);
    n = load_child_ids(db, h, id, &kids);
    for (k = 0; k < n; k++) load_subtree(db, h, t, i, &kids[k], depth + 1);
    free(kids);
    t->v[i].kidsDirty = 0;
    if (parent >= 0) t->v[parent].kidsDirty = 0;
    return i;
}

static void write_node_rows(sqlite3 *db, ntree *t, const guid_t *version)
{
    int i, k;
    for (i = 0; i < t->n; i++)
    {
        tnode *n = &t->v[i];
        if (!n->alive) continue;
        if (n->dataDirty)
        {
            pb_slice d = pb_sl(n->data.p, n->data.n), rd;
            char *name = pb_get_str(d, NODE_NAME), *revitId = pb_get_str(d, NODE_REVIT_UNIQUE_ID), mesh[39];
            guid_t meshId;
            int isRoot = pb_get_len(d, NODE_ROOT_DATA, &rd) && pb_get_int(rd, ROOTDATA_IS_PM_ROOT, 0);
            if (pb_get_guid(d, NODE_MESH_DATA_GUID, &meshId)) guid_to_braced(&meshId, mesh);
            run(db, prep(db, "REPLACE INTO SceneGraphNode (id, version, protobuf_bytes, name, meshDataId, is_pm_root) VALUES (?, ?, ?, ?, ?, ?)",
                pb_has(d, NODE_MESH_DATA_GUID) ? "ggbssi" : "ggbsni", &n->id, version, d.p, (int)d.n, name,
                pb_has(d, NODE_MESH_DATA_GUID) ? mesh : NULL, isRoot));
            if (*revitId)
            {
                char t38[39];
                guid_to_braced(&n->id, t38);
                run(db, prep(db, "REPLACE INTO SceneGraphNode_RevitId (raldevan_id, revit_id) VALUES (?, ?)", "ss", t38, revitId));
            }
            free(name);
            free(revitId);
        }
        if (n->kidsDirty)
        {
            run(db, prep(db, "DELETE FROM SceneGraphNodeChild WHERE parent_id = ? AND version = ?", "gg", &n->id, version));
            for (k = 0; k < n->nkids; k++)
                run(db, prep(db, "INSERT INTO SceneGraphNodeChild (parent_id, version, child_order, child_id) VALUES (?, ?, ?, ?)", "ggig",
                    &n->id, version, k, &t->v[n->kids[k]].id));
            if (n->nkids == 0)
                run(db, prep(db, "INSERT INTO SceneGraphNodeChild (parent_id, version, child_order, child_id) VALUES (?, ?, -1, NULL)", "gg",
                    &n->id, version));
        }
    }
}

/* Applies one node-stream diff of a version to the tree and the tags. */
static void apply_node_diff(ntree *t, tagmap *tags, const guid_t *sceneId, pb_slice diff)
{
    int type = (int)pb_get_int(diff, DIFF_TYPE, 0), i, p;
    guid_t affected = GUID_EMPTY, g = GUID_EMPTY;
    pb_slice node, scene, cts;
    pb_get_guid(diff, DIFF_AFFECTED_GUID, &affected);
    pb_get_guid(diff, DIFF_GUID, &g);
    switch (type)
    {
    case DT_NEW_SCENE:
        if (pb_get_len(diff, DIFF_SCENE, &scene) && pb_get_len(scene, SCENE_ROOT_NODE, &node))
        {
            pb_slice rd, c;
            size_t pos = 0;
            for (i = 0; i < t->n; i++) if (t->v[i].alive && t->v[i].parent < 0) kill_subtree(t, i);
            add_subtree(t, -1, node);
            tags_free(tags);
            if (pb_get_len(node, NODE_ROOT_DATA, &rd))
                while (pb_iter_len(rd, ROOTDATA_CATEGORY_TAG_SETS, &pos, &c)) apply_tags(tags, c, 1);
        }
        break;
    case DT_ADD_NODE:
        if (!pb_get_len(diff, DIFF_NODE, &node)) break;
        p = tree_find(t, &affected);
        if ((p < 0 || !t->v[p].alive) && guid_eq(&affected, sceneId))
        {
            p = tree_get(t, sceneId);
            t->v[p].alive = 1;
        }
        if (p < 0 || !t->v[p].alive)
        {
            fprintf(stderr, "ModelExporterUI_Interop: ADD_NODE under a node the scene does not hold; skipped\n");
            break;
        }
        add_subtree(t, p, node);
        break;
    case DT_REMOVE_NODE:
        i = tree_find(t, &g);
        if (i < 0 || !t->v[i].alive) break;
        detach(t, i);
        kill_subtree(t, i);
        break;
    case DT_UPDATE_NODE:
        if (!pb_get_len(diff, DIFF_NODE, &node)) break;
        i = tree_find(t, &affected);
        if (i < 0 || !t->v[i].alive)
        {
            /* a node first met in an update: the root, or a child of the diff's parent id */
            p = guid_is_empty(&g) ? -1 : tree_find(t, &g);
            i = tree_get(t, &affected);
            t->v[i].alive = 1;
            t->v[i].kidsDirty = 1;
            if (p >= 0 && t->v[p].alive) kid_add(t, p, i);
        }
        set_node_data(&t->v[i], node);
        break;
    case DT_ADD_TAGS:
    case DT_REMOVE_TAGS:
        if (pb_get_len(diff, DIFF_CAT_TAG_SET, &cts)) apply_tags(tags, cts, type == DT_ADD_TAGS);
        break;
    default:
        break;
    }
}

static int in_transaction(sqlite3 *db, int begin, int ok)
{
    if (begin) return sqlite3_exec(db, "BEGIN IMMEDIATE", NULL, NULL, NULL) == SQLITE_OK;
    sqlite3_exec(db, ok ? "COMMIT" : "ROLLBACK", NULL, NULL, NULL);
    return ok;
}

/* Explodes the node diffs of h->v[at] on top of the state of the version before it. */
static int explode_nodes_one(sqlite3 *db, const guid_t *sceneId, const history *h, int at)
{
    history prev = { h->v + at + 1, h->n - at - 1 };
    const guid_t *version = &h->v[at];
    ntree t = { 0 };
    tagmap tags = { 0 };
    diffs ds = { 0 };
    pb_buf tagBytes = { 0 };
    int i;
    if (prev.n > 0)
    {
        load_subtree(db, &prev, &t, -1, sceneId, 0);
        if (load_tag_bytes(db, &prev, &tagBytes)) tags_read(&tags, pb_sl(tagBytes.p, tagBytes.n));
    }
    load_diffs(db, sceneId, version, NODE_STREAMS, &ds);
    for (i = 0; i < ds.n; i++) apply_node_diff(&t, &tags, sceneId, pb_sl(ds.d[i].p, ds.d[i].n));
    if (!in_transaction(db, 1, 1)) { diffs_free(&ds); tree_free(&t); tags_free(&tags); pb_free(&tagBytes); return 0; }
    write_node_rows(db, &t, version);
    tagBytes.n = 0;
    tags_write(&tags, &tagBytes);
    run(db, prep(db, "REPLACE INTO SceneGraphTagMap (version, protobuf_bytes) VALUES (?, ?)", "gb", version, tagBytes.p ? (void *)tagBytes.p : (void *)"", (int)tagBytes.n));
    mark_exploded(db, sceneId, version, "has_exploded_scene_graph_nodes");
    in_transaction(db, 0, 1);
    diffs_free(&ds);
    tree_free(&t);
    tags_free(&tags);
    pb_free(&tagBytes);
    return 1;
}

/* Explodes every version of the history not yet exploded, oldest first (each builds on the one
 * before it). */
static int explode_nodes(sqlite3 *db, const guid_t *sceneId, const history *h)
{
    int i;
    for (i = h->n - 1; i >= 0; i--)
        if (!exploded(db, sceneId, &h->v[i], "has_exploded_scene_graph_nodes") && !explode_nodes_one(db, sceneId, h, i))
            return 0;
    return 1;
}

/* ---- exploded mesh data ---- */

static void write_mesh(sqlite3 *db, const guid_t *version, pb_slice mesh)
{
    guid_t id;
    char *name = pb_get_str(mesh, MESH_NAME);
    double mn[3] = { 0, 0, 0 }, mx[3] = { 0, 0, 0 };
    long nvals = 0;
    size_t pos = 0; uint32_t fn; int wt; uint64_t v; pb_slice s;
    pb_get_guid(mesh, MESH_GUID, &id);
    /* vertexList: x, y, z doubles, packed or not */
    while (pb_next(mesh, &pos, &fn, &wt, &v, &s))
    {
        size_t k, cnt = 0;
        const uint8_t *src = NULL;
        if (fn != MESH_VERTEX_LIST) continue;
        if (wt == PB_LEN) { src = s.p; cnt = s.n / 8; }
        else if (wt == PB_FIXED64) { src = (const uint8_t *)&v; cnt = 1; }
        for (k = 0; k < cnt; k++, nvals++)
        {
            double d;
            memcpy(&d, src + 8 * k, 8);
            if (nvals < 3 || d < mn[nvals % 3]) mn[nvals % 3] = d;
            if (nvals < 3 || d > mx[nvals % 3]) mx[nvals % 3] = d;
        }
    }
    run(db, prep(db, "REPLACE INTO MeshData (id, version, protobuf_bytes, name) VALUES (?, ?, ?, ?)", "ggbs", &id, version, mesh.p, (int)mesh.n, name));
    run(db, prep(db, "REPLACE INTO MeshDataInfo (id, version, num_verts, minX, minY, minZ, maxX, maxY, maxZ, is_point_cloud) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
        "ggiddddddi", &id, version, (int)(nvals / 3), mn[0], mn[1], mn[2], mx[0], mx[1], mx[2], (int)pb_get_int(mesh, MESH_IS_POINT_CLOUD, 0)));
    free(name);
}

static int explode_mesh_one(sqlite3 *db, const guid_t *sceneId, const guid_t *version)
{
    diffs ds = { 0 };
    int i;
    load_diffs(db, sceneId, version, ALL_STREAMS, &ds);
    if (!in_transaction(db, 1, 1)) { diffs_free(&ds); return 0; }
    for (i = 0; i < ds.n; i++)
    {
        pb_slice d = pb_sl(ds.d[i].p, ds.d[i].n), mesh, scene;
        int type = (int)pb_get_int(d, DIFF_TYPE, 0);
        if (type == DT_ADD_MESH_DATA && pb_get_len(d, DIFF_MESH_DATA, &mesh)) write_mesh(db, version, mesh);
        else if (type == DT_NEW_SCENE && pb_get_len(d, DIFF_SCENE, &scene))
        {
            size_t pos = 0;
            while (pb_iter_len(scene, SCENE_MESH_REPOSITORY, &pos, &mesh)) write_mesh(db, version, mesh);
        }
    }
    mark_exploded(db, sceneId, version, "has_exploded_mesh_data");
    in_transaction(db, 0, 1);
    diffs_free(&ds);
    return 1;
}

/* ---- exploded object properties ---- */

/* The property ids of an object at a version: the ObjectProperty rows of the newest version in
 * the history that has any for it (an empty id marks an emptied list). */
static int load_property_ids(sqlite3 *db, const history *h, const guid_t *objectId, guid_t **ids)
{
    sqlite3_stmt *st = prep(db, "SELECT version, property_id FROM ObjectProperty WHERE object_id = ? ORDER BY rowid", "g", objectId);
    int best = -1, n = 0;
    *ids = NULL;
    while (st && sqlite3_step(st) == SQLITE_ROW)
    {
        guid_t v, p;
        int i;
        if (!col_guid(st, 0, &v) || (i = history_index(h, &v)) < 0 || (best >= 0 && i > best)) continue;
        if (i != best) { best = i; n = 0; }
        if (!col_guid(st, 1, &p) || guid_is_empty(&p)) continue;
        *ids = (guid_t *)realloc(*ids, sizeof(guid_t) * (size_t)(n + 1));
        (*ids)[n++] = p;
    }
    if (st) sqlite3_finalize(st);
    return n;
}

typedef struct { guid_t object; guid_t *props; int n; } objprops;

static objprops *touched_object(objprops **list, int *n, sqlite3 *db, const history *prev, const guid_t *object)
{
    int i;
    for (i = 0; i < *n; i++) if (guid_eq(&(*list)[i].object, object)) return &(*list)[i];
    *list = (objprops *)realloc(*list, sizeof(objprops) * (size_t)(*n + 1));
    (*list)[*n].object = *object;
    (*list)[*n].n = prev->n > 0 ? load_property_ids(db, prev, object, &(*list)[*n].props) : 0;
    if (prev->n == 0) (*list)[*n].props = NULL;
    return &(*list)[(*n)++];
}

static char *record_text(pb_slice rec, int index)
{
    size_t pos = 0;
    pb_slice f, none = { NULL, 0 };
    int i = 0;
    while (pb_iter_len(rec, RECORD_FIELD, &pos, &f))
        if (i++ == index) return pb_get_str(f, FIELD_VALUE_STRING);
    return pb_get_str(none, FIELD_VALUE_STRING);
}

static pb_slice record_field(pb_slice rec, int index)
{
    size_t pos = 0;
    pb_slice f, none = { NULL, 0 };
    int i = 0;
    while (pb_iter_len(rec, RECORD_FIELD, &pos, &f))
        if (i++ == index) return f;
    return none;
}

static void write_property_data(sqlite3 *db, const guid_t *version, const guid_t *object, const guid_t *propertyId, pb_slice rec)
{
    guid_t typeId = GUID_EMPTY, createdById = GUID_EMPTY;
    char *group = record_text(rec, OP_GROUP_NAME), *name = record_text(rec, OP_PROPERTY_NAME), *by = record_text(rec, OP_CREATED_BY), on[32] = "";
    pb_slice ts, revit = record_field(rec, OP_REVIT_INTEGER_ID);
    pb_get_guid(rec, RECORD_TYPE_ID, &typeId);
    pb_get_guid(record_field(rec, OP_CREATED_BY_ID), FIELD_VALUE_GUID, &createdById);
    if (pb_get_len(record_field(rec, OP_CREATED_ON), FIELD_VALUE_TIMESTAMP, &ts))
    {
        /* .NET ticks: 100 ns since 0001-01-01; the Unix epoch is 621355968000000000 ticks */
        time_t t = (time_t)((pb_get_int(ts, 1, 0) - 621355968000000000LL) / 10000000LL);
        struct tm tm;
        gmtime_r(&t, &tm);
        strftime(on, sizeof on, "%Y-%m-%dT%H:%M:%S", &tm);
    }
    run(db, prep(db, "REPLACE INTO ObjectPropertyData (property_id, version, protobuf_bytes, record_metadata_id, object_id, property_group_name, "
        "property_name, created_by, created_by_id, created_on) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", "ggbggsssgs",
        propertyId, version, rec.p, (int)rec.n, &typeId, object, group, name, by, &createdById, on));
    if (pb_has(revit, FIELD_VALUE_INT))
        run(db, prep(db, "REPLACE INTO ObjectPropertyIdLookup (object_id, revit_param_int_id, property_id) VALUES (?, ?, ?)", "gig",
            object, (int)pb_get_int(revit, FIELD_VALUE_INT, 0), propertyId));
    free(group);
    free(name);
    free(by);
}

static int explode_properties_one(sqlite3 *db, const guid_t *sceneId, const history *h, int at)
{
    history prev = { h->v + at + 1, h->n - at - 1 };
    const guid_t *version = &h->v[at];
    diffs ds = { 0 };
    objprops *objs = NULL;
    int nobjs = 0, i, k;
    load_diffs(db, sceneId, version, ALL_STREAMS, &ds);
    if (!in_transaction(db, 1, 1)) { diffs_free(&ds); return 0; }
    for (i = 0; i < ds.n; i++)
    {
        pb_slice d = pb_sl(ds.d[i].p, ds.d[i].n), rec = { NULL, 0 };
        int type = (int)pb_get_int(d, DIFF_TYPE, 0);
        guid_t object = GUID_EMPTY, prop = GUID_EMPTY;
        objprops *o;
        if (type != DT_ADD_OBJECT_PROPERTY && type != DT_UPDATE_OBJECT_PROPERTY && type != DT_REMOVE_OBJECT_PROPERTY) continue;
        pb_get_guid(d, DIFF_AFFECTED_GUID, &object);
        if (type == DT_REMOVE_OBJECT_PROPERTY) pb_get_guid(d, DIFF_GUID, &prop);
        else
        {
            if (!pb_get_len(d, DIFF_RECORD, &rec)) continue;
            pb_get_guid(record_field(rec, OP_PROPERTY_ID), FIELD_VALUE_GUID, &prop);
            if (guid_is_empty(&object)) pb_get_guid(record_field(rec, OP_OBJECT_ID), FIELD_VALUE_GUID, &object);
        }
        o = touched_object(&objs, &nobjs, db, &prev, &object);
        for (k = 0; k < o->n && !guid_eq(&o->props[k], &prop); k++) { }
        if (type == DT_REMOVE_OBJECT_PROPERTY)
        {
            if (k < o->n)
            {
                memmove(&o->props[k], &o->props[k + 1], sizeof(guid_t) * (size_t)(o->n - k - 1));
                o->n--;
            }
            continue;
        }
        if (k == o->n)
        {
            o->props = (guid_t *)realloc(o->props, sizeof(guid_t) * (size_t)(o->n + 1));
            o->props[o->n++] = prop;
        }
        write_property_data(db, version, &object, &prop, rec);
    }
    /* the complete property list of each touched object at this version */
    for (i = 0; i < nobjs; i++)
    {
        run(db, prep(db, "DELETE FROM ObjectProperty WHERE object_id = ? AND version = ?", "gg", &objs[i].object, version));
        for (k = 0; k < objs[i].n; k++)
            run(db, prep(db, "REPLACE INTO ObjectProperty (object_id, version, property_id) VALUES (?, ?, ?)", "ggg", &objs[i].object, version, &objs[i].props[k]));
        if (objs[i].n == 0)
            run(db, prep(db, "REPLACE INTO ObjectProperty (object_id, version, property_id) VALUES (?, ?, ?)", "ggg", &objs[i].object, version, &GUID_EMPTY));
        free(objs[i].props);
    }
    free(objs);
    mark_exploded(db, sceneId, version, "has_exploded_object_properties");
    in_transaction(db, 0, 1);
    diffs_free(&ds);
    return 1;
}

/* ---- the exported persistence functions ---- */

typedef int (*explode_fn)(sqlite3 *, const guid_t *, const history *);

static int explode_mesh(sqlite3 *db, const guid_t *sceneId, const history *h)
{
    int i;
    for (i = h->n - 1; i >= 0; i--)
        if (!exploded(db, sceneId, &h->v[i], "has_exploded_mesh_data") && !explode_mesh_one(db, sceneId, &h->v[i]))
            return 0;
    return 1;
}

static int explode_properties(sqlite3 *db, const guid_t *sceneId, const history *h)
{
    int i;
    for (i = h->n - 1; i >= 0; i--)
        if (!exploded(db, sceneId, &h->v[i], "has_exploded_object_properties") && !explode_properties_one(db, sceneId, h, i))
            return 0;
    return 1;
}

/* Opens the scene, gets the version's history and explodes it; the caller closes db and frees h. */
static int prepare_version(PM *pm, const guid_t *sceneId, const guid_t *version, explode_fn explode, sqlite3 **db, history *h)
{
    h->v = NULL; h->n = 0;
    if (!pm || !(*db = open_scene(pm, sceneId))) return 0;
    *h = get_history(*db, sceneId, version);
    if (h->n == 0 || !explode(*db, sceneId, h))
    {
        sqlite3_close(*db);
        *db = NULL;
        free(h->v);
        h->v = NULL; h->n = 0;
        return 0;
    }
    return 1;
}

static bool1 explode_entry(void *p, guid_t sceneId, guid_t version, explode_fn fn)
{
    sqlite3 *db;
    history h;
    bool1 ok;
    LOCK();
    ok = (bool1)prepare_version((PM *)p, &sceneId, &version, fn, &db, &h);
    if (ok) { sqlite3_close(db); free(h.v); }
    UNLOCK();
    return ok;
}

EXPORT bool1 explodeSceneGraphNodesIfNecessary(void *p, guid_t sceneId, guid_t version) { return explode_entry(p, sceneId, version, explode_nodes); }
EXPORT bool1 explodeMeshDataIfNecessary(void *p, guid_t sceneId, guid_t version) { return explode_entry(p, sceneId, version, explode_mesh); }
EXPORT bool1 explodeObjectPropertiesIfNecessary(void *p, guid_t sceneId, guid_t version) { return explode_entry(p, sceneId, version, explode_properties); }

/* Serializes a node at a version, with its whole subtree when asked. */
static int write_node(sqlite3 *db, const history *h, const guid_t *id, int withChildren, pb_buf *out, int depth)
{
    pb_buf data = { 0 };
    guid_t *kids;
    int n, k;
    if (depth > 256 || !load_node_data(db, h, id, &data)) { pb_free(&data); return 0; }
    pb_raw(out, data.p, data.n);
    pb_free(&data);
    if (!withChildren) return 1;
    n = load_child_ids(db, h, id, &kids);
    for (k = 0; k < n; k++)
    {
        pb_buf child = { 0 };
        if (write_node(db, h, &kids[k], 1, &child, depth + 1)) pb_put_bytes(out, NODE_CHILDREN, child.p, child.n);
        pb_free(&child);
    }
    free(kids);
    return 1;
}

EXPORT bool1 loadSceneGraphNode(void *p, guid_t sceneId, guid_t version, guid_t nodeId, bool1 includeChildren, int *nodeByteSize)
{
    PM *pm = (PM *)p;
    sqlite3 *db;
    history h;
    bool1 ok = 0;
    *nodeByteSize = 0;
    LOCK();
    if (prepare_version(pm, &sceneId, &version, explode_nodes, &db, &h))
    {
        pm->loadedNode.n = 0;
        ok = (bool1)write_node(db, &h, &nodeId, includeChildren, &pm->loadedNode, 0);
        *nodeByteSize = ok ? (int)pm->loadedNode.n : 0;
        sqlite3_close(db);
        free(h.v);
    }
    UNLOCK();
    return ok;
}

EXPORT bool1 getLoadedSceneGraphNode(void *p, uint8_t *bytes)
{
    PM *pm = (PM *)p;
    if (!pm || !bytes) return 0;
    LOCK();
    if (pm->loadedNode.n) memcpy(bytes, pm->loadedNode.p, pm->loadedNode.n);
    UNLOCK();
    return 1;
}

/* The child ids of a node at a version (its direct children). */
static int count_child_ids(PM *pm, const guid_t *sceneId, const guid_t *version, const guid_t *nodeId)
{
    sqlite3 *db;
    history h;
    free(pm->childIds);
    pm->childIds = NULL;
    pm->numChildIds = 0;
    pm->childKey[0] = *sceneId;
    pm->childKey[1] = *version;
    pm->childKey[2] = *nodeId;
    if (prepare_version(pm, sceneId, version, explode_nodes, &db, &h))
    {
        pm->numChildIds = load_child_ids(db, &h, nodeId, &pm->childIds);
        sqlite3_close(db);
        free(h.v);
    }
    return pm->numChildIds;
}

EXPORT int getNumSceneGraphChildIds(void *p, guid_t sceneId, guid_t version, guid_t nodeId)
{
    int n;
    if (!p) return 0;
    LOCK();
    n = count_child_ids((PM *)p, &sceneId, &version, &nodeId);
    UNLOCK();
    return n;
}

/* Fills the array the caller sized from getNumSceneGraphChildIds for the same node. */
EXPORT void getSceneGraphChildIds(void *p, guid_t sceneId, guid_t version, guid_t nodeId, guid_t *out)
{
    PM *pm = (PM *)p;
    if (!pm || !out) return;
    LOCK();
    if (!guid_eq(&pm->childKey[0], &sceneId) || !guid_eq(&pm->childKey[1], &version) || !guid_eq(&pm->childKey[2], &nodeId))
        count_child_ids(pm, &sceneId, &version, &nodeId);
    if (pm->childIds) memcpy(out, pm->childIds, sizeof(guid_t) * (size_t)pm->numChildIds);
    UNLOCK();
}

/* The category tags of a version. onlyModelTags: the tags a version keeps are all model tags
 * (set by its exports), so both answers are the same here. */
EXPORT bool1 loadSceneGraphTags(void *p, guid_t sceneId, guid_t version, bool1 onlyModelTags, int *byteSize)
{
    PM *pm = (PM *)p;
    sqlite3 *db;
    history h;
    bool1 ok = 0;
    (void)onlyModelTags;
    *byteSize = 0;
    LOCK();
    if (prepare_version(pm, &sceneId, &version, explode_nodes, &db, &h))
    {
        pm->loadedTags.n = 0;
        ok = (bool1)load_tag_bytes(db, &h, &pm->loadedTags);
        *byteSize = ok ? (int)pm->loadedTags.n : 0;
        sqlite3_close(db);
        free(h.v);
    }
    UNLOCK();
    return ok;
}

EXPORT bool1 getLoadedSceneGraphTags(void *p, uint8_t *bytes)
{
    PM *pm = (PM *)p;
    if (!pm || !bytes) return 0;
    LOCK();
    if (pm->loadedTags.n) memcpy(bytes, pm->loadedTags.p, pm->loadedTags.n);
    UNLOCK();
    return 1;
}

/* ======================================================================================
 * The export dialog
 * ====================================================================================== */

typedef struct
{
    int open;
    int selections;         /* how often the user has pressed Export */
    char userName[256], firmName[256], cachePath[4096];
    guid_t userId, firmId, projectId;
    char exportParameters[1024];
    int exportSelected;     /* the user exports the selected elements, not the whole model */
    pb_buf user;
    pb_buf files;           /* the ExportFiles the user accepted */
} dialog;

static dialog ui;

/* A stable Guid for a name (FNV-1a over two seeds), for settings given by name only. */
static void guid_from_name(const char *kind, const char *name, guid_t *g)
{
    uint64_t h[2] = { 14695981039346656037ULL, 1099511628211ULL * 7 };
    int k;
    const char *s;
    for (k = 0; k < 2; k++)
    {
        for (s = kind; *s; s++) h[k] = (h[k] ^ (uint8_t)*s) * 1099511628211ULL;
        for (s = name; *s; s++) h[k] = (h[k] ^ (uint8_t)*s) * 1099511628211ULL;
    }
    memcpy(g->b, h, 16);
    g->b[7] = (uint8_t)((g->b[7] & 0x0f) | 0x50);
    g->b[8] = (uint8_t)((g->b[8] & 0x3f) | 0x80);
}

static void setting(const char *key, const char *value)
{
    if (!strcmp(key, "user_name")) snprintf(ui.userName, sizeof ui.userName, "%s", value);
    else if (!strcmp(key, "firm_name")) snprintf(ui.firmName, sizeof ui.firmName, "%s", value);
    else if (!strcmp(key, "cache_path")) snprintf(ui.cachePath, sizeof ui.cachePath, "%s", value);
    else if (!strcmp(key, "user_id")) guid_parse(value, &ui.userId);
    else if (!strcmp(key, "firm_id")) guid_parse(value, &ui.firmId);
    else if (!strcmp(key, "project_id")) guid_parse(value, &ui.projectId);
    else if (!strcmp(key, "project_name")) guid_from_name("project:", value, &ui.projectId);
    else if (!strcmp(key, "export_parameters")) snprintf(ui.exportParameters, sizeof ui.exportParameters, "%s", value);
    else if (!strcmp(key, "export_selected")) ui.exportSelected = !strcmp(value, "1") || !strcmp(value, "true");
}

static void read_settings_file(const char *path)
{
    FILE *f = fopen(path, "r");
    char line[4352];
    if (!f) return;
    while (fgets(line, sizeof line, f))
    {
        char *eq = strchr(line, '='), *k = line, *v, *e;
        if (!eq || line[0] == '#') continue;
        *eq = 0;
        v = eq + 1;
        while (*k == ' ' || *k == '\t') k++;
        for (e = eq - 1; e >= k && (*e == ' ' || *e == '\t'); e--) *e = 0;
        while (*v == ' ' || *v == '\t') v++;
        for (e = v + strlen(v) - 1; e >= v && (*e == '\n' || *e == '\r' || *e == ' ' || *e == '\t'); e--) *e = 0;
        setting(k, v);
    }
    fclose(f);
}

/* Settings file (VEO_EXPORTER_SETTINGS, else beside this library), then the environment;
 * what neither gives: the login name, ids made from the names, ~/.cache/VEO/. */
static void load_settings(void)
{
    static const char *env[][2] = { { "VEO_USER_NAME", "user_name" }, { "VEO_USER_ID", "user_id" }, { "VEO_FIRM_NAME", "firm_name" },
        { "VEO_FIRM_ID", "firm_id" }, { "VEO_PROJECT_ID", "project_id" }, { "VEO_PROJECT_NAME", "project_name" }, { "VEO_CACHE_PATH", "cache_path" },
        { "VEO_EXPORT_PARAMETERS", "export_parameters" }, { "VEO_EXPORT_SELECTED", "export_selected" } };
    const char *file = getenv("VEO_EXPORTER_SETTINGS");
    Dl_info info;
    size_t i;
    if (file) read_settings_file(file);
    else if (dladdr((void *)load_settings, &info) && info.dli_fname)
    {
        char path[4096], *slash;
        snprintf(path, sizeof path, "%s", info.dli_fname);
        slash = strrchr(path, '/');
        snprintf(slash ? slash + 1 : path, sizeof path - (size_t)(slash ? slash + 1 - path : 0), "%s", "ModelExporterUI_Interop.settings");
        read_settings_file(path);
    }
    for (i = 0; i < sizeof env / sizeof env[0]; i++)
        if (getenv(env[i][0])) setting(env[i][1], getenv(env[i][0]));
    if (!ui.userName[0]) snprintf(ui.userName, sizeof ui.userName, "%s", getenv("USER") ? getenv("USER") : "user");
    if (!ui.firmName[0]) snprintf(ui.firmName, sizeof ui.firmName, "%s", "VEO");
    if (guid_is_empty(&ui.userId)) guid_from_name("user:", ui.userName, &ui.userId);
    if (guid_is_empty(&ui.firmId)) guid_from_name("firm:", ui.firmName, &ui.firmId);
    if (guid_is_empty(&ui.projectId)) guid_from_name("project:", "Default Project", &ui.projectId);
    if (!ui.cachePath[0]) snprintf(ui.cachePath, sizeof ui.cachePath, "%s/.cache/VEO/", getenv("HOME") ? getenv("HOME") : "/tmp");
    if (ui.cachePath[strlen(ui.cachePath) - 1] != '/' && strlen(ui.cachePath) + 1 < sizeof ui.cachePath) strcat(ui.cachePath, "/");
}

static int make_dirs(const char *path)
{
    char t[4096], *p;
    snprintf(t, sizeof t, "%s", path);
    for (p = t + 1; *p; p++)
        if (*p == '/')
        {
            *p = 0;
            if (mkdir(t, 0777) != 0 && errno != EEXIST) return 0;
            *p = '/';
        }
    return mkdir(t, 0777) == 0 || errno == EEXIST;
}

EXPORT void createModelExporterUI(const char *hostApp, const char *pluginVersion)
{
    LOCK();
    pb_free(&ui.user);
    pb_free(&ui.files);
    memset(&ui, 0, sizeof ui);
    (void)hostApp;
    (void)pluginVersion;
    load_settings();
    pb_put_guid(&ui.user, USER_USER_ID, &ui.userId);
    pb_put_guid(&ui.user, USER_FIRM_ID, &ui.firmId);
    pb_put_str(&ui.user, USER_USER_NAME, ui.userName);
    pb_put_str(&ui.user, USER_FIRM_NAME, ui.firmName);
    ui.open = 1;
    UNLOCK();
}

EXPORT void deleteModelExporterUI(void)
{
    LOCK();
    pb_free(&ui.user);
    pb_free(&ui.files);
    memset(&ui, 0, sizeof ui);
    UNLOCK();
}

EXPORT void closeExporter(void)
{
    LOCK(); ui.open = 0; UNLOCK();
}

/* The session is valid when the cache folder is there or can be made. */
EXPORT bool1 validateSession(void)
{
    bool1 ok;
    LOCK();
    ok = (bool1)(ui.cachePath[0] && make_dirs(ui.cachePath));
    if (!ok) printf("Export: no session: cache folder %s cannot be created\n", ui.cachePath);
    fflush(stdout);
    UNLOCK();
    return ok;
}

EXPORT void *getUser(int *size)
{
    *size = (int)ui.user.n;
    return ui.user.n ? ui.user.p : NULL;
}

EXPORT guid_t getProjectId(void) { return ui.projectId; }

EXPORT const char *getCachePath(void) { return ui.cachePath[0] ? ui.cachePath : NULL; }

/* The model stream the cache already holds for a source file in this project: the newest
 * catalogued version whose source file name is the file's name. */
static int find_stream(const char *sourceFile, guid_t *modelId, guid_t *version)
{
    char t[39], path[4200], *base = strrchr(sourceFile, '/'), *bs = strrchr(sourceFile, '\\');
    sqlite3 *db = NULL;
    sqlite3_stmt *st;
    int found = 0, i;
    if (bs && (!base || bs > base)) base = bs;
    base = base ? base + 1 : (char *)sourceFile;
    guid_to_braced(&ui.firmId, t);
    t[37] = 0;
    for (i = 1; t[i]; i++) if (t[i] == '-') t[i] = '_';
    snprintf(path, sizeof path, "%sPersistenceManagerSQL/FirmDirectory_%s", ui.cachePath, t + 1);
    if (sqlite3_open_v2(path, &db, SQLITE_OPEN_READONLY, NULL) != SQLITE_OK) { sqlite3_close(db); return 0; }
    st = prep(db, "SELECT id, version FROM SceneGraphCatalog WHERE project_id = ? AND (source_file_name = ? OR source_file_name = ?) "
        "ORDER BY timestamp DESC, rowid DESC LIMIT 1", "gss", &ui.projectId, base, sourceFile);
    if (st && sqlite3_step(st) == SQLITE_ROW) found = col_guid(st, 0, modelId) && col_guid(st, 1, version);
    if (st) sqlite3_finalize(st);
    sqlite3_close(db);
    return found;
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

/* ---- The parameters the user ticks: their ParameterSets (in each file's export settings) get
 * export_val, so the plug-in exports their values as object properties. ---- */
#define EF_EXPORT_SETTINGS 6          /* ExportFile */
#define SES_PARAMETER_MAP 8           /* SceneGraphExportSettings */
#define PMAP_PARAM_SET 2              /* ParameterMap */
#define PSET_PARAM_KEY 1              /* ParameterSet */
#define PSET_EXPORT_VAL 2

static int parameter_ticked(const char *key)
{
    const char *p = ui.exportParameters;
    size_t n = strlen(key);
    if (!strcmp(p, "*")) return 1;
    while (*p)
    {
        const char *comma = strchr(p, ',');
        size_t len = comma ? (size_t)(comma - p) : strlen(p);
        if (len == n && !strncmp(p, key, n)) return 1;
        if (!comma) break;
        p = comma + 1;
    }
    return 0;
}

/* Copies m with each occurrence of the sub-message field f rewritten by fn. */
typedef void (*rewrite_fn)(pb_buf *out, pb_slice sub);
static void rewrite_field(pb_buf *out, pb_slice m, uint32_t f, rewrite_fn fn)
{
    size_t pos = 0, start = 0; uint32_t fld; int wt; uint64_t v; pb_slice s;
    while (start = pos, pb_next(m, &pos, &fld, &wt, &v, &s))
    {
        if (fld == f && wt == PB_LEN)
        {
            pb_buf sub = { 0 };
            fn(&sub, s);
            pb_put_bytes(out, f, sub.p, sub.n);
            pb_free(&sub);
        }
        else pb_raw(out, m.p + start, pos - start);
    }
}

static void tick_parameter_set(pb_buf *out, pb_slice set)
{
    char *key = pb_get_str(set, PSET_PARAM_KEY);
    if (parameter_ticked(key))
    {
        pb_copy_except(out, set, PSET_EXPORT_VAL);
        pb_put_varint(out, PSET_EXPORT_VAL, 1);
    }
    else pb_raw(out, set.p, set.n);
    free(key);
}

static void tick_parameter_map(pb_buf *out, pb_slice map) { rewrite_field(out, map, PMAP_PARAM_SET, tick_parameter_set); }

static void tick_export_settings(pb_buf *out, pb_slice settings) { rewrite_field(out, settings, SES_PARAMETER_MAP, tick_parameter_map); }

/* The user accepts every proposed file; each goes to the model stream the cache holds for it
 * (diffed against its newest version), or to a new one. */
EXPORT void *setupExportFiles(const uint8_t *data, int size, int *sizeret)
{
    pb_slice files = pb_sl(data, (size_t)size), f;
    size_t pos = 0;
    LOCK();
    ui.files.n = 0;
    ui.selections = 0;
    while (pb_iter_len(files, EXPORTFILES_EXPORT_FILE, &pos, &f))
    {
        pb_buf ef = { 0 };
        char *source = pb_get_str(f, EF_SOURCE_FILE);
        guid_t modelId, version = GUID_EMPTY;
        if (!pb_get_guid(f, EF_MODEL_ID, &modelId) || guid_is_empty(&modelId))
        {
            if (!find_stream(source, &modelId, &version)) new_guid(&modelId);
            pb_copy_except(&ef, f, EF_MODEL_ID);
            {
                pb_buf t = { 0 };
                pb_copy_except(&t, pb_sl(ef.p, ef.n), EF_MODEL_PREVIOUS_VERSION);
                pb_free(&ef);
                ef = t;
            }
            pb_put_guid(&ef, EF_MODEL_ID, &modelId);
            pb_put_guid(&ef, EF_MODEL_PREVIOUS_VERSION, &version);
        }
        else pb_raw(&ef, f.p, f.n);
        if (ui.exportParameters[0])
        {
            pb_buf t = { 0 };
            rewrite_field(&t, pb_sl(ef.p, ef.n), EF_EXPORT_SETTINGS, tick_export_settings);
            pb_free(&ef);
            ef = t;
        }
        pb_put_bytes(&ui.files, EXPORTFILES_EXPORT_FILE, ef.p, ef.n);
        pb_free(&ef);
        free(source);
    }
    pb_reserve(&ui.files, 1);
    *sizeret = (int)ui.files.n;
    UNLOCK();
    return ui.files.p;
}

/* First call: the user presses Export with the accepted files; then the user closes the dialog. */
EXPORT void *selectExportFiles(int *sizeret)
{
    void *r = NULL;
    LOCK();
    *sizeret = 0;
    if (ui.open && ui.selections++ == 0 && ui.files.p)
    {
        *sizeret = (int)ui.files.n;
        r = ui.files.p;
    }
    UNLOCK();
    return r;
}

/* The selected elements are exported, not the whole model, when the settings say so. */
EXPORT bool1 isExportSelected(void) { return (bool1)ui.exportSelected; }

/* The user never presses Stop. */
EXPORT bool1 isStopped(void) { return 0; }

EXPORT void updateProgress(const char *sourcefile, int count, int endCount)
{
    printf("Export progress %s: %d/%d\n", sourcefile ? sourcefile : "", count, endCount);
    fflush(stdout);
}

EXPORT void exportFailed(const char *sourcefile)
{
    printf("Export failed: %s\n", sourcefile ? sourcefile : "");
    fflush(stdout);
}

EXPORT void exportComplete(const char *sourcefile, guid_t newVersion, bool1 hasError)
{
    char t[39];
    guid_to_braced(&newVersion, t);
    printf("Export complete: %s version %s%s\n", sourcefile ? sourcefile : "", t, hasError ? " (some elements failed)" : "");
    fflush(stdout);
}

/* The flag asks the dialog to warn the user to save the project: printed here. */
EXPORT void setWarnUserToSaveProjectFlag(void)
{
    printf("Export: the user is asked to save the project\n");
    fflush(stdout);
}

/* Reaches no viewer: counts the items of the catalog of what was written and prints how many. */
EXPORT bool1 sendViewerPMItemCatalog(const uint8_t *data, int size)
{
    pb_slice msg = pb_sl(data, (size_t)size), cat, catalog, project;
    size_t pos = 0;
    int items = 0, isLast = 0;
    if (!pb_get_len(msg, MSG_PM_ITEM_CATALOG, &cat)) return 0;
    isLast = (int)pb_get_int(cat, PMIC_IS_LAST, 0);
    if (pb_get_len(cat, PMIC_CATALOG, &catalog))
        while (pb_iter_len(catalog, CATALOG_PROJECT_CATALOG, &pos, &project)) items += pb_count(project, PROJECTCATALOG_ITEM);
    printf("Item catalog: %d items%s\n", items, isLast ? " (last)" : "");
    fflush(stdout);
    return 1;
}
