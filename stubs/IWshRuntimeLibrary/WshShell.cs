// Stand-in for the Windows Script Host's COM library (IWshRuntimeLibrary), which is absent where
// there is no COM. It keeps only the shortcut calls: WshShell.CreateShortcut(path) gives a
// shortcut whose TargetPath is read from the file at that path, when there is one, and written
// to it by Save(). The file holds the target path as plain text, not the Windows .lnk format.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }

        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }

        private class WshShortcut : IWshShortcut
        {
            private readonly string fullName;

            public WshShortcut(string fullName)
            {
                this.fullName = fullName;
                this.TargetPath = File.Exists(fullName) ? File.ReadAllText(fullName).Trim() : string.Empty;
            }

            public string TargetPath { get; set; }

            public void Save()
            {
                File.WriteAllText(this.fullName, this.TargetPath);
            }
        }
    }
}
