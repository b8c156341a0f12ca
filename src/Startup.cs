/*
 * Creates and removes Windows shortcuts to the running executable in the current user's Startup
 * and Desktop folders. Both paths are built from the entry assembly's name plus ".lnk", and both
 * create methods go through CreateShortcutLink, which leaves an existing file alone.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TrayRennoRex
{
    class Startup
    {
        private Startup() {
        }

        public static void CreateStartUpLink() {
            CreateShortcutLink(GetStartUpLinkPath());
        }

        public static void DeleteStartUpLink() {
            String linkPath = GetStartUpLinkPath();

            if (File.Exists(linkPath)) {
                File.Delete(linkPath);
            }
        }

        public static String GetStartUpLinkPath() {

            String titleName = GetAssemblyTitle() + ".lnk";

            // e.g. an entry assembly named App gives App.lnk inside the Startup folder.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), titleName);
        }

        public static void CreateDeskTopLink() {
            CreateShortcutLink(GetDeskTopLinkPath());
        }

        public static void DeleteDeskTopLink() {
            String linkPath = GetDeskTopLinkPath();

            if (File.Exists(linkPath)) {
                File.Delete(linkPath);
            }
        }

        public static String GetDeskTopLinkPath() {

            String titleName = GetAssemblyTitle() + ".lnk";

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), titleName);
        }

        public static String GetAssemblyTitle() {
            return Assembly.GetEntryAssembly().GetName().Name;
        }

        public static int CreateShortcutLink(String shortcutPath) {
           // Returns 1 without rewriting when a file already exists at the path, and 0 after
           // saving a new shortcut.
           if (File.Exists(shortcutPath)) { return 1; }
           String exePath = Application.ExecutablePath;
           dynamic shell;
           dynamic shortCut;
           // The shortcut is built through the COM class with this CLSID, called late-bound
           // through dynamic.
           Type shellType = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
           shell = Activator.CreateInstance(shellType);
           shortCut = shell.CreateShortcut(shortcutPath);
           shortCut.TargetPath = exePath;
           // ",0" selects the first icon resource in the executable.
           shortCut.IconLocation = Application.ExecutablePath + ",0";
           shortCut.Description = Assembly.GetEntryAssembly().GetName().Name;
           shortCut.Save();
           // Releases the COM objects explicitly, the shortcut before the shell that created it.
           Marshal.FinalReleaseComObject(shortCut);
           Marshal.FinalReleaseComObject(shell);

           return 0;
        }

    }
}
