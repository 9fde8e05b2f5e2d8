using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace WebBrowserManageHepler
{
    public static class WebBrowserManage
    {
        /// <summary>
        /// Sets the exe's FEATURE_BROWSER_EMULATION value under HKCU, so the WebBrowser control
        /// renders as that IE version (11 gives 11001).
        /// </summary>
        public static void SetWebBrowserFeatures(int ieVersion)
        {
            string exeName = Process.GetCurrentProcess().ProcessName + ".exe";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION"))
            {
                key.SetValue(exeName, ieVersion * 1000 + 1, RegistryValueKind.DWord);
            }
        }
    }
}
