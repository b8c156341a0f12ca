using Microsoft.Win32;
using System;
using System.Security.Cryptography;
using System.Text;
using RennorexTray;

namespace TrayRennoRex
{
    // ライセンス情報を管理するクラス
    class License
    {
        private const string CRYP_PASSWD = "LICENSE_KEY_PLACEHOLDER";
        private const string CRYP_KEYSTR = "rennorex standard";
        /// <summary>
        /// Trial length in days. checkRegistryKey fails once DiffDays reaches this value, so
        /// whole-day differences 0 through 6 pass.
        /// </summary>
        private const int CRYP_DEMODAYS = 7;

        /// <summary>
        /// All trial and activation state lives under this HKCU key: iDate is first run, kDate and
        /// license_key are written on activation.
        /// </summary>
        const string HKEY_CURRENT_USER_RENNOREX = @"Software\evvaLin\TrayRennoRex";
        const string HKEY_IDATE = "iDate";
        const string HKEY_KDATE = "kDate";
        const string HKEY_LKEYS = "license_key";


        private static License license;

        private License() { }

        /// <summary>
        /// Lazily creates the single instance; there is no locking.
        /// </summary>
        public static License GetInstance()
        {
            if (license == null)
            {
                license = new License();
                license.Initiallize();
            }
            return license;
        }

        private void Initiallize()
        {

        }

        // 初回起動日チェック
        public static bool AppRegSetting()
        {
            RegistryKey subKey = Registry.CurrentUser.OpenSubKey(HKEY_CURRENT_USER_RENNOREX, false);

            // No key at all means first run: only the install date is recorded. The startup
            // shortcut is created only when the key exists but iDate is missing.
            if (subKey == null)
            {
                return SetRegInstallDay();
            }

            if (subKey.GetValue(HKEY_IDATE) == null)
            {
                SetRegInstallDay();
                // スタートアップ起動の設定
                Startup.CreateStartUpLink();
            }
            subKey.Close();
            return true;
        }

        /// <summary>
        /// 初回起動日を更新
        /// </summary>
        /// <returns></returns>
        public static bool SetRegInstallDay()
        {
            string sCreateKey = HKEY_CURRENT_USER_RENNOREX;
            string sIdate = HKEY_IDATE;
            // Written with the current culture and read back by DateTime.Parse in
            // checkRegistryKey, so both sides must use the same culture.
            string sDateTime = DateTime.Now.ToString();

            try
            {
                RegistryKey hKey = Registry.CurrentUser.CreateSubKey(sCreateKey);
                hKey.SetValue(sIdate, sDateTime);

                hKey.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }

        // ライセンス情報をチェック
        public static bool checkRegistryKey()
        {
            // Only NullReferenceException is handled; exceptions from the registry, the string
            // casts or DateTime.Parse reach the caller.
            try
            {
                RegistryKey subKey = Registry.CurrentUser.OpenSubKey(HKEY_CURRENT_USER_RENNOREX, false);

                if (subKey == null)
                {
                    Console.WriteLine("システムの設定エラーです。（レジストリ）");
                    return false;
                }

                // 登録したキー名と値の取得を確認する。
                String blicensekey = (string)subKey.GetValue(HKEY_KDATE);
                String bkeystring = (string)subKey.GetValue(HKEY_LKEYS);
                // Activation wins when both values exist and license_key decrypts to text whose
                // part before the first ';' equals CRYP_KEYSTR; the trial date is then not read.
                if (blicensekey != null && bkeystring != null)
                {
                    String checkstr = DecryptString(bkeystring, CRYP_PASSWD);
                    if (checkstr != null && checkstr.Split(';')[0] == CRYP_KEYSTR)
                    {
                        subKey.Close();
                        return true;
                    }
                }

                //　インストールされた日付を取得
                String bdate = (string)subKey.GetValue(HKEY_IDATE);
                // A missing install date counts as expired.
                if (bdate == null)
                {
                    Console.WriteLine("システムの設定エラーです。（レジストリ：最初の起動日）");
                    subKey.Close();
                    return false;
                }
                subKey.Close();

                // 日付情報の解析
                DateTime itime = DateTime.Parse(bdate);
                DateTime ntime = DateTime.Now;

                // 7日以上の差かどうか
                if (DiffDays(itime, ntime) >= CRYP_DEMODAYS) return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return true;
        }

        // ライセンス情報をレジストリにセットして正当性をチェック
        public static bool checkLicenseKey(String licensekey)
        {
            // Exact, case-sensitive comparison with CRYP_PASSWD.
            if (licensekey != CRYP_PASSWD)
            {
                Console.WriteLine("ライセンスキーに誤りがあります。");
                return false;
            }

            string sCreateKey = HKEY_CURRENT_USER_RENNOREX;
            string sDateTime = DateTime.Now.ToString();

            // The literal prefix must match CRYP_KEYSTR, since checkRegistryKey compares the part
            // before ';' with that constant.
            String estr = EncryptString("rennorex standard;" + sDateTime, CRYP_PASSWD);
            if (estr == null)
            {
                Console.WriteLine("ライセンスキーの暗号化に失敗しました。");
                return false;
            }

            try
            {
                RegistryKey hKey = Registry.CurrentUser.CreateSubKey(sCreateKey);
                hKey.SetValue(HKEY_KDATE, sDateTime);
                hKey.SetValue(HKEY_LKEYS, estr);

                hKey.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 文字列をパスワードから作成したキーで暗号化する
        /// </summary>
        /// <param name="sourceString">暗号化する文字列</param>
        /// <param name="password">パスワード</param>
        /// <returns>暗号化された文字列</returns>
        public static string EncryptString(string sourceString, string password)
        {
            //RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();

            //パスワードから共有キーと初期化ベクタを作成
            byte[] key, iv;
            // Key and IV both come from the password with a fixed salt, so the same input always
            // gives the same output; DecryptString must derive them the same way.
            GenerateKeyFromPassword(
                password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に変換する
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);

            //対称暗号化オブジェクトの作成
            ICryptoTransform encryptor = rijndael.CreateEncryptor();
            //バイト型配列を暗号化する
            byte[] encBytes =
                encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //リソースを解放する
            encryptor.Dispose();

            //バイト型配列を文字列に変換して返す
            return System.Convert.ToBase64String(encBytes);
        }

        /// <summary>
        /// 暗号化された文字列をパスワードから作成したキーで復号化する
        /// </summary>
        /// <param name="sourceString">暗号化された文字列</param>
        /// <param name="password">パスワード</param>
        /// <returns>復号化された文字列</returns>
        public static string DecryptString(string sourceString, string password)
        {
            //RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();

            //パスワードから共有キーと初期化ベクタを作成
            byte[] key, iv;
            // Any change to salt, iteration count or sizes in GenerateKeyFromPassword makes stored
            // license_key values undecryptable.
            GenerateKeyFromPassword(
                password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に戻す
            byte[] strBytes;
            try
            {
                // Text that is not Base64 yields null, which checkRegistryKey treats as not
                // activated.
                strBytes = System.Convert.FromBase64String(sourceString);
            }
            catch (FormatException)
            {
                System.Console.Write("復号化のエラー\n");
                return null;
            }

            //対称暗号化オブジェクトの作成
            ICryptoTransform decryptor = rijndael.CreateDecryptor();
            //バイト型配列を復号化する
            //復号化に失敗すると例外CryptographicExceptionが発生
            byte[] decBytes;
            try
            {
                // A wrong key or damaged data raises CryptographicException here, and the method
                // returns null.
                decBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            }
            catch (CryptographicException)
            {
                System.Console.Write("復号化のエラー\n");
                decryptor.Dispose();
                return null;
            }
            //リソースを解放する
            decryptor.Dispose();

            //バイト型配列を文字列に戻して返す
            return System.Text.Encoding.UTF8.GetString(decBytes);
        }

        /// <summary>
        /// パスワードから共有キーと初期化ベクタを生成する
        /// </summary>
        /// <param name="password">基になるパスワード</param>
        /// <param name="keySize">共有キーのサイズ（ビット）</param>
        /// <param name="key">作成された共有キー</param>
        /// <param name="blockSize">初期化ベクタのサイズ（ビット）</param>
        /// <param name="iv">作成された初期化ベクタ</param>
        private static void GenerateKeyFromPassword(string password, int keySize,
            out byte[] key, int blockSize, out byte[] iv)
        {
            //パスワードから共有キーと初期化ベクタを作成する
            //saltを決める
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("saltは必ず8バイト以上");
            //Rfc2898DeriveBytesオブジェクトを作成する
            System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes =
                new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);
            //反復処理回数を指定する デフォルトで1000回
            deriveBytes.IterationCount = 1000;

            //共有キーと初期化ベクタを生成する
            key = deriveBytes.GetBytes(keySize / 8);
            // Key and IV are read in order from one derived stream, so swapping the calls changes
            // both. With RijndaelManaged defaults of 256 and 128 bits, the first 32 bytes are the
            // key and the next 16 the IV. Rfc2898DeriveBytes rejects salts under 8 bytes.
            iv = deriveBytes.GetBytes(blockSize / 8);
        }

        /// <summary>
        /// TimeSpan.Days truncates: 6 days 23 hours gives 6, still in trial; exactly 7 days gives 7
        /// and the trial ends.
        /// </summary>
        static Int32 DiffDays(DateTime oldDate, DateTime newDate)
        {
            TimeSpan span = newDate - oldDate;
            Int32 days = span.Days;

            Console.WriteLine("Difference in days: {0} ", days);

            return days;
        }

    }
}
