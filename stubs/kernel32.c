/* Stand-in for Windows' kernel32 on Linux: just the two ini-file calls Belrorex's AppNews makes,
   with the ini file read and written by GLib's GKeyFile. Built into libkernel32.so by
   System.Management/System.Management.csproj. Strings arrive as UTF-8. */
#include <glib.h>
#include <string.h>

/* Sets key in section of the file, creating file, section or key where missing; non-zero on success. */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    GKeyFile *file = g_key_file_new();
    g_key_file_load_from_file(file, filePath, G_KEY_FILE_KEEP_COMMENTS, NULL);
    g_key_file_set_value(file, section, key, val);
    long saved = g_key_file_save_to_file(file, filePath, NULL);
    g_key_file_free(file);
    return saved;
}

/* Copies the key's value, or def where the file or key is missing, into retVal of size bytes; returns its length. */
int GetPrivateProfileString(const char *section, const char *key, const char *def, char *retVal, int size, const char *filePath)
{
    GKeyFile *file = g_key_file_new();
    char *value = NULL;
    if (g_key_file_load_from_file(file, filePath, G_KEY_FILE_NONE, NULL))
    {
        value = g_key_file_get_value(file, section, key, NULL);
    }
    g_strlcpy(retVal, value != NULL ? value : def, size);
    g_free(value);
    g_key_file_free(file);
    return strlen(retVal);
}
