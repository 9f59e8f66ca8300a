/*
 * Runs a server-side status-import process from a parameter screen. The user chooses between a
 * server folder (SelectionMethod "D") and local response files. TransactionLoad builds the adapter
 * and the file helper, binds the parameter row and hooks its column events, so it must run before
 * any other member. ReportParms_ColumnChanging checks each path the user types or picks. Generate
 * then either runs the process directly or uploads the chosen files; the helper's completion event
 * records the uploaded names and runs the process. The isCodeChangeDispFileName flag is shared
 * state that lets code write the display column without triggering that validation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.ServerDialogs;
using Ice.Lib.ExceptionProxy;
using Ice.Proxy.Lib;
using Ice.Core;
using Ice.Contracts;
using ERP = Erp;
using Erp.Contracts.Proc.EInvStatusImport;
using Erp.UI.Lib;

using Epicor.ServiceModel.Channels;
using Epicor.ServiceModel.Utilities;
using Epicor.Utilities;

namespace Erp.UI.Proc.EInvStatusImport
{
    /// <summary>
    /// Besides the procedure base, the class implements the import and behavior interfaces; the
    /// behavior members at the end only forward to inherited members.
    /// </summary>
    public class Transaction : Ice.Lib.Framework.EpiProcedureTrans, Erp.UI.Lib.IEpiTransactionImport, Erp.UI.Lib.IEpiTranBehavior
    {
        #region Override UI Action Method

        /// <summary>
        /// Created in TransactionLoad. Every adapter override, Dispose and the column handlers
        /// reach it, so none of them can work before the screen has loaded.
        /// </summary>
        private Erp.Adapters.EInvStatusImportAdapter adapter;
        /// <summary>
        /// Its ImportFileList is filled either by the browse dialog or, in Generate, by splitting
        /// ResponseFilePathList. MultiSelect is off, so a browse yields one file.
        /// </summary>
        private Erp.UI.Lib.ImportFileHelper importFileHelper;
        /// <summary>
        /// Set to true around code-driven writes to ResponseFileListDisplay so
        /// ReportParms_ColumnChanging skips its checks, then reset to false.
        /// </summary>
        internal bool isCodeChangeDispFileName = false;
        /// <summary>
        /// Root for the server folder checks and for FolderDialog, whose SelectedSubPath is what
        /// ArchiveFileLocation and folder-mode ResponseFileListDisplay hold.
        /// </summary>
        SpecialFolder specialFolder = Epicor.ServiceModel.Utilities.SpecialFolder.CommonDesktopDirectory;
        #endregion

        #region TransactionCreate

        public Transaction(object Sender)
            : base(Sender)
        {
        }

        public override void TransactionLoad()
        {
			// The adapter has to exist before loadEpiDataView below, which binds the view to one
			// of the adapter's tables.
			adapter = new Erp.Adapters.EInvStatusImportAdapter(this);
			// Fire pre-processing node to check security
			PreTransactionLoad(this);

            importFileHelper = new ImportFileHelper(this);
            importFileHelper.FileFilter = EpiString.GetString("StatusImportFile");
            importFileHelper.DisplayMessage = false;
            importFileHelper.MultiSelect = false;
            // Dispose removes this subscription and the two column handlers attached below.
            importFileHelper.FileTransferComplete += importFileHelper_FileTransferComplete;
            loadEpiDataView(ReportParmsView, "ReportParam", adapter.ProcData.EInvStatusImportParam, false);
            adapter.BOConnect();
            adapter.ProcData.EInvStatusImportParam.ColumnChanging += this.ReportParms_ColumnChanging;
            adapter.ProcData.EInvStatusImportParam.ColumnChanged += this.ReportParms_ColumnChanged;
            // Loads the parameter row first; the read-only rules are added after it.
            GetNewParameters();
            setupRowRules();
        }

        private void clearFileList()
        {
            // Without a current row, the row indexer below would fail, so the method returns and
            // does nothing.
            if (!ReportParmsView.HasRow || ReportParmsView.dataView.Count < 0)
            { return; }
            // The flag must be set first. Otherwise, blanking a display value that is not empty
            // would run the checks: in file mode the empty list is rejected with
            // ResponseFileMustBeSelected, and the change would be cancelled.
            isCodeChangeDispFileName = true;
            ReportParmsView.dataView[ReportParmsView.Row]["ResponseFileList"] = string.Empty;
            ReportParmsView.dataView[ReportParmsView.Row]["ResponseFileListDisplay"] = string.Empty;
            ReportParmsView.dataView[ReportParmsView.Row]["ResponseFilePathList"] = string.Empty;
            isCodeChangeDispFileName = false;
        }

        /// <summary>
        /// Three rules work together. AgentSchedNum = 0 locks RecurringTask, while AgentTaskNum
        /// &gt; 0 or any SelectionMethod other than "D" locks AgentSchedNum. A schedule can
        /// therefore be picked only in folder mode and only before a task number is set.
        /// </summary>
        private void setupRowRules()
        {
            RowRule rrAgentSchedNumZero = new RowRule("AgentSchedNum", RuleCondition.EQUALTO, 0);
            rrAgentSchedNumZero.AddAction(RuleAction.AddControlSettings(this, "ReportParam.RecurringTask", SettingStyle.READONLY));
            ReportParmsView.AddRowRule(rrAgentSchedNumZero);

            RowRule rrAgentTaskZero = new RowRule("AgentTaskNum", RuleCondition.GREATERTHAN, 0);
            rrAgentTaskZero.AddAction(RuleAction.AddControlSettings(this, "ReportParam.AgentSchedNum", SettingStyle.READONLY));
          ReportParmsView.AddRowRule(rrAgentTaskZero);

          RowRule rrSelectionMethodisFile = new RowRule("SelectionMethod", RuleCondition.NOTEQUALTO, "D");
          rrSelectionMethodisFile.AddAction(RuleAction.AddControlSettings(this, "ReportParam.AgentSchedNum", SettingStyle.READONLY));
          ReportParmsView.AddRowRule(rrSelectionMethodisFile);
        }

        #region UI Events
        protected override void OnButtonClick(string EpiBinding)
        {
            // Both browse buttons end by writing a column, so the ColumnChanging checks run on the
            // result.
            switch (EpiBinding)
            {
              case "ReportParam.SelectFileList":
                  getImportResponseFiles();
                break;
              case "ReportParam.ArchiveFileLocation":
                  getDirectory("ArchiveFileLocation");
                  break;
              default:
                  break;
            }
        }
        #endregion

        #region Adapter Override Methods

        protected override string adapterGetTokenList(string tokenDataType)
        {
            return adapter.GetTokenList(tokenDataType);
        }

        protected override void adapterRunDirect()
        {
			// Called before each direct run, agent submit and task save, so all three paths share
			// the same pre-submit step.
			preSubmit();
            adapter.RunDirect();
        }

        protected override void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
			preSubmit();
            adapter.SubmitToAgent(agentID, agentSchedNum, agentTaskNum);
        }

        protected override void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            adapter.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
        }

        #endregion
        #region Dispose
        public override void Dispose(bool disposing)
        {
            // If TransactionLoad never ran, removing the handlers throws on the missing adapter.
            // The catch reports it with the form name, and base disposal still runs.
            if (disposing)
            {
                //CLIENT SIDE CLEANUP CODE
                try
                {
                    adapter.ProcData.EInvStatusImportParam.ColumnChanging -= this.ReportParms_ColumnChanging;
                    adapter.ProcData.EInvStatusImportParam.ColumnChanged -= this.ReportParms_ColumnChanged;
                    importFileHelper.FileTransferComplete -= importFileHelper_FileTransferComplete;
                }
                catch
                {
                    EpiMessageBox.Show(EpiString.GetString(EpiString.Constants.EventDeregError) + this.Name);
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        protected override void adapterClearDataSets()
        {
            try
            {
                // A failure here is shown to the user and not rethrown.
                adapter.clearData();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        #endregion

        #region Default Logic (for all processes!)

        /// <summary>
        /// Retrieve Defaults for new report
        /// </summary>
        /// <returns></returns>
        public bool GetDefaults()
        {
            // The view is notified only when it has a row, so the bound controls redisplay the
            // loaded defaults.
            bool seedData = adapter.GetDefaults();
            if (ReportParmsView.dataView.Count > 0)
                ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));

            return seedData;
        }

        /// <summary>
        /// Save defaults for report
        /// </summary>
        /// <returns></returns>
        public bool SaveDefaults()
        {
            return adapter.SaveDefaults();
        }


        /// <summary>
        /// Remove defaults for report
        /// </summary>
        /// <param name="paramSetID"></param>
        /// <returns></returns>
        public bool RemoveDefaults(string paramSetID)
        {
            return adapter.RemoveDefaults(paramSetID);
        }
        #endregion

        public void Generate()
        {
            // Both modes first check that the archive folder in the first row exists under the
            // special folder. If it does not, nothing runs.
            using (ServerPathImpl serverPath = WCFServiceSupport.CreateImpl<ServerPathImpl>(CoreSession, ImplBase<ServerPathSvcContract>.UriPath))
            {
                if (!serverPath.ServerDirectoryExists(specialFolder, ReportParmsView.dataView[0]["ArchiveFileLocation"].ToString()))
                {
                    EpiMessageBox.Show(EpiString.GetString("InvalidArchiveFolderLocation"), EpiString.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return; //UI application behavior for invalid archive folder
                }
            }
            // Folder mode runs the process on the server right away. File mode has to upload the
            // files first.
            if(ReportParmsView.dataView[ReportParmsView.Row]["SelectionMethod"].ToString().KeyEquals("D"))
            {
                try
                {
                  // Disposing this scope pops the Submitting status once RunDirect returns or
                  // throws.
                  using (PushDisposableStatusText(EpiString.GetString("Submitting"), true))
                  {
                    RunDirect("Generate");
                  }
                  PushDisposableStatusText(EpiString.GetString("SubmitProcess"), true); //This should clear the Submitting message.
                }

                catch (Exception ex)
                {
                    ExceptionBox.Show(ex);
                }
            }
            else
            {
                // Empty entries are dropped: "C:\in\a.xml;;C:\in\b.xml" gives two paths, and ";"
                // gives none, which is stopped by the check below.
                importFileHelper.ImportFileList = new List<string>(
                    ReportParmsView.dataView[0]["ResponseFilePathList"].ToString().Split(
                    new char[] { ';' },
                    StringSplitOptions.RemoveEmptyEntries));
                if(importFileHelper.ImportFileList.Count == 0)
                { 
                  EpiMessageBox.Show(EpiString.GetString("ResponseFileMustBeSelected"), EpiString.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  return;
                }
                try
                {
                    // The process does not run here; importFileHelper_FileTransferComplete runs it
                    // once the transfer finishes.
                    importFileHelper.StartImport();
                }

                catch (Exception ex)
                {
                    ExceptionBox.Show(ex);
                }

            }
        }

        private void preSubmit()
        {
		}

        protected override bool adapterGetNewParameters()
        {
            return adapter.GetNewParameters();
        }
        #region UI Event Handlers
        /// <summary>
        /// Only ResponseFileListDisplay is checked. Throwing UIException from a ColumnChanging
        /// handler makes the DataTable reject the proposed value, so a bad path is never stored.
        /// </summary>
        private void ReportParms_ColumnChanging(object sender, DataColumnChangeEventArgs ea)
        {
            string colName = ea.Column.ColumnName;
            switch (colName)
            {
              case "ResponseFileListDisplay":
                if (isCodeChangeDispFileName == true) break;
                var fileName = ea.ProposedValue.ToString();
                // Setting an already empty display to empty is let through without any check.
                if (String.IsNullOrEmpty(fileName) && String.IsNullOrEmpty(ea.Row["ResponseFileListDisplay"].ToString()))
                { break; }
                // In folder mode the value must be an existing directory under the special folder.
                // It is then copied into ResponseFileList as typed.
                if (ea.Row["SelectionMethod"].ToString().KeyEquals("D"))
                {
                  using (ServerPathImpl serverPath = WCFServiceSupport.CreateImpl<ServerPathImpl>(CoreSession, ImplBase<ServerPathSvcContract>.UriPath))
                  {
                    if (serverPath.ServerDirectoryExists(specialFolder, fileName))
                    {
                      ea.Row["ResponseFileList"] = fileName;
                    }
                    else
                    {
                      EpiMessageBox.Show(EpiString.GetString("FolderDoesNotExist"), EpiString.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                      throw new UIException();
                    }
                  }
                }
                else
                {
                  // In file mode each entry is trimmed and must exist as a local file; the first
                  // missing one aborts the whole change. For example, " C:\a.xml ; C:\b.xml" is
                  // stored as "C:\a.xml;C:\b.xml".
                  string[] stringParts = fileName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                  for (int tokenCounter = stringParts.GetLowerBound(0); tokenCounter <= stringParts.GetUpperBound(0); tokenCounter++)
                  {
                      stringParts[tokenCounter] = stringParts[tokenCounter].Trim();
                      if (!System.IO.File.Exists(stringParts[tokenCounter]))
                      {
                          EpiMessageBox.Show(EpiString.GetString("FileDoesNotExist"), EpiString.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                          throw new UIException();
                      }
                  }
                 
                 string responseList = string.Join(";", stringParts);
                 if(string.IsNullOrEmpty(responseList))
                 {
                    EpiMessageBox.Show(EpiString.GetString("ResponseFileMustBeSelected"), EpiString.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                     throw new UIException();
                 }
                 // This is the column Generate splits into the upload list.
                 ea.Row["ResponseFilePathList"] = responseList;
                }
                break;

              default:
                  break;
            }
        }

        private void ReportParms_ColumnChanged(object sender, DataColumnChangeEventArgs ea)
        {
          // Ending the edit first commits the new value before any dependent column is changed.
          ea.Row.EndEdit();
          string colName = ea.Column.ColumnName;

          switch (colName)
          {
            case "AgentSchedNum":
              // Keeps the data in line with the rule that locks RecurringTask when there is no
              // schedule.
              if (Convert.ToInt64(ea.ProposedValue) == 0)
              {
                  ea.Row["RecurringTask"] = false;
              }
              ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));
              break;
            case "SelectionMethod":
                // Folder and file values mean different things, so switching modes empties all
                // three list columns.
                clearFileList();
              break;
            default:
              break;
          }
        }

        protected override void adapterGetParamTaskDef()
        {
            adapter.GetParamTaskDef();
        }

        protected override void adapterSaveProcessTask()
        {
            preSubmit();
            adapter.SaveProcessTask();
        }

        private void getImportResponseFiles()
        {
            // Same guard as clearFileList: without a current row there is nothing to fill.
            if (!ReportParmsView.HasRow || ReportParmsView.dataView.Count < 0)
            { return; }
            try
            {
              // Folder mode writes the chosen folder into the display column, which runs the
              // server check. updateDirectorySelection then copies the display into
              // ResponseFileList, even if the dialog was cancelled.
              if (ReportParmsView.dataView[ReportParmsView.Row]["SelectionMethod"].ToString().KeyEquals("D"))
              {
                getDirectory("ResponseFileListDisplay");
                updateDirectorySelection();
              }
              else
              {                
                // File mode browses the local machine. updateFileSelectionDisplayText runs when
                // the dialog closes with a chosen file.
                importFileHelper.BrowseForImportFile(importFileSelectionResult);
              }
            }
            catch (UIException ex)
            {
              // Reports a UIException, which is how ReportParms_ColumnChanging turns down a folder
              // chosen in the dialog.
              ExceptionBox.Show(ex);
            }
        }

        private void importFileSelectionResult(DialogResult dr)
        {
            // A cancelled dialog leaves the row unchanged.
            if (dr == DialogResult.OK)
                updateFileSelectionDisplayText();
        }

        private void updateFileSelectionDisplayText()
        {
            // The flag skips the checks: these paths were just picked in the dialog, and the
            // display value alone does not hold the full list.
            isCodeChangeDispFileName = true;
            ReportParmsView.dataView[ReportParmsView.Row].BeginEdit();
            // The display shows only the first file, while ResponseFilePathList keeps every path
            // joined with ';'.
            ReportParmsView.dataView[ReportParmsView.Row]["ResponseFileListDisplay"] = importFileHelper.ImportFileList[0];
            ReportParmsView.dataView[ReportParmsView.Row]["ResponseFilePathList"] = string.Join(";", importFileHelper.ImportFileList);
            ReportParmsView.dataView[ReportParmsView.Row].EndEdit();
            // A Clear notification makes bound controls redisplay the row after the direct edits.
            ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, EpiTransaction.NotifyType.Clear));
            isCodeChangeDispFileName = false;
        }

        private void updateDirectorySelection()
        {
            // Same pattern as updateFileSelectionDisplayText, applied to the folder value.
            isCodeChangeDispFileName = true;
            ReportParmsView.dataView[ReportParmsView.Row].BeginEdit();
            ReportParmsView.dataView[ReportParmsView.Row]["ResponseFileList"] =  ReportParmsView.dataView[ReportParmsView.Row]["ResponseFileListDisplay"] ;
            ReportParmsView.dataView[ReportParmsView.Row].EndEdit();
            ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, EpiTransaction.NotifyType.Clear));
            isCodeChangeDispFileName = false;
        }

        public void ImportFile(string FileToImport)
        {
        }

        private void importFileHelper_FileTransferComplete(object sender, EventArgs e)
        {
            // Restore the grid to be editable for subsequent imports
            EpiBaseForm.IsEpiReadOnly = false;

            // Update the data with the Filename
            if (importFileHelper.ImportFileList.Count > 0)
            {
                // Reduces each uploaded path to its file name in place, so
                // "C:\in\a.xml;C:\in\b.xml" becomes "a.xml;b.xml" in ResponseFileList for the
                // server run.
                for (int i = 0; i < importFileHelper.ImportFileList.Count; i++)
                {
                    importFileHelper.ImportFileList[i] = Path.GetFileName(importFileHelper.ImportFileList[i]);
                }
                ReportParmsView.dataView[ReportParmsView.Row].BeginEdit();
                ReportParmsView.dataView[ReportParmsView.Row]["ResponseFileList"] = string.Join(";", importFileHelper.ImportFileList);
                ReportParmsView.dataView[ReportParmsView.Row].EndEdit();
                ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, EpiTransaction.NotifyType.Clear));
            }
            
            // Start the process for the transferred files
            using (PushDisposableStatusText(EpiString.GetString("Submitting"), true))
            {
                // File mode reaches the server process only through this handler, after the
                // transfer has completed.
                RunDirect("Generate");
            }

            // Pushes the follow-up status once the Submitting scope has been popped.
            PushDisposableStatusText(EpiString.GetString("SubmitProcess"), true); //This should clear the Submitting message.

        }

        private void getDirectory(string paramName)
        {
            // The dialog lists folders under the same special folder that Generate and
            // ReportParms_ColumnChanging check against.
            FolderDialog folderDialog = new FolderDialog(CoreSession, specialFolder);
            folderDialog.Text = EpiString.GetString("FolderLocation");
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result writes the value. Writing ResponseFileListDisplay here
                // triggers the folder check in ReportParms_ColumnChanging.
                ReportParmsView.dataView[ReportParmsView.Row][paramName] = folderDialog.SelectedSubPath;
            }
        }

        #endregion

        #region IEpiTranBehavior implementation
        /// <summary>
        /// Each IEpiTranBehavior member is an explicit implementation that forwards to the
        /// inherited member of the same name.
        /// </summary>
        EpiBaseForm IEpiTranBehavior.EpiBaseForm
        {
            get { return EpiBaseForm; }
            set { EpiBaseForm = value; }
        }

        void IEpiTranBehavior.PushStatusText(string text, bool hourGlass)
        {
            PushStatusText(text, hourGlass);
        }

        void IEpiTranBehavior.PopStatus()
        {
            PopStatus();
        }

        Ice.Core.Session IEpiTranBehavior.CoreSession
        {
            get { return CoreSession; }
        }
        #endregion
    }
}
