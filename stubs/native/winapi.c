/* Stand-in for the Windows system libraries (gdi32, dwmapi, ...) that the program calls through
 * P/Invoke. Only the called functions are here, each with the plain effect of a host without
 * that Windows feature. Built by stubs/seed into stubs/native/libwinapi.so; dllmap.config maps the
 * Windows library names to it. */

/* gdi32: 96 dots per inch, the unscaled screen. */
int GetDeviceCaps(void *hdc, int index) { return 96; }

/* dwmapi: no desktop composition, so no window shadow is drawn. */
int DwmIsCompositionEnabled(int *enabled) { *enabled = 0; return 0; }
int DwmSetWindowAttribute(void *hwnd, int attr, int *value, int size) { return 0; }
int DwmExtendFrameIntoClientArea(void *hwnd, void *margins) { return 0; }

/* Save tab (Saves, IconsLocation, SymbolicLink): there is no Windows shell here, so there is no
 * desktop list view (no window is found, every message answers 0, no icon is listed) and no
 * wallpaper or colour to repaint; the recycle bin is empty. CreateSymbolicLink makes the link with
 * symlink(2), the Windows path written with '/'. CreateFile opens the path itself (O_PATH, a link
 * is followed) and GetFinalPathNameByHandle gives back the path that handle ended at. */
#define _GNU_SOURCE
#include <fcntl.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
void *GetShellWindow(void) { return 0; }
void *FindWindowEx(void *parent, void *after, const char *cls, const char *name) { return 0; }
int PostMessage(void *hwnd, unsigned msg, long w, long l) { return 0; }
long SendMessage(void *hwnd, int msg, long w, void *l) { return 0; }
int GetWindowThreadProcessId(void *hwnd, int *pid) { *pid = 0; return 0; }
int SystemParametersInfo(int action, int param, const char *value, int ini) { return 1; }
int SetSysColors(int count, int *elements, int *values) { return 1; }
void *OpenProcess(unsigned access, int inherit, int pid) { return 0; }
void *VirtualAllocEx(void *process, void *address, int size, unsigned type, unsigned protect) { return 0; }
int VirtualFreeEx(void *process, void *address, int size, unsigned type) { return 1; }
int WriteProcessMemory(void *process, void *address, void *buffer, int size, void *written) { return 0; }
int ReadProcessMemory(void *process, void *address, void *buffer, int size, void *read) { return 0; }
int CloseHandle(void *handle) { return 1; }
struct rbinfo { int cbSize; long long i64Size; long long i64NumItems; };
int SHQueryRecycleBin(const char *root, struct rbinfo *info) { info->i64Size = 0; info->i64NumItems = 0; return 0; }
int SHChangeNotify(int id, int flags, void *item1, void *item2) { return 0; }
static void utf8(const unsigned short *from, char *to, int size)
{
  int n = 0;
  for (; *from && n < size - 4; from++) {
    unsigned c = *from == '\\' ? '/' : *from;
    if (c < 0x80) to[n++] = c;
    else if (c < 0x800) { to[n++] = 0xC0 | c >> 6; to[n++] = 0x80 | (c & 0x3F); }
    else { to[n++] = 0xE0 | c >> 12; to[n++] = 0x80 | (c >> 6 & 0x3F); to[n++] = 0x80 | (c & 0x3F); }
  }
  to[n] = 0;
}
int CreateSymbolicLink(const unsigned short *link, const unsigned short *target, int flags)
{
  char l[4096], t[4096];
  utf8(link, l, sizeof l);
  utf8(target, t, sizeof t);
  return symlink(t, l) == 0;
}
void *CreateFile(const unsigned short *name, unsigned access, unsigned share, void *security, unsigned creation, unsigned flags, void *template)
{
  char n[4096];
  utf8(name, n, sizeof n);
  return (void *)(long)open(n, O_PATH);
}
int GetFinalPathNameByHandle(void *handle, unsigned short *path, int length, int flags)
{
  char fd[32], p[4096];
  snprintf(fd, sizeof fd, "/proc/self/fd/%d", (int)(long)handle);
  long size = readlink(fd, p, sizeof p - 1), n = 0;
  if (size < 0) return 0;
  for (long i = 0; i < size && n < length - 1; n++) {
    unsigned char c = p[i];
    int more = c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
    unsigned u = more == 2 ? c & 0x0F : more ? c & 0x1F : c;
    for (i++; more-- > 0 && i < size; i++) u = u << 6 | (p[i] & 0x3F);
    path[n] = u;
  }
  path[n] = 0;
  return n;
}
