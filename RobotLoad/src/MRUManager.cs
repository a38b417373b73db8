using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RobotLoad
{
    /// <summary>
    /// A form that opens files picked from the recent files list.
    /// </summary>
    public interface IMRUClient
    {
        void OpenMRUFile(string filePath);
    }

    /// <summary>
    /// Keeps the most recently used files in the registry and lists them in the Recent menu.
    /// </summary>
    public class MRUManager
    {
        private const int MaxFiles = 10;
        private IMRUClient owner;
        private ToolStripMenuItem recentMenu;
        private String registryPath;
        private List<String> files = new List<String>();
        private int maxDisplayNameLength = 40;

        /// <summary>
        /// Longest file path shown in the menu, longer paths are shortened in the middle.
        /// </summary>
        public int MaxDisplayNameLength
        {
            get { return maxDisplayNameLength; }
            set { maxDisplayNameLength = value; this.FillMenu(); }
        }

        /// <summary>
        /// Reads the stored file list and fills the Recent menu
        /// </summary>
        /// <param name="owner">Form that opens a clicked file</param>
        /// <param name="recentMenu">Menu item that lists the files</param>
        /// <param name="fileMenu">File menu, holding the recent menu</param>
        /// <param name="registryPath">Key under HKEY_CURRENT_USER for the list</param>
        public void Initialize(IMRUClient owner, ToolStripMenuItem recentMenu, ToolStripMenuItem fileMenu, String registryPath)
        {
            this.owner = owner;
            this.recentMenu = recentMenu;
            this.registryPath = registryPath + "\\MRU";
            this.Load();
            this.FillMenu();
        }

        /// <summary>
        /// Puts the file on top of the list and stores the list
        /// </summary>
        public void Add(String filePath)
        {
            files.RemoveAll(f => String.Equals(f, filePath, StringComparison.OrdinalIgnoreCase));
            files.Insert(0, filePath);
            if (files.Count > MaxFiles)
            {
                files.RemoveRange(MaxFiles, files.Count - MaxFiles);
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath))
            {
                for (int i = 0; i < files.Count; i++)
                {
                    key.SetValue("File" + (i + 1), files[i]);
                }
            }
            this.FillMenu();
        }

        private void Load()
        {
            files.Clear();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryPath))
            {
                for (int i = 1; key != null && i <= MaxFiles; i++)
                {
                    String file = key.GetValue("File" + i) as String;
                    if (!String.IsNullOrEmpty(file))
                    {
                        files.Add(file);
                    }
                }
            }
        }

        private void FillMenu()
        {
            recentMenu.DropDownItems.Clear();
            for (int i = 0; i < files.Count; i++)
            {
                String file = files[i];
                ToolStripMenuItem item = new ToolStripMenuItem(String.Format("&{0} {1}", i + 1, GetDisplayName(file)));
                item.ToolTipText = file;
                item.Click += delegate { owner.OpenMRUFile(file); };
                recentMenu.DropDownItems.Add(item);
            }
            recentMenu.Enabled = files.Count > 0;
        }

        private String GetDisplayName(String file)
        {
            if (file.Length <= maxDisplayNameLength)
            {
                return file;
            }
            // keep the file name and as much of the start of the path as fits
            String name = Path.GetFileName(file);
            int head = Math.Max(0, maxDisplayNameLength - name.Length - 4);
            return file.Substring(0, head) + "...\\" + name;
        }
    }
}
