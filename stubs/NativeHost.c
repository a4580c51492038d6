/* Stand-in for the native side that the module calls: the host application's libraries, the C
 * runtime and Windows (KERNEL32), none of which exist here. It exports only the functions that the
 * module's code calls, each doing its plain work. UTF-16 text is uint16_t; an AString is one pointer
 * to NUL-ended UTF-16 text, an ObserverId an 8-byte id. */
#include <pthread.h>
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

/* Windows and the C runtime */

/* One secret for the process's life: every AppDomain's module encodes with it. */
static uintptr_t secret;

void __security_init_cookie(void)
{
    if (secret == 0)
        secret = ((uintptr_t)time(NULL) << 16) ^ (uintptr_t)getpid() ^ (uintptr_t)&secret;
}

void *EncodePointer(void *pointer) { return (void *)((uintptr_t)pointer ^ secret); }

void *DecodePointer(void *pointer) { return (void *)((uintptr_t)pointer ^ secret); }

void _amsg_exit(int code)
{
    fprintf(stderr, "runtime error R60%02d\n", code);
    _exit(255);
}

void _cexit(void) { fflush(NULL); }

void LeaveCriticalSection(pthread_mutex_t *section) { pthread_mutex_unlock(section); }

/* Native strings */

typedef struct { uint16_t *text; } AString;

static int stringManager;

void *AfxGetStringManager(void) { return &stringManager; }

AString *vi(AString *target, void *manager)
{
    (void)manager;
    target->text = calloc(1, sizeof(uint16_t));
    return target;
}

AString *vh(AString *target, const uint16_t *chars)
{
    size_t length = 0;
    while (chars != NULL && chars[length] != 0)
        length++;
    uint16_t *copy = malloc((length + 1) * sizeof(uint16_t));
    if (length != 0)
        memcpy(copy, chars, length * sizeof(uint16_t));
    copy[length] = 0;
    free(target->text);
    target->text = copy;
    return target;
}

uint16_t *td(AString *string) { return string->text; }

/* Host objects */

typedef struct { uint64_t id; } ObserverId;
typedef struct { ObserverId id; void *observer; } Registration;
typedef struct { Registration *entries; size_t count; size_t room; } Subject;

static Subject cultureSubject;
static uint64_t lastId;

Subject *uv(void) { return &cultureSubject; }

ObserverId *ug(ObserverId *id)
{
    id->id = ++lastId;
    return id;
}

void uh(Subject *subject, ObserverId id, void *observer)
{
    if (subject->count == subject->room) {
        subject->room = subject->room ? subject->room * 2 : 8;
        subject->entries = realloc(subject->entries, subject->room * sizeof(Registration));
    }
    subject->entries[subject->count].id = id;
    subject->entries[subject->count].observer = observer;
    subject->count++;
}

void ui(Subject *subject, ObserverId id, void *observer)
{
    for (size_t i = 0; i < subject->count; i++) {
        if (subject->entries[i].id.id == id.id && subject->entries[i].observer == observer) {
            subject->entries[i] = subject->entries[--subject->count];
            return;
        }
    }
}

bool uf(const ObserverId *id)
{
    for (size_t i = 0; i < cultureSubject.count; i++)
        if (cultureSubject.entries[i].id.id == id->id)
            return true;
    return false;
}

/* A calculation-server info owns nothing; its memory goes back with ti. */
void tv(void *info) { (void)info; }

void ti(void *memory) { free(memory); }

/* A tree node goes back to its allocator. */
void tt(void *node) { free(node); }

void vl(void *memory) { free(memory); }

/* A singleton's tear-down: the stand-in's singletons hold nothing to release. */
void uj(void *singleton) { (void)singleton; }
