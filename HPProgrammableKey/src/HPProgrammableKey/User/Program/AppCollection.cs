using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace HPProgrammableKey.User.Program
{
    /// <summary>
    /// Lists the applications a user can put on the key: the shortcuts of the all-users and of the
    /// current user's Start Menu Programs folders, with their icons.
    /// </summary>
    [ComVisible(true)]
    [Guid("9245A1CC-3E20-4646-9ABD-AB830028C1DE")]
    public class AppCollection : IAppCollection
    {
        /// <summary>
        /// Saves each shortcut's icon as a PNG named after the shortcut in iconFolderPath.
        /// </summary>
        /// <returns>A JSON array with one object per app: its Name, its Path (the shortcut file) and
        /// its Icon (the PNG's path).</returns>
        public string GetAllAppInfo(string iconFolderPath)
        {
            var apps = new List<object>();
            Directory.CreateDirectory(iconFolderPath);

            foreach (Environment.SpecialFolder folder in new[] { Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolder.ApplicationData })
            {
                string programsPath = Path.Combine(Environment.GetFolderPath(folder), "Microsoft", "Windows", "Start Menu", "Programs");
                if (!Directory.Exists(programsPath))
                {
                    continue;
                }

                foreach (string shortcutPath in Directory.GetFiles(programsPath, "*.lnk", SearchOption.AllDirectories))
                {
                    string name = Path.GetFileNameWithoutExtension(shortcutPath);
                    string iconPath = Path.Combine(iconFolderPath, name + ".png");
                    using (Icon icon = Icon.ExtractAssociatedIcon(shortcutPath))
                    using (Bitmap bitmap = icon.ToBitmap())
                    {
                        bitmap.Save(iconPath, ImageFormat.Png);
                    }
                    apps.Add(new { Name = name, Path = shortcutPath, Icon = iconPath });
                }
            }

            return JsonConvert.SerializeObject(apps);
        }
    }
}
