/*
 * Shared by the native stand-ins (part of the host's stand-in, not of a Windows API): reading one
 * line of a Linux sysfs attribute. Defined in sysfs.c.
 */
#ifndef SOLDADOR_SYSFS_H
#define SOLDADOR_SYSFS_H

#include <stddef.h>

/* Reads the first line of pcDir/pcEntry/pcFile, without its line end, into pcOut ("" when empty);
 * 0 when the file can't be opened. */
int read_sysfs_line(const char *pcDir, const char *pcEntry, const char *pcFile, char *pcOut, size_t nOut);

#endif
