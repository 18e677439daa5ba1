// Stands in for the Win32 calls that Program.installFont makes after copying webfont.ttf into
// %windir%\fonts\. This host has no font table, broadcast or win.ini to update: fontconfig finds
// the fonts itself, so each call only answers as Windows does on success.
#define EXPORT extern "C" __attribute__((visibility("default")))

// gdi32: number of fonts added from the file.
EXPORT int AddFontResource(const char* lpFileName) { return lpFileName != nullptr && *lpFileName ? 1 : 0; }

// user32: result of the message; WM_FONTCHANGE to HWND_BROADCAST returns 0.
EXPORT int SendMessage(int hWnd, unsigned int Msg, int wParam, int lParam) { return 0; }

// kernel32: nonzero when the win.ini entry is written.
EXPORT int WriteProfileString(const char* lpszSection, const char* lpszKeyName, const char* lpszString) { return 1; }
