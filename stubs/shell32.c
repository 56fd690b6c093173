/*
 * Replacement for the Windows shell (shell32.dll), holding only ShellExecute: it starts lpFile in
 * lpDirectory with lpParameters split as a Windows command line is, and does not wait for it.
 * Mono loads it through the dllmap in SendMail.dll.config.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>

enum { SE_ERR_FNF = 2, SE_ERR_ACCESSDENIED = 5, SE_ERR_OOM = 8, STARTED = 42 };

/* Copies text without its double quotes. */
static char *unquote(const char *text)
{
    char *copy = malloc(strlen(text) + 1), *out = copy;
    for (; *text; text++)
        if (*text != '"')
            *out++ = *text;
    *out = '\0';
    return copy;
}

/* Splits a command line: spaces part the arguments, double quotes keep one together. */
static char **split_arguments(const char *program, const char *line)
{
    size_t length = line ? strlen(line) : 0;
    char **argv = calloc(length / 2 + 3, sizeof(char *));
    char *word = malloc(length + 1);
    int argc = 0;
    argv[argc++] = strdup(program);
    for (size_t i = 0; i < length;)
    {
        while (i < length && line[i] == ' ')
            i++;
        if (i == length)
            break;
        size_t n = 0;
        int quoted = 0;
        for (; i < length && (quoted || line[i] != ' '); i++)
        {
            if (line[i] == '"')
                quoted = !quoted;
            else
                word[n++] = line[i];
        }
        word[n] = '\0';
        argv[argc++] = strdup(word);
    }
    free(word);
    return argv;
}

intptr_t ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters, const char *directory, int show)
{
    char *program = unquote(file);
    struct stat info;
    if (stat(program, &info) != 0)
    {
        free(program);
        return SE_ERR_FNF;
    }
    char **argv = split_arguments(program, parameters);
    int report[2];
    intptr_t result = SE_ERR_OOM;
    if (pipe2(report, O_CLOEXEC) == 0)
    {
        /* The child starts the program from a grandchild and ends at once, so nothing waits for the
           program and it leaves no zombie; the grandchild reports a failed exec through the pipe. */
        pid_t child = fork();
        if (child == 0)
        {
            if (fork() == 0)
            {
                if (directory != NULL && *directory)
                    chdir(directory);
                execv(program, argv);
                int error = errno;
                write(report[1], &error, sizeof(error));
            }
            _exit(0);
        }
        close(report[1]);
        if (child > 0)
        {
            waitpid(child, NULL, 0);
            int error;
            result = read(report[0], &error, sizeof(error)) == sizeof(error)
                ? (error == ENOENT ? SE_ERR_FNF : SE_ERR_ACCESSDENIED) : STARTED;
        }
        close(report[0]);
    }
    for (char **arg = argv; *arg; arg++)
        free(*arg);
    free(argv);
    free(program);
    return result;
}
