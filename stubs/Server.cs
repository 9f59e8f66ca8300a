// Stand-in for the application server and its service channel: a session is made on a folder of
// this machine that stands for the server's file system, with a sub folder for each special folder
// and the small data files that the README describes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Epicor.ServiceModel.Channels;
using Epicor.ServiceModel.Utilities;
using Ice.Contracts;
using Ice.Core;

namespace Epicor.ServiceModel.Utilities
{
    public enum SpecialFolder { CommonDesktopDirectory, UserData }
}

namespace Ice.Core
{
    public class Session
    {
        public Session(string serverFolder)
        {
            ServerFolder = Path.GetFullPath(serverFolder);
            foreach (SpecialFolder folder in Enum.GetValues(typeof(SpecialFolder)))
                Directory.CreateDirectory(GetFolder(folder));
        }

        public string ServerFolder { get; }

        public string GetFolder(SpecialFolder folder) => Path.Combine(ServerFolder, folder.ToString());

        /// <summary>A data file of the server folder: '|'-separated lines, the first naming the columns.</summary>
        public List<string[]> ReadList(string fileName)
        {
            string path = Path.Combine(ServerFolder, fileName);
            return File.Exists(path)
                ? File.ReadAllLines(path).Where(l => l.Trim().Length > 0).Select(l => l.Split('|').Select(p => p.Trim()).ToArray()).ToList()
                : new List<string[]>();
        }
    }
}

namespace Epicor.ServiceModel.Channels
{
    public abstract class ImplBase : IDisposable
    {
        public Session Session { get; internal set; }
        public void Dispose() { }
    }

    public abstract class ImplBase<TContract> : ImplBase where TContract : class
    {
        public static string UriPath => typeof(TContract).Name;
    }
}

namespace Ice.Lib.Framework
{
    public static class WCFServiceSupport
    {
        public static T CreateImpl<T>(Session session, string uriPath) where T : ImplBase, new()
        {
            return new T { Session = session };
        }
    }
}

namespace Ice.Contracts
{
    public interface ServerPathSvcContract
    {
        bool ServerDirectoryExists(SpecialFolder folder, string subPath);
    }
}

namespace Ice.Proxy.Lib
{
    public class ServerPathImpl : ImplBase<ServerPathSvcContract>, ServerPathSvcContract
    {
        public bool ServerDirectoryExists(SpecialFolder folder, string subPath)
        {
            return Directory.Exists(Path.Combine(Session.GetFolder(folder), subPath));
        }
    }
}

namespace Ice.Lib.ServerDialogs
{
    /// <summary>Shows the folders below a special folder of the server; gives the chosen one relative to it.</summary>
    public class FolderDialog
    {
        /// <summary>Seam: when set, answers in place of the dialog (a test sets SelectedSubPath).</summary>
        public static Func<FolderDialog, DialogResult> Answer;

        private readonly string root;

        public FolderDialog(Session session, SpecialFolder folder)
        {
            root = session.GetFolder(folder);
        }

        public string Text { get; set; }

        public string SelectedSubPath { get; set; } = string.Empty;

        public DialogResult ShowDialog()
        {
            if (Answer != null)
                return Answer(this);
            var tree = new TreeView { Dock = DockStyle.Fill, PathSeparator = Path.DirectorySeparatorChar.ToString() };
            tree.AfterSelect += (s, e) => SelectedSubPath = e.Node.FullPath;
            AddFolders(tree.Nodes, root);
            using (var dialog = new Form { Text = Text, Size = new System.Drawing.Size(320, 360), StartPosition = FormStartPosition.CenterParent })
            {
                dialog.Controls.Add(tree);
                dialog.Controls.Add(new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom });
                dialog.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom });
                return dialog.ShowDialog();
            }
        }

        private static void AddFolders(TreeNodeCollection nodes, string folder)
        {
            foreach (string sub in Directory.GetDirectories(folder))
                AddFolders(nodes.Add(Path.GetFileName(sub)).Nodes, sub);
        }
    }
}
