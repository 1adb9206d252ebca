/*
 * Stand-in for WINMM.DLL's MIDI and MCI calls and KERNEL32.dll's Sleep, so that kikoerukun runs
 * under Mono on a machine without a MIDI device. It is not the real library and sounds nothing:
 * every call appends one line to the file named by the environment variable WINMM_LOG (stderr
 * when unset), and MCI's open checks only that the file is there. With WINMM_NO_DEVICE set there is
 * no MIDI port, and midiOutOpen fails as it does then.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define MIDIERR_NODEVICE 68
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_FILE_NOT_FOUND 275
#define ALIASES 8

typedef struct {
  char *lpData;
  unsigned int dwBufferLength;
} midihdr;

static char aliases[ALIASES][64];

static void log_line(const char *format, ...)
{
  const char *path = getenv("WINMM_LOG");
  FILE *out = path ? fopen(path, "a") : stderr;
  va_list args;
  if (!out)
    return;
  va_start(args, format);
  vfprintf(out, format, args);
  va_end(args);
  fputc('\n', out);
  if (path)
    fclose(out);
  else
    fflush(out);
}

unsigned int midiOutOpen(void **handle, unsigned int device, unsigned int callback, unsigned int instance, unsigned int flags)
{
  unsigned int error = getenv("WINMM_NO_DEVICE") ? MIDIERR_NODEVICE : 0;
  *handle = error ? NULL : (void *)1;
  log_line("midiOutOpen %u = %u", device, error);
  return error;
}

unsigned int midiOutClose(void *handle)
{
  log_line("midiOutClose");
  return 0;
}

unsigned int midiOutShortMsg(void *handle, unsigned int message)
{
  log_line("midiOutShortMsg %06X", message);
  return 0;
}

unsigned int midiOutPrepareHeader(void *handle, midihdr *header, unsigned int size)
{
  log_line("midiOutPrepareHeader %u", header->dwBufferLength);
  return 0;
}

unsigned int midiOutLongMsg(void *handle, midihdr *header, unsigned int size)
{
  char text[3 * 256 + 1] = "";
  unsigned int i;
  for (i = 0; i < header->dwBufferLength && i < 256; i++)
    sprintf(text + 3 * i, " %02X", (unsigned char)header->lpData[i]);
  log_line("midiOutLongMsg%s", text);
  return 0;
}

unsigned int midiOutUnprepareHeader(void *handle, midihdr *header, unsigned int size)
{
  log_line("midiOutUnprepareHeader");
  return 0;
}

static int find_alias(const char *name)
{
  int i;
  for (i = 0; i < ALIASES; i++)
    if (strcmp(aliases[i], name) == 0)
      return i;
  return -1;
}

/* An empty name finds a free slot. Knows `open "<file>" type sequencer alias <a>`, `play <a> [wait]` and `close <a>`. */
unsigned int mciSendStringA(const char *command, char *result, unsigned int length, void *window)
{
  char verb[16] = "", file[1024] = "", name[64] = "";
  unsigned int error = MCIERR_UNRECOGNIZED_COMMAND;
  int slot;
  sscanf(command, "%15s", verb);
  if (strcmp(verb, "open") == 0 && sscanf(command, "open \"%1023[^\"]\" type sequencer alias %63s", file, name) == 2) {
    error = MCIERR_FILE_NOT_FOUND;
    if (access(file, R_OK) == 0 && (slot = find_alias("")) >= 0) {
      strcpy(aliases[slot], name);
      error = 0;
    }
  } else if ((strcmp(verb, "play") == 0 || strcmp(verb, "close") == 0) && sscanf(command, "%*s %63s", name) == 1) {
    error = MCIERR_INVALID_DEVICE_NAME;
    if ((slot = find_alias(name)) >= 0) {
      if (verb[0] == 'c')
        aliases[slot][0] = 0;
      error = 0;
    }
  }
  log_line("mciSendStringA %s = %u", command, error);
  return error;
}

void Sleep(unsigned int milliseconds)
{
  struct timespec wait = { milliseconds / 1000, (long)(milliseconds % 1000) * 1000000L };
  log_line("Sleep %u", milliseconds);
  nanosleep(&wait, NULL);
}
