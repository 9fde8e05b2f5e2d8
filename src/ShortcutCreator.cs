using System;
using System.IO;

namespace ShortcutCreatHelper
{
    public static class ShortcutCreator
    {
        /// <summary>
        /// Writes an Internet shortcut (name.url) to the target on the desktop, creating the
        /// desktop folder when it is missing.
        /// </summary>
        public static void CreateShortcutOnDesktop(string name, string target, string description, string icon)
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (desktop.Length == 0)
            {
                desktop = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Desktop");
            }
            Directory.CreateDirectory(desktop);
            string content = "[InternetShortcut]\r\nURL=" + new Uri(target).AbsoluteUri + "\r\n";
            if (!string.IsNullOrEmpty(icon))
            {
                content += "IconFile=" + icon + "\r\nIconIndex=0\r\n";
            }
            File.WriteAllText(Path.Combine(desktop, name + ".url"), content);
        }
    }
}
