using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TrayRennoRex
{
    /// <summary>
    /// Win32 constants and P/Invoke signatures used to replay input and to inspect windows.
    /// </summary>
    class WinAPI
    {
        /// <summary>
        ///  キーボード操作キーアクション
        /// </summary>
        public const int KEYEVENTF_EXTENDEDKEY = 0x1;
        /// <summary>
        /// Without this flag keybd_event sends a key press; each press needs a matching call with
        /// KEYUP, or the key stays held down.
        /// </summary>
        public const int KEYEVENTF_KEYUP = 0x2;

        /// <summary>
        ///  マウス操作キーアクション
        /// </summary>
        public const int MOUSEEVENTF_MOVE = 0x00000001;
        /// <summary>
        /// Each button is a down/up pair; a click is one DOWN event followed by the matching UP
        /// event.
        /// </summary>
        public const int MOUSEEVENTF_LEFTDOWN = 0x00000002;
        public const int MOUSEEVENTF_LEFTUP = 0x00000004;
        public const int MOUSEEVENTF_MIDDLEDOWN = 0x0020;
        public const int MOUSEEVENTF_MIDDLEUP = 0x0040;
        public const int MOUSEEVENTF_RIGHTDOWN = 0x00000008;
        public const int MOUSEEVENTF_RIGHTUP = 0x00000010;
        /// <summary>
        /// For WHEEL and HWHEEL the dwData argument of mouse_event carries the wheel amount.
        /// </summary>
        public const int MOUSEEVENTF_WHEEL = 0x0800;
        public const int MOUSEEVENTF_HWHEEL = 0x1000;
        /// <summary>
        /// With ABSOLUTE, dx and dy are normalized to 0..65535 across the screen; without it they
        /// are relative moves.
        /// </summary>
        public const int MOUSEEVENTF_ABSOLUTE = 0x00008000;

        /// <summary>
        /// These INPUT_* values are the type codes used with SendInput.
        /// </summary>
        private const int INPUT_MOUSE = 0;
        public const int INPUT_KEYBOARD = 1;
        public const int INPUT_HARDWARE = 2;

        public const byte VK_LBUTTON = 0x01;
        public const byte VK_RBUTTON = 0x02;
        public const byte VK_CANCEL = 0x03;
        public const byte VK_MBUTTON = 0x04;
        public const byte VK_BACK = 0x08;
        public const byte VK_TAB = 0x09;
        public const byte VK_CLEAR = 0x0C;
        public const byte VK_RETURN = 0x0D;
        public const byte VK_SHIFT = 0x10;
        public const byte VK_CONTROL = 0x11;
        public const byte VK_MENU = 0x12;
        public const byte VK_PAUSE = 0x13;
        public const byte VK_CAPITAL = 0x14;
        public const byte VK_KANJI = 0x19;
        /// <summary>
        /// The left and right variants can be told apart by the key-state functions.
        /// </summary>
        public const byte VK_LSHIFT = 0xA0;
        public const byte VK_RSHIFT = 0xA1;
        public const byte VK_LWIN = 0x5B;
        public const byte VK_RWIN = 0x5C;

        /// <summary>
        /// ファイル名称取得
        /// </summary>
        /// <param name="hModule"></param>
        /// <param name="lpFilename"></param>
        /// <param name="nSize"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", SetLastError = true)]
        public static extern uint GetModuleFileName([In] IntPtr hModule, [Out] StringBuilder lpFilename, [In][MarshalAs(UnmanagedType.U4)] int nSize);

        /// <summary>
        /// プロセス起動
        /// </summary>
        /// <param name="lpCmdLine"></param>
        /// <param name="uCmdShow"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", EntryPoint = "WinExec")]
        public static extern uint WinExec(string lpCmdLine, uint uCmdShow);

        /// <summary>
        /// ウィンドウメッセージ送信
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="message"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hwnd, uint message, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// ウィンドウメッセージ送信
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="message"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern IntPtr PostMessage(IntPtr hwnd, uint message, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// アプリケーション終了
        /// </summary>
        /// <param name="nExitCode"></param>
        [DllImport("user32.dll", EntryPoint = "PostQuitMessage")]
        public static extern void PostQuitMessage(int nExitCode);

        /// <summary>
        /// ウィンドウ状態操作
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="nCmdShow"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// ウィンドウ判別
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "IsWindow")]
        public static extern bool IsWindow(IntPtr hwnd);

        /// <summary>
        /// アクティブウィンドウ設定
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
        public static extern IntPtr SetActiveWindow(IntPtr hwnd);

        /// <summary>
        /// ウィンドウ検索
        /// </summary>
        /// <param name="hWndParent"></param>
        /// <param name="hWndChildAfter"></param>
        /// <param name="lpszClass"></param>
        /// <param name="lpszWindow"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "FindWindowExW")]
        private static extern IntPtr FindWindowExW(IntPtr hWndParent, IntPtr hWndChildAfter, IntPtr lpszClass, IntPtr lpszWindow);

        /// <summary>
        /// ウィンドウ解析
        /// </summary>
        /// <param name="hWndParent"></param>
        /// <param name="hWndChildAfter"></param>
        /// <param name="lpszClass"></param>
        /// <param name="lpszWindow"></param>
        /// <returns></returns>
        public static IntPtr FindWindowEx(IntPtr hWndParent, IntPtr hWndChildAfter, IntPtr lpszClass, IntPtr lpszWindow)
        {
            // Calls the wide-character export directly; the class and window name arguments are
            // raw pointers.
            return FindWindowExW(hWndParent, hWndChildAfter, lpszClass, lpszWindow);
        }

        /// <summary>
        /// ウィンドウ取得
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="uCmd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetWindow")]
        private static extern IntPtr GetWindow(IntPtr hwnd, uint uCmd);

        /// <summary>
        /// 最上部ウィンドウ取得
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetTopWindow")]
        public static extern IntPtr GetTopWindow(IntPtr hwnd);

        /// <summary>
        /// 次ウィンドウ取得
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="wCmd"></param>
        /// <returns></returns>
        public static IntPtr GetNextWindow(IntPtr hwnd, uint wCmd)
        {
            // The uCmd values come from the GetWindow API.
            return GetWindow(hwnd, wCmd);
        }

        /// <summary>
        /// デスクトップ取得
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
        public static extern IntPtr GetDesktopWindow();

        /// <summary>
        /// フォアグランドウィンドウ取得
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// フォアグランドウィンドウ設定
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// ウィンドウトップ設定
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "BringWindowToTop")]
        public static extern bool BringWindowToTop(IntPtr hwnd);

        /// <summary>
        /// ウィンドウ可視確認
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "IsWindowVisible")]
        public static extern bool IsWindowVisible(IntPtr hwnd);

        /// <summary>
        /// ウィンドウタイトル長さ取得
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetWindowTextLength")]
        public static extern int GetWindowTextLength(IntPtr hwnd);

        /// <summary>
        /// ウィンドウアイコン確認
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "IsIconic")]
        public extern static bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// マウスキャプチャ開放
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// フォーカスウィンドウ取得
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern IntPtr GetFocus();

        /// <summary>
        /// スレッド取得
        /// </summary>
        /// <returns></returns>
        [DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
        public static extern int GetCurrentThreadId();

        /// <summary>
        /// 入力キュー取り付け
        /// </summary>
        /// <param name="idAttach"></param>
        /// <param name="idAttachTo"></param>
        /// <param name="fAttach"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "AttachThreadInput")]
        public static extern bool AttachThreadInput(int idAttach, int idAttachTo, bool fAttach);

        /// <summary>
        /// スレッドID取得
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="lpdwProcessId"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);

        /// <summary>
        /// タイマ設定
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="nIDEvent"></param>
        /// <param name="uElapse"></param>
        /// <param name="lpTimerFunc"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SetTimer")]
        public static extern uint SetTimer(IntPtr hwnd, uint nIDEvent, uint uElapse, IntPtr lpTimerFunc);

        /// <summary>
        /// タイマ停止
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="nIDEvent"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "KillTimer")]
        public static extern bool KillTimer(IntPtr hwnd, uint nIDEvent);

        /// <summary>
        /// ウィンドウメッセージ
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "DefWindowProc")]
        public static extern IntPtr DefWindowProc(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 音発生
        /// </summary>
        /// <param name="uType"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "MessageBeep")]
        public static extern bool MessageBeep(int uType);

        /// <summary>
        /// キーボードイベント
        /// </summary>
        /// <param name="bVk"></param>
        /// <param name="bScan"></param>
        /// <param name="dwFlags"></param>
        /// <param name="dwExtraInfo"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern bool keybd_event(byte bVk, byte bScan, int dwFlags, IntPtr dwExtraInfo);

        /// <summary>
        /// マウスイベント
        /// </summary>
        /// <param name="dwFlags"></param>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="dwData"></param>
        /// <param name="dwExtraInfo"></param>
        [DllImport("user32.dll", EntryPoint = "mouse_event")]
        public static extern bool mouse_event(int dwFlags, int dx, int dy, int dwData, IntPtr dwExtraInfo);

        /// <summary>
        /// マウス位置取得
        /// </summary>
        /// <param name="lpPoint"></param>
        [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        public static extern void GetCursorPos(out tagPOINT lpPoint);

        /// <summary>
        /// マウス位置設定
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        [DllImport("USER32.dll", EntryPoint = "SetCursorPos")]
        public static extern void SetCursorPos(int X, int Y);

        /// <summary>
        /// 追加情報取得
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint="GetMessageExtraInfo")]
        public static extern IntPtr GetMessageExtraInfo();

        /// <summary>
        /// キーボード全キー状態確認
        /// </summary>
        /// <param name="KeyState"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern bool GetKeyboardState(byte[] KeyState);

        /// <summary>
        /// キーボード全キー状態設定
        /// </summary>
        /// <param name="KeyState"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern bool SetKeyboardState(byte[] KeyState);

        /// <summary>
        /// キーボードキー状態確認
        /// </summary>
        /// <param name="nVirtKey"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// キーボードキー状態確認(非同期)
        /// </summary>
        /// <param name="vKey"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern short GetAsyncKeyState(int vKey);

        /// <summary>
        /// マウスキャプチャ確認
        /// </summary>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern IntPtr GetCapture();

        /// <summary>
        /// ウィンドウ親確認
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        /// <summary>
        /// インプットメソッドコンテキスト取得
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("Imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hWnd);

        /// <summary>
        /// インプットメソッドコンテキストステータス取得
        /// </summary>
        /// <param name="hIMC"></param>
        /// <returns></returns>
        [DllImport("Imm32.dll")]
        public static extern int ImmGetOpenStatus(IntPtr hIMC);

        /// <summary>
        /// インプットメソッドコンテキスト解放
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="hIMC"></param>
        /// <returns></returns>
        [DllImport("Imm32.dll")]
        public static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

        /// <summary>
        /// フォーカスウィンドウ設定
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        public static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// マウスポイント構造体
        /// </summary>
        public struct tagPOINT
        {
            /// <summary>
            /// Win32 POINT holds signed coordinates; a monitor left of or above the primary one
            /// gives negative positions.
            /// </summary>
            public int x;
            public int y;
        }
   }
}
