/* Stand-in for the Windows kernel32.dll, which Linux lacks: only CreateHardLink, which
   PictureArranger imports, made with link(2). Nonzero on success, zero on failure. */
#include <unistd.h>

int CreateHardLink(const char *lpFileName, const char *lpExistingFileName, void *lpSecurityAttributes)
{
    return link(lpExistingFileName, lpFileName) == 0;
}
