/*
 * Stand-in for the two Windows API hot key calls (user32.dll) that the program makes, for
 * machines without Windows. Mono loads it as libuser32.so. It keeps a table of registrations
 * and no key is ever pressed through it: it sends no WM_HOTKEY.
 */
#include <stddef.h>

#define MAX_HOT_KEYS 64

struct hot_key
{
    void *window;
    int id;
    int modifiers;
    int key;
    int used;
};

static struct hot_key hot_keys[MAX_HOT_KEYS];

static struct hot_key *find(void *window, int id)
{
    for (int i = 0; i < MAX_HOT_KEYS; i++)
    {
        if (hot_keys[i].used && hot_keys[i].window == window && hot_keys[i].id == id)
        {
            return &hot_keys[i];
        }
    }
    return NULL;
}

/* Fails when another registration holds the same key combination. */
int RegisterHotKey(void *window, int id, int modifiers, int key)
{
    struct hot_key *slot = find(window, id);
    for (int i = 0; i < MAX_HOT_KEYS; i++)
    {
        if (hot_keys[i].used && &hot_keys[i] != slot && hot_keys[i].modifiers == modifiers && hot_keys[i].key == key)
        {
            return 0;
        }
        if (slot == NULL && !hot_keys[i].used)
        {
            slot = &hot_keys[i];
        }
    }
    if (slot == NULL)
    {
        return 0;
    }
    slot->window = window;
    slot->id = id;
    slot->modifiers = modifiers;
    slot->key = key;
    slot->used = 1;
    return 1;
}

/* Fails when the window holds no hot key with this id. */
int UnregisterHotKey(void *window, int id)
{
    struct hot_key *slot = find(window, id);
    if (slot == NULL)
    {
        return 0;
    }
    slot->used = 0;
    return 1;
}
