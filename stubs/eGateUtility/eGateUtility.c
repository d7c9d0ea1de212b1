/*
 * Stand-in for the device scan of the vendor library eGateUtility.dll, which ScanDLL.Dialog
 * calls to find e.gate devices on the network. Mono loads it as libeGateUtility.so from the
 * program's folder. The network it scans is a text file named by the environment variable
 * EGATE_SCAN_FILE, one device's info a line (blank lines are skipped); the lines are handed on
 * as they are. A line holds tab-separated fields, each after a 4-character label, the MAC
 * address (17 characters) last: 0 MK code, 1 name/location, 2 firmware, 3 serial number,
 * 4 static IP address, 5 IP address, 6 DHCP mode, 7 MAC address, e.g.
 *
 *   MK: 173<TAB>LOC:Test bench<TAB>FW: V2.10<TAB>SN: 4711<TAB>SIP:10.1.1.11<TAB>IP: 192.168.1.11<TAB>DHC:off<TAB>MAC:00:11:22:33:44:66
 *
 * The adapter info handed back is the scan file's path. The callers' buffers hold 1024 characters.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define INFO_SIZE 1024

static FILE *scan = NULL;
static char adapter[INFO_SIZE];

static int next_device(char *deviceInfo, char *error)
{
    char *line = NULL;
    size_t cap = 0;
    ssize_t len;
    while ((len = getline(&line, &cap, scan)) >= 0)
    {
        while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r'))
            line[--len] = 0;
        if (len > 0)
        {
            snprintf(deviceInfo, INFO_SIZE, "%s", line);
            free(line);
            return 0;
        }
    }
    free(line);
    fclose(scan);
    scan = NULL;
    snprintf(error, INFO_SIZE, "no further device found");
    return 1;
}

int _CDDLG_IdentifyDevices_First(int useEXT, double scanTime, char *adapterInfo, char *deviceInfo, char *error)
{
    const char *path = getenv("EGATE_SCAN_FILE");
    (void)useEXT;
    (void)scanTime;
    if (scan != NULL)
        fclose(scan);
    scan = path != NULL ? fopen(path, "r") : NULL;
    if (scan == NULL)
    {
        snprintf(error, INFO_SIZE, "no network to scan: EGATE_SCAN_FILE names no readable file");
        return 1;
    }
    snprintf(adapter, INFO_SIZE, "%s", path);
    snprintf(adapterInfo, INFO_SIZE, "%s", adapter);
    return next_device(deviceInfo, error);
}

int _CDDLG_IdentifyDevices_Next(char *adapterInfo, char *deviceInfo, char *error)
{
    if (scan == NULL)
    {
        snprintf(error, INFO_SIZE, "no scan started");
        return 1;
    }
    snprintf(adapterInfo, INFO_SIZE, "%s", adapter);
    return next_device(deviceInfo, error);
}
