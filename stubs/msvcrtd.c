/* Stand-in for msvcrtd.dll: the operators new and delete. */
#include <stdlib.h>

void *new(unsigned size)
{
    return malloc(size ? size : 1);
}

void delete(void *block)
{
    free(block);
}
