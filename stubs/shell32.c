/* Stand-in for the Windows shell's ShellExecuteA (shell32.dll), which MainForm calls through
 * DllImport. Mono finds it as libshell32.so beside the exe. It hands lpFile to xdg-open
 * (Debian's xdg-utils) without waiting and returns a value above 32, as ShellExecute does on
 * success; the operation, parameters, directory and show command are not used. */
#include <sys/types.h>
#include <sys/wait.h>
#include <unistd.h>

int ShellExecuteA(int hwnd, const char *lpOperation, const char *lpFile,
                  const char *lpParameters, const char *lpDirectory, int nShowCmd)
{
    pid_t pid = fork();
    if (pid < 0)
        return 0;
    if (pid == 0)
    {
        /* The child starts xdg-open in a grandchild and leaves at once, so nothing is left
         * for the caller to wait for. */
        if (fork() == 0)
        {
            execlp("xdg-open", "xdg-open", lpFile, (char *)0);
            _exit(127);
        }
        _exit(0);
    }
    waitpid(pid, 0, 0);
    return 42;
}
