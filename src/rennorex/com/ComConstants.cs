/*
 * Holds the codes and delimiters of the text protocol read from the serial port, where a packet
 * looks like "5/2/10,20;": keyboard type, action type and comma-separated contents, ended by ';'.
 */
namespace TrayRennoRex.rennorex.com
{
    class ComConstants
    {
        public const string OLD_PROJECT_NAME = "TrayRennorex.exe";

        //設定ファイル初期値
        public const string DFLT_PORT_PORTNAME = @"COM1";
        public const string DFLT_PORT_BAUDRATE = "9600";
        public const string DFLT_PORT_DATABITS = "8";

        //パケットコマンドの文字列
        public const string ENG_KEYBOARD = @"0";
        /// <summary>
        /// String codes are compared by Equals against a packet's first section; each has the
        /// integer code with the same digit below.
        /// </summary>
        public const string JPN_KEYBOARD = @"1";
        public const string TINYJPN_KEYBOARD = @"2";
        public const string NUM_KEYBOARD = @"3";
        public const string MOV_KEYBOARD = @"4";
        public const string MOUSE_KEYBOARD = @"5";
        public const string SETTING_KEYBOARD = @"6";

        //パケットコマンドの整数
        public const int ENG_KEYBOARD_INT = 0;
        public const int JPN_KEYBOARD_INT = 1;
        public const int TINYJPN_KEYBOARD_INT = 2;
        public const int NUM_KEYBOARD_INT = 3;
        public const int MOV_KEYBOARD_INT = 4;
        public const int MOUSE_KEYBOARD_INT = 5;
        public const int SETTING_KEYBOARD_INT = 6;

        /// <summary>
        /// Action codes are matched as text, e.g. MOUSE_MOV_ACTION.ToString() gives "2" for the
        /// second section.
        /// </summary>
        public const int COMMON_ACTION = 1;
        public const int MOUSE_MOV_ACTION = 2;
        public const int MOUSE_MOVKEY_ACTION = 3;
        public const int MOUSE_WHEEL_ACTION = 4;
        public const int MOUSE_X_WHEEL_ACTION = 5;
        public const int MOUSE_Y_WHEEL_ACTION = 6;

        //セクション区切り文字
        public const char SECTION_DEVIDE = '/';

        //コンテンツ区切り文字
        public const char CONTENTS_DEVIDE = ',';

        //パケット終端文字
        public const char PACKET_END = ';';
    }
}
