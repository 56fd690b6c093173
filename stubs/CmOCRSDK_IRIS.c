/*
 * Stand-in for the vendor's OCR engine (OCR\CmOCRSDK_IRIS.dll), which is not rebuilt here.
 * It recognizes nothing: it keeps what IrisOcrService tells it from Init to UnInit, checks the
 * language and the queued files, reports progress a file at a time and writes, as the output file,
 * what it was asked to do. Mono loads it through the dllmap in CmOcrService.dll.config.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int (*progress_cb)(int pos, int page, int state, int thread_index);

static const char *languages[] = { "English", "French", "German", "Spanish", "Italian", "Portuguese", "Dutch", "Chinese" };
#define LANGUAGE_COUNT (sizeof(languages) / sizeof(languages[0]))

static char **files;
static int file_count;
static progress_cb progress;
static int pdf_type = -1, pdf_count;
static int detect_orientation;
static volatile int cancelled;

static void reset(void)
{
    for (int i = 0; i < file_count; i++)
        free(files[i]);
    free(files);
    files = NULL;
    file_count = 0;
    progress = NULL;
    pdf_type = -1;
    detect_orientation = 0;
    cancelled = 0;
}

static int file_exists(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (f == NULL)
        return 0;
    fclose(f);
    return 1;
}

int CmOCRSDK_Init(void) { reset(); return 0; }

int CmOCRSDK_UnInit(void) { reset(); return 0; }

int CmOCRSDK_GetLanguageCount(int64_t *count)
{
    *count = LANGUAGE_COUNT;
    return 0;
}

int CmOCRSDK_GetLanguageName(int index, char *name)
{
    if (index < 0 || index >= (int)LANGUAGE_COUNT)
        return 1;
    strcpy(name, languages[index]);
    return 0;
}

int CmOCRSDK_RegProgressBarCallBack(progress_cb callback) { progress = callback; return 0; }

int CmOCRSDK_SetPdfParameter(int type, int count)
{
    pdf_type = type;
    pdf_count = count;
    return 0;
}

int CmOCRSDK_SetPreprocessingParameters(int deskew, int orientation, int smooth, int fixed_threshold, int threshold, int perspective)
{
    detect_orientation = orientation != 0;
    return 0;
}

int CmOCRSDK_AddFileToRecognizeList(const char *path)
{
    files = realloc(files, (file_count + 1) * sizeof(char *));
    files[file_count++] = strdup(path);
    return 0;
}

int CmOCRSDK_CancelProcess(void) { cancelled = 1; return 0; }

int CmOCRSDK_ConvertToFile(const char *path, const char *language)
{
    size_t known = 0;
    while (known < LANGUAGE_COUNT && strcmp(languages[known], language) != 0)
        known++;
    if (known == LANGUAGE_COUNT)
        return 1;
    for (int i = 0; i < file_count; i++)
        if (!file_exists(files[i]))
            return 2;
    for (int i = 0; i < file_count; i++)
    {
        int go_on = progress == NULL || progress((i + 1) * 100 / file_count, i + 1, 0, 0);
        if (!go_on || cancelled)
            return 3;
    }
    FILE *out = fopen(path, "w");
    if (out == NULL)
        return 4;
    fprintf(out, "language=%s pdf=", language);
    if (pdf_type < 0)
        fprintf(out, "none");
    else
        fprintf(out, "%d,%d", pdf_type, pdf_count);
    fprintf(out, " orientation=%d\n", detect_orientation);
    for (int i = 0; i < file_count; i++)
        fprintf(out, "%s\n", files[i]);
    fclose(out);
    return 0;
}

int CmOCRSDK_DetectOrientation(const char *src, const char *dst, const char *language, int64_t angle)
{
    FILE *in = fopen(src, "rb");
    if (in == NULL)
        return 1;
    FILE *out = fopen(dst, "wb");
    if (out == NULL)
    {
        fclose(in);
        return 2;
    }
    char buffer[8192];
    size_t n;
    while ((n = fread(buffer, 1, sizeof(buffer), in)) > 0)
        fwrite(buffer, 1, n, out);
    fclose(in);
    fclose(out);
    return 0;
}
