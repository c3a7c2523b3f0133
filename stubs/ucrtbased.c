/* Stand-in for ucrtbased.dll, the debug C runtime: the handler, copy, case, string compare and
   number parsing calls that the library makes. */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include "stubs.h"

void _invalid_parameter_noinfo(void)
{
    fputs("Invalid parameter passed to a C runtime function.\n", stderr);
    _exit(1);
}

int memmove_s(void *dest, unsigned dest_size, const void *src, unsigned count)
{
    if (count == 0)
        return 0;
    if (dest == NULL || src == NULL)
        return EINVAL;
    if (count > dest_size)
        return ERANGE;
    memmove(dest, src, count);
    return 0;
}

char *_strlwr(char *text)
{
    for (char *p = text; *p; p++)
        if (*p >= 'A' && *p <= 'Z')
            *p += 'a' - 'A';
    return text;
}

char *_strupr(char *text)
{
    for (char *p = text; *p; p++)
        if (*p >= 'a' && *p <= 'z')
            *p -= 'a' - 'A';
    return text;
}

/* Less-than of two strings, byte by byte as unsigned; a prefix comes before the longer. */
unsigned char StringLess(const string28 *left, const string28 *right)
{
    unsigned shorter = left->length < right->length ? left->length : right->length;
    int order = memcmp(left->text, right->text, shorter);
    return order < 0 || (order == 0 && left->length < right->length);
}

int atoi(const char *text)
{
    return (int)strtol(text, NULL, 10);
}
