/* Stand-in for Windows Installer's msi.dll, built into libmsi.so beside Picons.exe.
 * MsiQueryProductState answers 5 (INSTALLSTATE_DEFAULT) for a product code listed in the
 * environment variable MSI_INSTALLED_PRODUCTS (separated by ';'), -1 otherwise. */
#include <stdlib.h>
#include <string.h>

int MsiQueryProductState(const char *product)
{
    const char *list = getenv("MSI_INSTALLED_PRODUCTS");
    size_t len = strlen(product);

    while (list != NULL && *list != '\0')
    {
        const char *end = strchr(list, ';');
        size_t itemLen = end != NULL ? (size_t)(end - list) : strlen(list);

        if (itemLen == len && strncmp(list, product, len) == 0)
        {
            return 5;
        }
        list = end != NULL ? end + 1 : NULL;
    }
    return -1;
}
