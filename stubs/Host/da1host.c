/*
 * 置き換え: Windows のホスト API（shell32・wtsapi32・advapi32・kernel32・setupapi・user32・comctl32）の代わりをする
 * 小さなネイティブライブラリ（libda1host.so）。Mono は LansaNo.Briterel.Common.dll.config の dllmap で
 * Windows の DLL の代わりにこれを読み込む。共通ライブラリの DllImport がそのまま動くように、
 * 呼ばれる関数だけを素直に答える。
 *  - シェルの変更通知: 登録は成功し（ID 1）、通知は来ない。ID リストのパスは取れない。
 *  - コンソールセッションのユーザー: このプロセスのユーザー。別ユーザーのトークンは取れない。
 *  - 画面（user32・comctl32）: デスクトップのウィンドウはなく、ウィンドウの前面表示とドラッグ画像の表示は
 *    何もしない（Mono のウィンドウは X11 で動くので、ここで触れるウィンドウはない）。
 *  - ドライブの I/O: ドライブ文字のドライブはない（GetDriveType はルートなし）。ボリュームの要求は
 *    成功を返し、機器の列挙（setupapi）は何も見つけない。
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <pwd.h>

/* ---- shell32 ---- */
uint32_t SHChangeNotifyRegister(void *hwnd, uint32_t sources, int32_t events, uint32_t msg, int32_t count, void *entries) { return 1; }
int32_t SHChangeNotifyDeregister(uint32_t id) { return 1; }
int32_t SHGetPathFromIDListW(void *pidl, uint16_t *path) { if (path) path[0] = 0; return 0; }

/* ---- wtsapi32 / advapi32 ---- */
uint32_t WTSGetActiveConsoleSessionId(void) { return 1; }

int32_t WTSQuerySessionInformationW(void *server, uint32_t session, int32_t infoClass, uint16_t **buffer, int32_t *bytes)
{
    struct passwd *pw = getpwuid(getuid());
    const char *name = pw ? pw->pw_name : "";
    size_t n = strlen(name), i;
    uint16_t *w = malloc((n + 1) * sizeof(uint16_t));
    for (i = 0; i < n; i++) w[i] = (unsigned char)name[i];
    w[n] = 0;
    *buffer = w;
    *bytes = (int32_t)((n + 1) * sizeof(uint16_t));
    return 1;
}

void WTSFreeMemory(void *memory) { free(memory); }
int32_t WTSQueryUserToken(uint32_t session, void **token) { *token = 0; return 0; }
int32_t CreateProcessAsUserW(void *token, void *app, void *cmd, void *pa, void *ta, int32_t inherit, uint32_t flags,
                             void *env, void *dir, void *si, void *pi) { return 0; }

/* ---- kernel32 ---- */
int32_t CloseHandle(void *handle) { return 1; }

/* Mono にはドライブ文字がないため、どのドライブもルートなし（1） */
uint32_t GetDriveType(const char *root) { return 1; }

void *CreateFileW(void *name, uint32_t access, uint32_t share, void *sa, uint32_t disp, uint32_t flags, void *tmpl) { return (void *)1; }
void *CreateFile(void *name, uint32_t access, uint32_t share, void *sa, uint32_t disp, uint32_t flags, void *tmpl) { return (void *)1; }

int32_t DeviceIoControl(void *device, uint32_t code, void *in, int32_t inSize, void *out, int32_t outSize, int32_t *returned, void *overlapped)
{
    if (returned) *returned = 0;
    return 1;
}

uint32_t QueryDosDevice(const void *device, void *target, int32_t max) { return 0; }
uint32_t QueryDosDeviceW(const void *device, void *target, int32_t max) { return 0; }

/* ---- setupapi ---- */
void *SetupDiGetClassDevs(void *guid, int32_t enumerator, void *parent, int32_t flags) { return (void *)-1; }
int32_t SetupDiEnumDeviceInterfaces(void *set, void *info, void *guid, int32_t index, void *data) { return 0; }
int32_t SetupDiGetDeviceInterfaceDetail(void *set, void *data, void *detail, int32_t size, int32_t *required, void *info) { return 0; }
int32_t SetupDiGetDeviceInterfaceDetailW(void *set, void *data, void *detail, int32_t size, int32_t *required, void *info) { return 0; }
uint32_t SetupDiDestroyDeviceInfoList(void *set) { return 1; }
int32_t CM_Get_Parent(int32_t *parent, int32_t inst, int32_t flags) { *parent = 0; return 0; }
int32_t CM_Request_Device_Eject(int32_t inst, void *veto, void *name, int32_t length, int32_t flags) { return 0; }

/* ---- user32 / comctl32（メイン画面の前面表示と名刺のドラッグ画像） ---- */
void *GetDesktopWindow(void) { return 0; }
int32_t IsIconic(void *hwnd) { return 0; }
int32_t ShowWindowAsync(void *hwnd, int32_t cmdShow) { return 0; }
int32_t BringWindowToTop(void *hwnd) { return 0; }
int32_t ImageList_BeginDrag(void *himl, int32_t track, int32_t dx, int32_t dy) { return 0; }
int32_t ImageList_DragEnter(void *hwnd, int32_t x, int32_t y) { return 0; }
int32_t ImageList_DragMove(int32_t x, int32_t y) { return 0; }
int32_t ImageList_DragLeave(void *hwnd) { return 0; }
void ImageList_EndDrag(void) { }
