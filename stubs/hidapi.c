/*
 * Stand-in for hidapi (libhidapi-hidraw.so.0, which app.config maps hidapi.dll to): only the
 * functions Module1 imports, presenting one simulated Elderix interface.
 *
 * The device comes from the environment, read again on every hid_enumerate; when it changed, the
 * device is a new one and what was written to the old one is forgotten.
 *   ELDERIX_DEVICE_VID, ELDERIX_DEVICE_PID  USB IDs (default 0x1FC9, 0x0130); VID 0: no device.
 *   ELDERIX_DEVICE_BOARD, ELDERIX_DEVICE_VERSION  board ID and firmware version (ASWC2, 1.0.0).
 *   ELDERIX_DEVICE_CHECKSUM  1 (default): checks byte 63 of each packet and sets it in each answer;
 *                            0: neither (a HIDNoChecksum device); bad: answers with a wrong one.
 *
 * Packet protocol (the program's driver code in src/USBDevice.cs follows it). A packet is 64
 * bytes: byte 0 the command code, the payload after it, byte 63 the XOR of bytes 0..62 (checksum
 * kinds). The program writes it with hid_write after a report-ID byte 0 and reads the answer with
 * hid_read_timeout. The answer starts with the same command code, or with 0xFF when the device
 * refuses the packet (unknown command, bad checksum, a refused value).
 *   0x01 GET_INFO  answer: bytes 1..31 board ID, bytes 32..62 firmware version (ASCII, NUL-ended).
 * New commands go into this list and into the switch of answer(); what they keep goes into dev.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <wchar.h>

struct hid_device_info {
	char *path;
	unsigned short vendor_id, product_id;
	wchar_t *serial_number;
	unsigned short release_number;
	wchar_t *manufacturer_string, *product_string;
	unsigned short usage_page, usage;
	int interface_number;
	struct hid_device_info *next;
};

/* The device and what was written to it, for the life of the process. */
static struct {
	unsigned short vid, pid;
	char board[31], version[31], checksum[8];
} dev;
static char seen[256];
static unsigned char reply[64];
static int pending, handle;

static const char *env(const char *name, const char *fallback)
{
	const char *value = getenv(name);
	return value && *value ? value : fallback;
}

static void load(void)
{
	char now[256];
	snprintf(now, sizeof now, "%s|%s|%s|%s|%s", env("ELDERIX_DEVICE_VID", "0x1FC9"), env("ELDERIX_DEVICE_PID", "0x0130"),
		env("ELDERIX_DEVICE_BOARD", "ASWC2"), env("ELDERIX_DEVICE_VERSION", "1.0.0"), env("ELDERIX_DEVICE_CHECKSUM", "1"));
	if (strcmp(now, seen) == 0)
		return;
	strcpy(seen, now);
	memset(&dev, 0, sizeof dev);
	dev.vid = strtol(env("ELDERIX_DEVICE_VID", "0x1FC9"), NULL, 0);
	dev.pid = strtol(env("ELDERIX_DEVICE_PID", "0x0130"), NULL, 0);
	strncpy(dev.board, env("ELDERIX_DEVICE_BOARD", "ASWC2"), sizeof dev.board - 1);
	strncpy(dev.version, env("ELDERIX_DEVICE_VERSION", "1.0.0"), sizeof dev.version - 1);
	strncpy(dev.checksum, env("ELDERIX_DEVICE_CHECKSUM", "1"), sizeof dev.checksum - 1);
	pending = 0;
}

static unsigned char xor63(const unsigned char *p)
{
	unsigned char sum = 0;
	for (int i = 0; i < 63; i++)
		sum ^= p[i];
	return sum;
}

/* Puts the device's answer to one packet into reply. */
static void answer(const unsigned char *in)
{
	memset(reply, 0, sizeof reply);
	reply[0] = in[0];
	if (strcmp(dev.checksum, "0") != 0 && xor63(in) != in[63])
		reply[0] = 0xFF;
	else switch (in[0]) {
	case 0x01:
		strcpy((char *)reply + 1, dev.board);
		strcpy((char *)reply + 32, dev.version);
		break;
	default:
		reply[0] = 0xFF;
	}
	if (strcmp(dev.checksum, "0") != 0)
		reply[63] = xor63(reply) ^ (strcmp(dev.checksum, "bad") == 0);
	pending = 1;
}

int hid_init(void)
{
	return 0;
}

struct hid_device_info *hid_enumerate(unsigned short vid, unsigned short pid)
{
	struct hid_device_info *info;
	load();
	if (dev.vid == 0 || (vid && vid != dev.vid) || (pid && pid != dev.pid))
		return NULL;
	info = calloc(1, sizeof *info);
	info->path = "elderix-stand-in";
	info->vendor_id = dev.vid;
	info->product_id = dev.pid;
	return info;
}

void hid_free_enumeration(struct hid_device_info *devices)
{
	free(devices);
}

void *hid_open(unsigned short vid, unsigned short pid, const wchar_t *serial)
{
	return dev.vid && vid == dev.vid && pid == dev.pid ? &handle : NULL;
}

void hid_close(void *device)
{
	pending = 0;
}

/* data[0] is the report ID; the packet follows. */
int hid_write(void *device, const unsigned char *data, size_t length)
{
	if (length < 65)
		return -1;
	answer(data + 1);
	return (int)length;
}

int hid_read_timeout(void *device, unsigned char *data, size_t length, int milliseconds)
{
	if (!pending)
		return 0;
	pending = 0;
	length = length < 64 ? length : 64;
	memcpy(data, reply, length);
	return (int)length;
}

const wchar_t *hid_error(void *device)
{
	return L"Elderix stand-in device error";
}
