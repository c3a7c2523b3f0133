/* Shared by the stand-ins for the Windows DLLs that the library imports: the calling
   conventions of its imports and the layout of the 28-byte string object. */
#ifndef STUBS_H
#define STUBS_H

#if defined(__i386__)
#define STDCALL __attribute__((stdcall))
#define THISCALL __attribute__((thiscall))
#else
#define STDCALL
#define THISCALL
#endif

/* The string object: its text on the heap, always terminated, and its length. The rest of
   its 28 bytes is unused. */
typedef struct
{
    char *text;
    unsigned length;
    char unused[28 - sizeof(char *) - sizeof(unsigned)];
} string28;

_Static_assert(sizeof(string28) == 28, "the library lays strings out in 28 bytes");

#endif
