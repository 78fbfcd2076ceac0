/*
 * Stand-in for FTDI's D2XX library (libftd2xx.so, which app.config maps ftd2xx.dll to; FTDI's own
 * library is not packaged): the functions the program calls, with no FTDI device attached.
 * FT_Open finds nothing (FT_DEVICE_NOT_FOUND), so FT_Close only ever gets no handle (FT_INVALID_HANDLE).
 */
enum { FT_OK, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND };

unsigned FT_Rescan(void) { return FT_OK; }
unsigned FT_Open(int device, void **handle) { *handle = 0; return FT_DEVICE_NOT_FOUND; }
unsigned FT_Close(void *h) { return FT_INVALID_HANDLE; }
