/*
 * Replacement for the vendor's conversion library (Convert\CmConvert.dll), which can't be had here.
 * It does the real work through ImageMagick's MagickWand: a TIF list and a PDF list of queued
 * images, each converted to one multi-page TIFF or to one PDF of JPEG pages. Debian's ImageMagick
 * policy forbids its PDF writer, so the PDF objects are written here. Mono loads it through the
 * dllmap in CmConvertService.dll.config.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <wand/MagickWand.h>

typedef void (*progress_cb)(int page, int page_count);

typedef struct
{
    char **paths;
    int count;
} file_list;

static file_list pdf_list, tif_list;
static progress_cb progress;
static volatile int cancelled;

enum { NOTHING_QUEUED = 1, UNREADABLE_IMAGE = 2, CANCELLED = 3, UNWRITABLE_OUTPUT = 4 };

static void add(file_list *list, const char *path)
{
    list->paths = realloc(list->paths, (list->count + 1) * sizeof(char *));
    list->paths[list->count++] = strdup(path);
}

static void clear(file_list *list)
{
    for (int i = 0; i < list->count; i++)
        free(list->paths[i]);
    free(list->paths);
    list->paths = NULL;
    list->count = 0;
}

/* Reads the first image of a file, or NULL when it can't be read. */
static MagickWand *read_image(const char *path)
{
    MagickWand *file = NewMagickWand();
    MagickWand *image = NULL;
    if (MagickReadImage(file, path) == MagickTrue)
    {
        MagickSetIteratorIndex(file, 0);
        image = MagickGetImage(file);
    }
    DestroyMagickWand(file);
    return image;
}

/* Reports a finished page; non-zero when the run was cancelled meanwhile. */
static int page_done(int page, int page_count)
{
    if (progress != NULL)
        progress(page, page_count);
    return cancelled;
}

static int start(const file_list *list)
{
    MagickWandGenesis();
    cancelled = 0;
    return list->count == 0 ? NOTHING_QUEUED : 0;
}

int RegConvertProgressCB(progress_cb callback) { progress = callback; return 0; }

int AddFileToTIFList(const char *path) { add(&tif_list, path); return 0; }

int AddFileToPDFList(const char *path) { add(&pdf_list, path); return 0; }

int ClearConvert(int type)
{
    if (type == 1)
        clear(&pdf_list);
    else if (type == 2)
        clear(&tif_list);
    return 0;
}

int CancelConvert(void) { cancelled = 1; return 0; }

int ConvertToTif(const char *dst)
{
    int ret = start(&tif_list);
    MagickWand *pages = NewMagickWand();
    for (int i = 0; ret == 0 && i < tif_list.count; i++)
    {
        MagickWand *image = read_image(tif_list.paths[i]);
        if (image == NULL)
        {
            ret = UNREADABLE_IMAGE;
            break;
        }
        MagickAddImage(pages, image);
        DestroyMagickWand(image);
        if (page_done(i + 1, tif_list.count))
            ret = CANCELLED;
    }
    if (ret == 0)
    {
        char *target = malloc(strlen(dst) + 6);
        sprintf(target, "TIFF:%s", dst);
        if (MagickWriteImages(pages, target, MagickTrue) == MagickFalse)
            ret = UNWRITABLE_OUTPUT;
        free(target);
    }
    DestroyMagickWand(pages);
    return ret;
}

/* Writes one page: its image as a DCTDecode XObject drawn over the whole page, and its content. */
static void write_page(FILE *out, long *offsets, int page_object, size_t width, size_t height, const unsigned char *jpeg, size_t length)
{
    char content[128];
    int content_length = sprintf(content, "q %zu 0 0 %zu 0 0 cm /Im0 Do Q\n", width, height);
    offsets[page_object] = ftell(out);
    fprintf(out, "%d 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 %zu %zu] /Resources << /XObject << /Im0 %d 0 R >> >> /Contents %d 0 R >>\nendobj\n",
            page_object, width, height, page_object + 1, page_object + 2);
    offsets[page_object + 1] = ftell(out);
    fprintf(out, "%d 0 obj\n<< /Type /XObject /Subtype /Image /Width %zu /Height %zu /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length %zu >>\nstream\n",
            page_object + 1, width, height, length);
    fwrite(jpeg, 1, length, out);
    fprintf(out, "\nendstream\nendobj\n");
    offsets[page_object + 2] = ftell(out);
    fprintf(out, "%d 0 obj\n<< /Length %d >>\nstream\n%sendstream\nendobj\n", page_object + 2, content_length, content);
}

int ConvertToPDF(const char *dst, int jpeg_quality)
{
    int ret = start(&pdf_list);
    if (ret != 0)
        return ret;
    FILE *out = fopen(dst, "wb");
    if (out == NULL)
        return UNWRITABLE_OUTPUT;
    /* Objects: 1 the catalog, 2 the page tree, then a page, its image and its content for each image. */
    int object_count = 3 + 3 * pdf_list.count;
    long *offsets = calloc(object_count, sizeof(long));
    fprintf(out, "%%PDF-1.4\n");
    offsets[1] = ftell(out);
    fprintf(out, "1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
    for (int i = 0; ret == 0 && i < pdf_list.count; i++)
    {
        MagickWand *image = read_image(pdf_list.paths[i]);
        if (image == NULL)
        {
            ret = UNREADABLE_IMAGE;
            break;
        }
        MagickSetImageAlphaChannel(image, RemoveAlphaChannel);
        MagickTransformImageColorspace(image, sRGBColorspace);
        MagickSetImageType(image, TrueColorType);
        MagickSetImageFormat(image, "JPEG");
        MagickSetImageCompressionQuality(image, jpeg_quality);
        size_t length;
        unsigned char *jpeg = MagickGetImageBlob(image, &length);
        write_page(out, offsets, 3 + 3 * i, MagickGetImageWidth(image), MagickGetImageHeight(image), jpeg, length);
        MagickRelinquishMemory(jpeg);
        DestroyMagickWand(image);
        if (page_done(i + 1, pdf_list.count))
            ret = CANCELLED;
    }
    if (ret == 0)
    {
        offsets[2] = ftell(out);
        fprintf(out, "2 0 obj\n<< /Type /Pages /Count %d /Kids [", pdf_list.count);
        for (int i = 0; i < pdf_list.count; i++)
            fprintf(out, " %d 0 R", 3 + 3 * i);
        fprintf(out, " ] >>\nendobj\n");
        long xref = ftell(out);
        fprintf(out, "xref\n0 %d\n0000000000 65535 f \n", object_count);
        for (int i = 1; i < object_count; i++)
            fprintf(out, "%010ld 00000 n \n", offsets[i]);
        fprintf(out, "trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%ld\n%%%%EOF\n", object_count, xref);
    }
    if (fclose(out) != 0 && ret == 0)
        ret = UNWRITABLE_OUTPUT;
    if (ret != 0)
        remove(dst);
    free(offsets);
    return ret;
}
