/* Stand-in for the Windows API that Borland.Vcl.Units.Windows imports from kernel32.dll and
   user32.dll (GetACP, GetCPInfo, GetLocaleInfo, GetVersionEx, GetSystemMetrics): Linux has
   neither DLL. Borland.Delphi.dll.config maps both names to this library. Mono passes the
   CharSet.Auto strings here as one-byte text. */
#include <stdio.h>
#include <string.h>
#include <sys/utsname.h>

#define CP_UTF8 65001u
#define LOCALE_IDEFAULTANSICODEPAGE 0x1004u

typedef struct {
	unsigned int MaxCharSize;
	unsigned char DefaultChar[2];
	unsigned char LeadByte[12];
} CPINFO;

typedef struct {
	unsigned int dwOSVersionInfoSize;
	unsigned int dwMajorVersion;
	unsigned int dwMinorVersion;
	unsigned int dwBuildNumber;
	unsigned int dwPlatformId;
	char szCSDVersion[128];
} OSVERSIONINFO;

unsigned int GetACP(void)
{
	return CP_UTF8;
}

int GetCPInfo(unsigned int CodePage, CPINFO *lpCPInfo)
{
	memset(lpCPInfo, 0, sizeof(*lpCPInfo));
	lpCPInfo->MaxCharSize = CodePage == CP_UTF8 ? 4 : 1;
	lpCPInfo->DefaultChar[0] = '?';
	return 1;
}

/* Answers only the locale's ANSI code page; the number of characters written, with the NUL. */
int GetLocaleInfo(unsigned int Locale, unsigned int LCType, char *lpLCData, int cchData)
{
	int n;
	(void)Locale;
	if (LCType != LOCALE_IDEFAULTANSICODEPAGE || cchData <= 0)
		return 0;
	n = snprintf(lpLCData, (size_t)cchData, "%u", GetACP());
	return n < cchData ? n + 1 : 0;
}

/* The running kernel's version: major, minor, and its patch level as the build number. */
int GetVersionEx(OSVERSIONINFO *lpVersionInformation)
{
	struct utsname u;
	unsigned int major = 0, minor = 0, patch = 0;
	if (uname(&u) == 0)
		sscanf(u.release, "%u.%u.%u", &major, &minor, &patch);
	lpVersionInformation->dwMajorVersion = major;
	lpVersionInformation->dwMinorVersion = minor;
	lpVersionInformation->dwBuildNumber = patch;
	lpVersionInformation->dwPlatformId = 2;
	lpVersionInformation->szCSDVersion[0] = '\0';
	return 1;
}

int GetSystemMetrics(int nIndex)
{
	(void)nIndex;
	return 0;
}
