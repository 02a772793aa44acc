/* Stand-in for Windows' kernel32.dll: the two INI calls that Pub makes, on GLib key files. */
#include <glib.h>
#include <string.h>

static GKeyFile *load(const char *file, char **path)
{
    GKeyFile *keys = g_key_file_new();
    *path = g_strdelimit(g_strdup(file), "\\", '/');
    g_key_file_load_from_file(keys, *path, G_KEY_FILE_KEEP_COMMENTS, NULL);
    return keys;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *file)
{
    char *path;
    GKeyFile *keys = load(file, &path);
    char *value = g_key_file_get_value(keys, section, key, NULL);
    g_strlcpy(buf, value ? value : def, size);
    g_free(value);
    g_free(path);
    g_key_file_free(keys);
    return strlen(buf);
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *path;
    GKeyFile *keys = load(file, &path);
    if (value)
        g_key_file_set_value(keys, section, key, value);
    else
        g_key_file_remove_key(keys, section, key, NULL);
    long ok = g_key_file_save_to_file(keys, path, NULL);
    g_free(path);
    g_key_file_free(keys);
    return ok;
}
