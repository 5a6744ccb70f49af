/*
 * Stand-in for the Windows host's user32.dll (mapped by <dllmap> in SoldaDor.exe.config).
 * RegisterWindowMessage gives one id per distinct name (names match without regard to case,
 * ids from 0xC000 up, as on Windows). The window and menu calls are plain: this host has no
 * native windows behind Mono's WinForms handles, so no message is delivered, rectangles come
 * back empty and there is no system menu.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_REGISTERED_MESSAGES 0x4000

static pthread_mutex_t s_oMessageLock = PTHREAD_MUTEX_INITIALIZER;
static char *s_apcMessageNames[MAX_REGISTERED_MESSAGES];
static int s_iMessageCount = 0;

/* CharSet.Auto marshals as 8-bit (UTF-8) text under Mono on Linux. */
uint32_t RegisterWindowMessage(const char *pcName)
{
    uint32_t uiId = 0;
    int i;

    if (pcName == NULL || pcName[0] == '\0')
    {
        return 0;
    }
    pthread_mutex_lock(&s_oMessageLock);
    for (i = 0; i < s_iMessageCount; i++)
    {
        if (strcasecmp(s_apcMessageNames[i], pcName) == 0)
        {
            uiId = 0xC000u + (uint32_t)i;
            break;
        }
    }
    if (uiId == 0 && s_iMessageCount < MAX_REGISTERED_MESSAGES)
    {
        s_apcMessageNames[s_iMessageCount] = strdup(pcName);
        uiId = 0xC000u + (uint32_t)s_iMessageCount;
        s_iMessageCount++;
    }
    pthread_mutex_unlock(&s_oMessageLock);
    return uiId;
}

int SendMessage(intptr_t hWnd, uint32_t uiMsg, int32_t iWParam, intptr_t lParam)
{
    return 0;
}

/* Nothing receives the message: reported as Windows reports a timeout (0, result 0). */
int SendMessageTimeout(intptr_t hWnd, uint32_t uiMsg, intptr_t wParam, void *pCopyData,
                       uint32_t uiFlags, uint32_t uiTimeout, intptr_t *pResult)
{
    if (pResult != NULL)
    {
        *pResult = 0;
    }
    return 0;
}

int PostMessage(intptr_t hWnd, uint32_t uiMsg, int32_t iWParam, int32_t iLParam)
{
    return 0;
}

/* A handle the program holds is taken as a window. */
int IsWindow(intptr_t hWnd)
{
    return hWnd != 0 ? 1 : 0;
}

typedef struct
{
    int32_t left;
    int32_t top;
    int32_t right;
    int32_t bottom;
} RECT;

int GetWindowRect(intptr_t hWnd, RECT *pRect)
{
    if (pRect != NULL)
    {
        memset(pRect, 0, sizeof(*pRect));
    }
    return 0;
}

int GetClientRect(intptr_t hWnd, RECT *pRect)
{
    if (pRect != NULL)
    {
        memset(pRect, 0, sizeof(*pRect));
    }
    return 0;
}

intptr_t GetSystemMenu(intptr_t hWnd, int32_t bRevert)
{
    return 0;
}

int32_t DeleteMenu(intptr_t hMenu, int32_t nPosition, int32_t wFlags)
{
    return 0;
}

/* -1 is the Windows answer for an invalid menu handle. */
int32_t GetMenuItemCount(intptr_t hMenu)
{
    return -1;
}
