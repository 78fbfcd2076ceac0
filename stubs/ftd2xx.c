/*
 * Stand-in for FTDI's D2XX library (libftd2xx.so, which app.config maps ftd2xx.dll to; FTDI's own
 * library is not packaged): the functions Module1 imports, with no FTDI device attached.
 * FT_Open finds nothing (FT_DEVICE_NOT_FOUND); with no handle, the rest report FT_INVALID_HANDLE.
 */
enum { FT_OK, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND };

unsigned FT_Rescan(void) { return FT_OK; }
unsigned FT_Open(int device, void **handle) { *handle = 0; return FT_DEVICE_NOT_FOUND; }
unsigned FT_Close(void *h) { return FT_INVALID_HANDLE; }
unsigned FT_Read(void *h, void *buffer, unsigned count, unsigned *read) { return FT_INVALID_HANDLE; }
unsigned FT_Write(void *h, void *buffer, unsigned count, unsigned *written) { return FT_INVALID_HANDLE; }
unsigned FT_SetTimeouts(void *h, unsigned readTimeout, unsigned writeTimeout) { return FT_INVALID_HANDLE; }
unsigned FT_SetBaudRate(void *h, unsigned baudRate) { return FT_INVALID_HANDLE; }
unsigned FT_GetComPortNumber(void *h, int *port) { return FT_INVALID_HANDLE; }
unsigned FT_SetLatencyTimer(void *h, unsigned char timer) { return FT_INVALID_HANDLE; }
unsigned FT_SetFlowControl(void *h, unsigned short flow, unsigned char xon, unsigned char xoff) { return FT_INVALID_HANDLE; }
unsigned FT_SetDataCharacteristics(void *h, unsigned char bits, unsigned char stop, unsigned char parity) { return FT_INVALID_HANDLE; }
