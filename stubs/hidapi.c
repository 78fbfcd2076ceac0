/*
 * Stand-in for hidapi (libhidapi-hidraw.so.0, which app.config maps hidapi.dll to): only the
 * functions the program calls, presenting one simulated Elderix interface.
 *
 * The device comes from the environment, read again on every hid_enumerate; when it changed, the
 * device is a new one and what was written to the old one is forgotten.
 *   ELDERIX_DEVICE_VID, ELDERIX_DEVICE_PID  USB IDs (default 0x1FC9, 0x0130); VID 0: no device.
 *   ELDERIX_DEVICE_BOARD, ELDERIX_DEVICE_VERSION  board ID and firmware version (ASWC2, 1.0.0).
 *   ELDERIX_DEVICE_CHECKSUM  1 (default): checks byte 63 of each packet and sets it in each answer;
 *                            0: neither (a HIDNoChecksum device); bad: answers with a wrong one.
 *   ELDERIX_DEVICE_WRITE_MS  how long each WRITE_BLOCK takes, in ms (default 0), to watch progress.
 *   ELDERIX_DEVICE_KEEP  1 (default): ASWC_WRITE keeps the settings; 0: accepts them, keeps nothing.
 *
 * It answers the packet protocol listed at the top of src/USBDevice.cs, in answer(); what it keeps
 * is in dev. A new device holds ASWC radio type 2, remap targets 0..15, stalk 1, the rest 0; no
 * config (length 0); generic method and mode ID 0, 0.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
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
	int boot;                /* in the bootloader */
	unsigned written;        /* bytes written to the erased section */
	unsigned char xor;       /* their XOR */
	unsigned char swc[63];   /* ASWC settings in bytes 6..62 */
	unsigned char config[62];/* CONFIG_READ's answer bytes 1..62: length, config */
	int unlocked;            /* the last packet was CONFIG_UNLOCK */
	unsigned char generic[2];/* GENERIC_WRITE's method and mode ID */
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
	dev.swc[6] = 2;
	dev.swc[41] = 1;
	for (int i = 0; i < 16; i++)
		dev.swc[7 + i] = i;
	pending = 0;
}

static unsigned char xor63(const unsigned char *p)
{
	unsigned char sum = 0;
	for (int i = 0; i < 63; i++)
		sum ^= p[i];
	return sum;
}

static unsigned le32(const unsigned char *p)
{
	return p[0] | p[1] << 8 | p[2] << 16 | (unsigned)p[3] << 24;
}

/* The highest value of ASWC settings byte i. */
static int aswc_max(int i)
{
	return i == 6 ? 17 : i < 23 ? 15 : i < 39 ? 16 : i < 41 ? 1 : i < 43 ? 2 : i == 43 ? 3 : 255;
}

/* Puts the device's answer to one packet into reply. */
static void answer(const unsigned char *in)
{
	int unlocked = dev.unlocked;
	dev.unlocked = 0;
	memset(reply, 0, sizeof reply);
	reply[0] = in[0];
	if (strcmp(dev.checksum, "0") != 0 && xor63(in) != in[63])
		reply[0] = 0xFF;
	else switch (in[0]) {
	case 0x01:
		strcpy((char *)reply + 1, dev.board);
		strcpy((char *)reply + 32, dev.version);
		break;
	case 0x10:
		dev.boot = 1;
		break;
	case 0x11:
		dev.written = dev.xor = 0;
		reply[0] = dev.boot ? 0x11 : 0xFF;
		break;
	case 0x12:
		usleep(atoi(env("ELDERIX_DEVICE_WRITE_MS", "0")) * 1000);
		if (!dev.boot || le32(in + 1) != dev.written || in[5] < 1 || in[5] > 56)
			reply[0] = 0xFF;
		else for (int i = 0; i < in[5]; i++, dev.written++)
			dev.xor ^= in[6 + i];
		break;
	case 0x13:
		if (!dev.boot || le32(in + 1) != dev.written || in[5] != dev.xor)
			reply[0] = 0xFF;
		else if (in[6])
			strncpy(dev.version, (const char *)in + 6, sizeof dev.version - 1);
		break;
	case 0x14:
		dev.boot = 0;
		break;
	case 0x20:
		memcpy(reply + 1, "AXSWC", 5);
		memcpy(reply + 6, dev.swc + 6, 57);
		break;
	case 0x21:
		for (int i = 6; i < 63; i++)
			if (in[i] > aswc_max(i))
				reply[0] = 0xFF;
		if (reply[0] == 0x21 && strcmp(env("ELDERIX_DEVICE_KEEP", "1"), "0") != 0)
			memcpy(dev.swc + 6, in + 6, 57);
		break;
	case 0x22:
		break;
	case 0x30:
		memcpy(reply + 1, dev.config, 62);
		break;
	case 0x31:
		dev.unlocked = 1;
		break;
	case 0x32:
		if (!unlocked || in[1] < 1 || in[1] > 61)
			reply[0] = 0xFF;
		else
			memcpy(dev.config, in + 1, 1 + in[1]);
		break;
	case 0x40:
		memcpy(dev.generic, in + 1, 2);
		break;
	case 0x41:
		memcpy(reply + 1, dev.generic, 2);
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
