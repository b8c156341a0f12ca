using System;
using System.Collections.Generic;
using TrayRennoRex.rennorex.com;
using TrayRennoRex.rennorex.protocol;

namespace TrayRennoRex.rennorex.action
{
    /// <summary>
    /// 受信パケットをキーボード・マウス入力として再生するクラス
    /// </summary>
    class CommonAction
    {
        /// <summary>
        /// Acts on the packet's action code; any other code sends nothing. A content that is not a
        /// number throws before any input is sent.
        /// </summary>
        public void Action(ref RennorexPacket packet)
        {
            String action = packet.getTypeAction();
            List<String> contents = packet.getContentsList();

            if (action.Equals(ComConstants.COMMON_ACTION.ToString()))
            {
                // Virtual-key codes, pressed in the order given and released in reverse, so that
                // "16,65" gives Shift down, A down, A up, Shift up.
                byte[] keys = contents.ConvertAll(byte.Parse).ToArray();
                foreach (byte key in keys)
                {
                    WinAPI.keybd_event(key, 0, 0, IntPtr.Zero);
                }
                for (int i = keys.Length - 1; i >= 0; i--)
                {
                    WinAPI.keybd_event(keys[i], 0, WinAPI.KEYEVENTF_KEYUP, IntPtr.Zero);
                }
            }
            else if (action.Equals(ComConstants.MOUSE_MOV_ACTION.ToString()))
            {
                // RennorexPacket has kept x and y; the fraction is dropped.
                int x = (int)decimal.Parse(contents[0]);
                int y = (int)decimal.Parse(contents[1]);
                WinAPI.mouse_event(WinAPI.MOUSEEVENTF_MOVE, x, y, 0, IntPtr.Zero);
            }
            else if (action.Equals(ComConstants.MOUSE_MOVKEY_ACTION.ToString()))
            {
                // Each button code is one click, its DOWN event and then its UP event.
                foreach (byte button in contents.ConvertAll(byte.Parse))
                {
                    if (button == WinAPI.VK_LBUTTON)
                    {
                        Click(WinAPI.MOUSEEVENTF_LEFTDOWN, WinAPI.MOUSEEVENTF_LEFTUP);
                    }
                    else if (button == WinAPI.VK_RBUTTON)
                    {
                        Click(WinAPI.MOUSEEVENTF_RIGHTDOWN, WinAPI.MOUSEEVENTF_RIGHTUP);
                    }
                    else if (button == WinAPI.VK_MBUTTON)
                    {
                        Click(WinAPI.MOUSEEVENTF_MIDDLEDOWN, WinAPI.MOUSEEVENTF_MIDDLEUP);
                    }
                }
            }
            else if (action.Equals(ComConstants.MOUSE_WHEEL_ACTION.ToString())
                || action.Equals(ComConstants.MOUSE_Y_WHEEL_ACTION.ToString()))
            {
                WinAPI.mouse_event(WinAPI.MOUSEEVENTF_WHEEL, 0, 0, int.Parse(contents[0]), IntPtr.Zero);
            }
            else if (action.Equals(ComConstants.MOUSE_X_WHEEL_ACTION.ToString()))
            {
                WinAPI.mouse_event(WinAPI.MOUSEEVENTF_HWHEEL, 0, 0, int.Parse(contents[0]), IntPtr.Zero);
            }
        }

        private static void Click(int downFlag, int upFlag)
        {
            WinAPI.mouse_event(downFlag, 0, 0, 0, IntPtr.Zero);
            WinAPI.mouse_event(upFlag, 0, 0, 0, IntPtr.Zero);
        }
    }
}
