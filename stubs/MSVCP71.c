/* Stand-in for MSVCP71.dll: the members of the 28-byte string object that the library calls. */
#include <stdlib.h>
#include <string.h>
#include "stubs.h"

static void set_text(string28 *self, const char *text, unsigned length)
{
    char *copy = malloc(length + 1);
    memcpy(copy, text, length);
    copy[length] = 0;
    self->text = copy;
    self->length = length;
}

/* Destroys. */
THISCALL void StringDtor(string28 *self)
{
    free(self->text);
    self->text = NULL;
    self->length = 0;
}

/* The C string. */
THISCALL const char *StringCStr(string28 *self)
{
    return self->text;
}

/* Copy-constructs into raw storage. */
THISCALL string28 *StringCtor(string28 *self, const string28 *other)
{
    set_text(self, other->text, other->length);
    return self;
}

/* Assigns. */
THISCALL string28 *StringAssign(string28 *self, const string28 *other)
{
    if (self != other)
    {
        char *old = self->text;
        set_text(self, other->text, other->length);
        free(old);
    }
    return self;
}

/* Swaps. */
THISCALL void StringSwap(string28 *self, string28 *other)
{
    string28 kept = *self;
    *self = *other;
    *other = kept;
}

/* The length. */
THISCALL unsigned StringLength(string28 *self)
{
    return self->length;
}

/* Constructs from a C string into raw storage. */
THISCALL string28 *dlc(string28 *self, const char *text)
{
    set_text(self, text, (unsigned)strlen(text));
    return self;
}
