using System;
using System.IO;
using System.Windows.Forms;

namespace TrayRennoRex
{
    /// <summary>
    /// m_bIsSave is const false, so every write method returns without touching the disk.
    /// </summary>
    class Logger
    {
        /// <summary>
        /// ログファイル保存する場合は True
        /// </summary>
        public const bool m_bIsSave = false;
        /// <summary>
        /// Resolved against Application.StartupPath; the file is only appended to, never truncated.
        /// </summary>
        public static string m_sFileName = "log.txt";

        /// <summary>
        /// ログファイル保存する場合は True
        /// </summary>
        /// <returns></returns>
        public static bool IsSave()
        {
            return m_bIsSave;
        }
        /// <summary>
        /// ログファイルのパス名を返す
        /// </summary>
        /// <returns></returns>
        public static string GetLogFileName()
        {
            return Application.StartupPath + "\\" + m_sFileName;
        }
        /// <summary>
        /// 現在時刻の文字列を返す(ログ用の書式)
        /// </summary>
        /// <returns></returns>
        public static string GetDateTime()
        {
            // In a custom format '/' becomes the current culture's date separator. The trailing
            // space separates the timestamp from the message.
            return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ");
        }
        /// <summary>
        /// テキストファイル出力(行) 変数付きはstringのFormatを使うこと
        /// </summary>
        /// <param name="message">出力する文字</param>
        public static void WriteLine(string message)
        {
            // WriteLine goes through Write and gets a timestamp; Append writes the text without
            // one.
            if (IsSave())
                Write(message + Environment.NewLine);
        }
        /// <summary>
        /// テキストファイル出力(行) 変数付きはstringのFormatを使うこと
        /// </summary>
        public static void Append(string message)
        {
            if (IsSave())
            {
                File.AppendAllText(GetLogFileName(), message);
            }
        }
        /// <summary>
        /// テキストファイル出力
        /// </summary>
        public static void Write(string message)
        {
            if (IsSave())
            {
                string output = GetDateTime() + message;
                File.AppendAllText(GetLogFileName(), output);
            }
        }
    }
}
