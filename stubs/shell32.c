/*
 * Stand-in for shell32's ShellExecuteEx, which WindowsAPI.ShowFileProperties calls with the verb "properties" to open
 * the shell's properties sheet of a file (frmLog's Properties menu). Under Mono on Linux this library, built as
 * libshell32.so beside the program, is what [DllImport("shell32.dll")] finds. There is no shell here: for that verb it
 * prints the file's name, size and times on the standard output. Other verbs are not handled.
 */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>

/* The layout of WindowsAPI.SHELLEXECUTEINFO. */
typedef struct {
    int cbSize;
    unsigned int fMask;
    void *hwnd;
    const char *lpVerb;
    const char *lpFile;
    const char *lpParameters;
    const char *lpDirectory;
    int nShow;
    void *hInstApp;
    void *lpIDList;
    const char *lpClass;
    void *hkeyClass;
    unsigned int dwHotKey;
    void *hIcon;
    void *hProcess;
} SHELLEXECUTEINFO;

static void print_time(const char *name, time_t t)
{
    char text[64];
    strftime(text, sizeof(text), "%Y-%m-%d %H:%M:%S", localtime(&t));
    printf("  %s: %s\n", name, text);
}

int ShellExecuteEx(SHELLEXECUTEINFO *info)
{
    struct stat st;
    if (info == NULL || info->lpVerb == NULL || info->lpFile == NULL || strcasecmp(info->lpVerb, "properties") != 0)
        return 0;
    if (stat(info->lpFile, &st) != 0) {
        printf("Properties: cannot read '%s'\n", info->lpFile);
        fflush(stdout);
        return 0;
    }
    printf("Properties of '%s'\n  Size: %lld bytes\n", info->lpFile, (long long)st.st_size);
    print_time("Modified", st.st_mtime);
    print_time("Accessed", st.st_atime);
    print_time("Changed", st.st_ctime);
    fflush(stdout);
    return 1;
}
