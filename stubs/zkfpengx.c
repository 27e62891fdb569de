/*
 * Stand-in for the ZKFPEngX ActiveX control and for the COM activation that
 * finds it, so that the interop library runs under Mono on Linux.
 * Mono activates a [ComImport] class through CoCreateInstance in "ole32.dll",
 * which it loads as libole32.so from LD_LIBRARY_PATH:
 *     gcc -shared -fPIC -o stubs/libole32.so stubs/zkfpengx.c
 * This is a plain stand-in, not a fingerprint engine: it stands in for the
 * control, its sensor, its licence dongle and a card reader, and serves a few
 * members of IZKFPEngX on an engine object of its own; every other slot
 * answers E_NOTIMPL. An image is any file, its feature a digest of its bytes;
 * templates are text (features joined by ','), held in VARIANTs as BSTRs,
 * since Mono's COM marshalling carries no SAFEARRAY.
 */
#include <iconv.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int HRESULT;
typedef short VARIANT_BOOL;
typedef unsigned short *BSTR; /* UTF-16 text after a 4-byte length in bytes */
typedef struct { unsigned short vt, reserved[3]; union { BSTR bstr; void *record[2]; }; } VARIANT;
typedef struct { unsigned int d1; unsigned short d2, d3; unsigned char d4[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define VT_EMPTY 0
#define VT_BSTR 8
#define CARD_BLOCKS 64
#define BLOCK_SIZE 16

static const GUID CLSID_ZKFPEngX = { 0xCA69969C, 0x2F27, 0x41D3, { 0x95, 0x4D, 0xA4, 0x8B, 0x94, 0x1C, 0x3B, 0xA7 } };
static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IDispatch = { 0x00020400, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IZKFPEngX = { 0x161A8D2D, 0x3DDE, 0x4744, { 0xBA, 0x38, 0x08, 0xF9, 0x00, 0xD1, 0x0D, 0x6D } };

typedef struct Entry { int fpid; char *template; struct Entry *next; } Entry;
typedef struct CacheDB { int handle; Entry *entries; struct CacheDB *next; } CacheDB;

typedef struct Engine {
	void **vtbl;
	int refs;
	/* the state that EndEngine drops */
	unsigned char *image; /* the last image's bytes */
	long image_size;
	char feature[9];      /* its feature: a digest of the bytes, 8 hex digits */
	int enrolling;        /* images the enrolment still takes */
	char enrolled[27];    /* the enrolment's features so far */
	char reg[27];         /* the registration template: 3 features joined by ',' */
	int capturing;
	char ver[9];          /* the verification template: one feature */
	CacheDB *dbs;
	int last_handle;
	unsigned char card[CARD_BLOCKS * BLOCK_SIZE];
} Engine;

static char *text(BSTR s)
{
	size_t in = s ? ((unsigned int *)s)[-1] : 0, room = in * 2;
	char *out = calloc(room + 1, 1), *p = out, *q = (char *)s;
	iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
	iconv(cd, &q, &in, &p, &room);
	iconv_close(cd);
	return out;
}

/* malloc'ed with its length prefix, as Mono frees it */
static BSTR bstr(const char *s)
{
	size_t in = strlen(s), room = in * 2;
	unsigned int *b = calloc(1, sizeof(unsigned int) + room + 2);
	char *p = (char *)(b + 1), *q = (char *)s;
	iconv_t cd = iconv_open("UTF-16LE", "UTF-8");
	iconv(cd, &q, &in, &p, &room);
	iconv_close(cd);
	b[0] = p - (char *)(b + 1);
	return (BSTR)(b + 1);
}

static char *variant_text(VARIANT *v)
{
	return text(v->vt == VT_BSTR ? v->bstr : NULL);
}

static void set_variant(VARIANT *v, const char *s)
{
	memset(v, 0, sizeof(VARIANT));
	if (*s) {
		v->vt = VT_BSTR;
		v->bstr = bstr(s);
	}
}

/* the file's bytes and a closing 0, or NULL when it can't be opened */
static char *read_file(BSTR name, long *size)
{
	char *path = text(name);
	FILE *f = fopen(path, "rb");
	free(path);
	if (!f)
		return NULL;
	fseek(f, 0, SEEK_END);
	*size = ftell(f);
	rewind(f);
	char *data = calloc(*size + 1, 1);
	*size = fread(data, 1, *size, f);
	fclose(f);
	return data;
}

static int write_file(BSTR name, const void *data, size_t size)
{
	char *path = text(name);
	FILE *f = fopen(path, "wb");
	free(path);
	if (!f)
		return 0;
	int written = fwrite(data, 1, size, f) == size;
	return fclose(f) == 0 && written;
}

static char *read_template(BSTR name)
{
	long size;
	return read_file(name, &size);
}

/* How many of the registration template's features equal the verification template's feature */
static int matches(const char *reg, const char *ver, int *features)
{
	size_t length = strlen(ver);
	int same = 0;
	*features = 0;
	for (const char *p = reg; *p; ++*features) {
		size_t k = strcspn(p, ",");
		same += k == length && strncmp(p, ver, k) == 0;
		p += k + (p[k] == ',');
	}
	return same;
}

static CacheDB **find_db(Engine *e, int handle)
{
	CacheDB **db = &e->dbs;
	while (*db && (*db)->handle != handle)
		db = &(*db)->next;
	return db;
}

static void drop_entry(Entry **x)
{
	Entry *gone = *x;
	*x = gone->next;
	free(gone->template);
	free(gone);
}

static void free_db(CacheDB **db)
{
	CacheDB *gone = *db;
	*db = gone->next;
	while (gone->entries)
		drop_entry(&gone->entries);
	free(gone);
}

/* Takes the template, which is NULL when its file couldn't be read */
static int add_template(Engine *e, int handle, int fpid, char *template)
{
	CacheDB *db = *find_db(e, handle);
	if (!db || !template) {
		free(template);
		return 0;
	}
	Entry **last = &db->entries;
	while (*last)
		last = &(*last)->next;
	*last = calloc(1, sizeof(Entry));
	(*last)->fpid = fpid;
	(*last)->template = template;
	return 1;
}

static int identify(Engine *e, int handle, const char *ver, int *score, int *processed)
{
	CacheDB *db = *find_db(e, handle);
	*score = *processed = 0;
	for (Entry *x = db ? db->entries : NULL; x; x = x->next) {
		int features, same = matches(x->template, ver, &features);
		++*processed;
		if (same) {
			*score = 100 * same / features;
			return x->fpid;
		}
	}
	return -1;
}

static void drop_state(Engine *e)
{
	free(e->image);
	while (e->dbs)
		free_db(&e->dbs);
	memset(&e->image, 0, sizeof(Engine) - offsetof(Engine, image));
}

static HRESULT QueryInterface(Engine *e, const GUID *iid, void **out)
{
	if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_IDispatch, sizeof(GUID))
			&& memcmp(iid, &IID_IZKFPEngX, sizeof(GUID))) {
		*out = NULL;
		return E_NOINTERFACE;
	}
	e->refs++;
	*out = e;
	return S_OK;
}

static unsigned int AddRef(Engine *e)
{
	return ++e->refs;
}

static unsigned int Release(Engine *e)
{
	int refs = --e->refs;
	if (refs == 0) {
		drop_state(e);
		free(e);
	}
	return refs;
}

static HRESULT NotImplemented(void)
{
	return E_NOTIMPL;
}

static HRESULT InitEngine(Engine *e, int *result)
{
	*result = 0;
	return S_OK;
}

static HRESULT EndEngine(Engine *e)
{
	drop_state(e);
	return S_OK;
}

static HRESULT AddImageFile(Engine *e, BSTR name, int dpi, VARIANT_BOOL *result)
{
	long size;
	unsigned char *image = (unsigned char *)read_file(name, &size);
	*result = image && size > 0 ? -1 : 0;
	if (!*result) {
		free(image);
		return S_OK;
	}
	free(e->image);
	e->image = image;
	e->image_size = size;
	unsigned int digest = 2166136261u; /* FNV-1a */
	for (long i = 0; i < size; i++)
		digest = (digest ^ image[i]) * 16777619u;
	sprintf(e->feature, "%08X", digest);
	if (e->enrolling) {
		strcat(strcat(e->enrolled, *e->enrolled ? "," : ""), e->feature);
		if (--e->enrolling == 0)
			strcpy(e->reg, e->enrolled);
	}
	if (e->capturing) {
		strcpy(e->ver, e->feature);
		e->capturing = 0;
	}
	return S_OK;
}

static HRESULT BeginEnroll(Engine *e)
{
	e->enrolling = 3;
	*e->enrolled = *e->reg = 0;
	return S_OK;
}

static HRESULT GetTemplateAsString(Engine *e, BSTR *result)
{
	*result = bstr(e->reg);
	return S_OK;
}

static HRESULT GetTemplate(Engine *e, VARIANT *result)
{
	set_variant(result, e->reg);
	return S_OK;
}

static HRESULT BeginCapture(Engine *e)
{
	e->capturing = 1;
	*e->ver = 0;
	return S_OK;
}

static HRESULT GetVerTemplate(Engine *e, VARIANT *result)
{
	set_variant(result, e->ver);
	return S_OK;
}

static void verify(char *reg, char *ver, VARIANT_BOOL *changed, VARIANT_BOOL *result)
{
	int features;
	*result = reg && ver && matches(reg, ver, &features) ? -1 : 0;
	*changed = 0;
	free(reg);
	free(ver);
}

static HRESULT VerFinger(Engine *e, VARIANT *reg, VARIANT ver, VARIANT_BOOL learn, VARIANT_BOOL *changed,
		VARIANT_BOOL *result)
{
	verify(variant_text(reg), variant_text(&ver), changed, result);
	return S_OK;
}

static HRESULT VerFingerFromFile(Engine *e, BSTR regFile, BSTR verFile, VARIANT_BOOL learn, VARIANT_BOOL *changed,
		VARIANT_BOOL *result)
{
	verify(read_template(regFile), read_template(verFile), changed, result);
	return S_OK;
}

static HRESULT CreateFPCacheDB(Engine *e, int *result)
{
	CacheDB *db = calloc(1, sizeof(CacheDB));
	db->handle = *result = ++e->last_handle;
	db->next = e->dbs;
	e->dbs = db;
	return S_OK;
}

static HRESULT FreeFPCacheDB(Engine *e, int handle)
{
	CacheDB **db = find_db(e, handle);
	if (*db)
		free_db(db);
	return S_OK;
}

static HRESULT AddRegTemplateToFPCacheDB(Engine *e, int handle, int fpid, VARIANT template, int *result)
{
	*result = add_template(e, handle, fpid, variant_text(&template));
	return S_OK;
}

static HRESULT AddRegTemplateStrToFPCacheDB(Engine *e, int handle, int fpid, BSTR template, int *result)
{
	*result = add_template(e, handle, fpid, text(template));
	return S_OK;
}

static HRESULT AddRegTemplateFileToFPCacheDB(Engine *e, int handle, int fpid, BSTR name, int *result)
{
	*result = add_template(e, handle, fpid, read_template(name));
	return S_OK;
}

static HRESULT RemoveRegTemplateFromFPCacheDB(Engine *e, int handle, int fpid, int *result)
{
	CacheDB *db = *find_db(e, handle);
	Entry **x = db ? &db->entries : NULL;
	while (x && *x && (*x)->fpid != fpid)
		x = &(*x)->next;
	*result = x && *x;
	if (*result)
		drop_entry(x);
	return S_OK;
}

static HRESULT GetTemplateCount(Engine *e, int handle, int *oneToOne, int *total)
{
	CacheDB *db = *find_db(e, handle);
	*oneToOne = *total = 0;
	for (Entry *x = db ? db->entries : NULL; x; x = x->next)
		++*total;
	return S_OK;
}

static HRESULT IdentificationInFPCacheDB(Engine *e, int handle, VARIANT ver, int *score, int *processed, int *result)
{
	char *probe = variant_text(&ver);
	*result = identify(e, handle, probe, score, processed);
	free(probe);
	return S_OK;
}

static HRESULT IdentificationFromStrInFPCacheDB(Engine *e, int handle, BSTR ver, int *score, int *processed,
		int *result)
{
	char *probe = text(ver);
	*result = identify(e, handle, probe, score, processed);
	free(probe);
	return S_OK;
}

static HRESULT EncodeTemplate1(Engine *e, VARIANT template, BSTR *result)
{
	char *s = variant_text(&template);
	*result = bstr(s);
	free(s);
	return S_OK;
}

static HRESULT DecodeTemplate1(Engine *e, BSTR s, VARIANT *result)
{
	char *template = text(s);
	set_variant(result, template);
	free(template);
	return S_OK;
}

static HRESULT SaveTemplateStr(Engine *e, BSTR name, BSTR template)
{
	char *s = text(template);
	write_file(name, s, strlen(s));
	free(s);
	return S_OK;
}

static HRESULT SaveTemplate(Engine *e, BSTR name, VARIANT template, VARIANT_BOOL *result)
{
	char *s = variant_text(&template);
	*result = write_file(name, s, strlen(s)) ? -1 : 0;
	free(s);
	return S_OK;
}

static HRESULT SaveBitmap(Engine *e, BSTR name)
{
	write_file(name, e->image, e->image_size);
	return S_OK;
}

/* The stand-in has no licence dongle */
static HRESULT DongleIsExist(Engine *e, VARIANT_BOOL *result)
{
	*result = 0;
	return S_OK;
}

/* Copies blkNum blocks at blkIndex between the buffer and the card that the engine holds */
static HRESULT card_io(Engine *e, unsigned char index, unsigned char count, unsigned char *buffer, int write,
		VARIANT_BOOL *result)
{
	*result = index + count <= CARD_BLOCKS ? -1 : 0;
	if (*result) {
		unsigned char *blocks = e->card + index * BLOCK_SIZE;
		memcpy(write ? blocks : buffer, write ? buffer : blocks, count * BLOCK_SIZE);
	}
	return S_OK;
}

static HRESULT MF_PCDRead(Engine *e, int comm, int address, unsigned char mode, unsigned char index,
		unsigned char count, unsigned char *key, unsigned char *buffer, VARIANT_BOOL *result)
{
	return card_io(e, index, count, buffer, 0, result);
}

static HRESULT MF_PCDWrite(Engine *e, int comm, int address, unsigned char mode, unsigned char index,
		unsigned char count, unsigned char *key, unsigned char *buffer, VARIANT_BOOL *result)
{
	return card_io(e, index, count, buffer, 1, result);
}

/* IUnknown, IDispatch (slots 3-6), then IZKFPEngX in its declared order */
static void *vtbl[87] = {
	[0 ... 86] = NotImplemented,
	[0] = QueryInterface, [1] = AddRef, [2] = Release,
	[7] = VerFinger, [11] = BeginEnroll, [12] = SaveTemplate, [13] = SaveBitmap, [15] = InitEngine,
	[17] = CreateFPCacheDB, [18] = FreeFPCacheDB, [19] = AddRegTemplateToFPCacheDB,
	[20] = RemoveRegTemplateFromFPCacheDB, [21] = AddRegTemplateFileToFPCacheDB, [22] = DongleIsExist,
	[27] = VerFingerFromFile, [28] = GetTemplate, [35] = BeginCapture, [37] = EndEngine,
	[38] = DecodeTemplate1, [39] = EncodeTemplate1, [40] = AddRegTemplateStrToFPCacheDB,
	[42] = GetTemplateAsString, [45] = SaveTemplateStr, [46] = GetTemplateCount,
	[47] = IdentificationInFPCacheDB, [49] = IdentificationFromStrInFPCacheDB, [54] = GetVerTemplate,
	[56] = AddImageFile, [83] = MF_PCDRead, [84] = MF_PCDWrite,
};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, unsigned int context, const GUID *iid, void **out)
{
	if (memcmp(clsid, &CLSID_ZKFPEngX, sizeof(GUID))) {
		*out = NULL;
		return REGDB_E_CLASSNOTREG;
	}
	Engine *e = calloc(1, sizeof(Engine));
	e->vtbl = vtbl;
	e->refs = 1;
	HRESULT hr = QueryInterface(e, iid, out);
	Release(e);
	return hr;
}
