// Stand-in for the ERP client library's import helpers: the interfaces that a process form's
// transaction implements, and the helper that picks local files and uploads them to the server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Epicor.ServiceModel.Utilities;
using Ice.Core;
using Ice.Lib.Framework;

namespace Erp.UI.Lib
{
    public interface IEpiTransactionImport
    {
        void Generate();
        bool GetDefaults();
        bool SaveDefaults();
        bool RemoveDefaults(string paramSetID);
    }

    public interface IEpiTranBehavior
    {
        EpiBaseForm EpiBaseForm { get; set; }
        void PushStatusText(string text, bool hourGlass);
        void PopStatus();
        Session CoreSession { get; }
    }

    public class ImportFileHelper
    {
        /// <summary>Seam: when set, answers in place of the file dialog (a test sets FileName).</summary>
        public static Func<OpenFileDialog, DialogResult> Answer;

        private readonly IEpiTranBehavior tran;

        public ImportFileHelper(IEpiTranBehavior tran)
        {
            this.tran = tran;
        }

        public string FileFilter { get; set; }
        public bool DisplayMessage { get; set; }
        public bool MultiSelect { get; set; }
        public List<string> ImportFileList { get; set; } = new List<string>();

        public event EventHandler FileTransferComplete;

        /// <summary>Shows the local file dialog, keeps the chosen files, and calls back with the dialog's result.</summary>
        public void BrowseForImportFile(Action<DialogResult> dialogClosed)
        {
            using (var dialog = new OpenFileDialog { Filter = FileFilter, Multiselect = MultiSelect })
            {
                DialogResult result = Answer != null ? Answer(dialog) : dialog.ShowDialog();
                if (result == DialogResult.OK)
                    ImportFileList = dialog.FileNames.ToList();
                dialogClosed(result);
            }
        }

        /// <summary>Copies the listed files into the server's UserData folder, then raises FileTransferComplete.</summary>
        public void StartImport()
        {
            string folder = tran.CoreSession.GetFolder(SpecialFolder.UserData);
            foreach (string file in ImportFileList)
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            tran.EpiBaseForm.IsEpiReadOnly = true;
            FileTransferComplete?.Invoke(this, EventArgs.Empty);
        }
    }
}
