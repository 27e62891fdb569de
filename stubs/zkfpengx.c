/*
 * Stand-in for the ZKFPEngX ActiveX control and for the COM activation that
 * finds it, so that the interop library runs under Mono on Linux.
 * Mono activates a [ComImport] class through CoCreateInstance in "ole32.dll",
 * which it loads as libole32.so from LD_LIBRARY_PATH:
 *     gcc -shared -fPIC -o stubs/libole32.so stubs/zkfpengx.c
 * This is a plain stand-in, not a fingerprint engine: it serves a few members
 * of IZKFPEngX on an engine object of its own, and every other slot answers
 * E_NOTIMPL.
 */
#include <stdlib.h>
#include <string.h>

typedef int HRESULT;
typedef struct { unsigned int d1; unsigned short d2, d3; unsigned char d4[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

static const GUID CLSID_ZKFPEngX = { 0xCA69969C, 0x2F27, 0x41D3, { 0x95, 0x4D, 0xA4, 0x8B, 0x94, 0x1C, 0x3B, 0xA7 } };
static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IDispatch = { 0x00020400, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IZKFPEngX = { 0x161A8D2D, 0x3DDE, 0x4744, { 0xBA, 0x38, 0x08, 0xF9, 0x00, 0xD1, 0x0D, 0x6D } };

typedef struct Engine {
	void **vtbl;
	int refs;
} Engine;

static void drop_state(Engine *e)
{
	(void)e;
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
	(void)e;
	*result = 0;
	return S_OK;
}

static HRESULT EndEngine(Engine *e)
{
	drop_state(e);
	return S_OK;
}

/* IUnknown, IDispatch (slots 3-6), then IZKFPEngX in its declared order */
static void *vtbl[87] = {
	[0 ... 86] = NotImplemented,
	[0] = QueryInterface, [1] = AddRef, [2] = Release,
	[15] = InitEngine,
	[37] = EndEngine,
};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, unsigned int context, const GUID *iid, void **out)
{
	(void)outer;
	(void)context;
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
