/*
 * スタンドイン: Windows の User32.dll (OS の窓管理) の代わり。子画面の調整モードとパネルのサイズ合わせ
 * (FormA428SWJ2PW1R.ChangeSizePanel) が呼ぶ SetCapture・ReleaseCapture・SendMessage だけを持ち、
 * 何もせずに 0 を返す (マウスでのパネル移動・サイズ変更は Mono では起きない)。
 * Mono 用の対応付けは src/App.config の dllmap。gcc -shared -fPIC -o libUser32.so User32.c
 */
#include <stdint.h>

int SetCapture(void *hWnd)
{
    return 0;
}

int ReleaseCapture(void)
{
    return 0;
}

int32_t SendMessage(void *hWnd, int32_t msg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}
