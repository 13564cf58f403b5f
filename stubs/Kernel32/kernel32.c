/* Stands in for the Windows kernel32 calls that 011 (CerDll, CerReporter) and 002's library
   loader make, under Mono: a machine where neither the crash reporter nor the analytics SDK is
   installed, so no module is loaded and the code's own not-loaded paths run. */
#include <stddef.h>
#include <unistd.h>
#include <sys/syscall.h>

void *GetModuleHandleW(const void *name) { return NULL; }
void *LoadLibrary(const void *path) { return NULL; }
void *GetProcAddress(void *module, const char *name) { return NULL; }
int FreeLibrary(void *module) { return 0; }
unsigned int GetCurrentThreadId(void) { return (unsigned int)syscall(SYS_gettid); }
