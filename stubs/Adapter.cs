// Stand-in for the application server's e-invoice status import service and its client adapter.
// The server's work is done in the session's server folder: defaults and agent tasks are kept
// there as "Column=Value" files, and a run moves the response files into the archive folder and
// appends a line to EInvStatusImport.log.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Epicor.ServiceModel.Utilities;
using Erp.Contracts.Proc.EInvStatusImport;
using Ice.Core;
using Ice.Lib.Framework;

namespace Erp.Contracts.Proc.EInvStatusImport
{
    public class EInvStatusImportDataSet : DataSet
    {
        public EInvStatusImportDataSet()
        {
            EInvStatusImportParam = Tables.Add("EInvStatusImportParam");
            foreach (string name in new[] { "EFTHeadUID", "ResponseFileList", "ResponseFileListDisplay", "ResponseFilePathList", "ArchiveFileLocation" })
                EInvStatusImportParam.Columns.Add(name, typeof(string)).DefaultValue = string.Empty;
            EInvStatusImportParam.Columns.Add("SelectionMethod", typeof(string)).DefaultValue = "F";
            EInvStatusImportParam.Columns.Add("AgentID", typeof(string)).DefaultValue = "SystemTaskAgent";
            EInvStatusImportParam.Columns.Add("AgentSchedNum", typeof(long)).DefaultValue = 0L;
            EInvStatusImportParam.Columns.Add("AgentTaskNum", typeof(int)).DefaultValue = 0;
            EInvStatusImportParam.Columns.Add("RecurringTask", typeof(bool)).DefaultValue = false;
        }

        public DataTable EInvStatusImportParam { get; }
    }
}

namespace Erp.Adapters
{
    public class EInvStatusImportAdapter
    {
        private const string DefaultsFile = "EInvStatusImport.defaults.txt";
        private readonly Session session;

        public EInvStatusImportAdapter(EpiTransaction trans)
        {
            session = trans.CoreSession;
        }

        public EInvStatusImportDataSet ProcData { get; } = new EInvStatusImportDataSet();

        private DataTable Param => ProcData.EInvStatusImportParam;

        public bool BOConnect() => Directory.Exists(session.ServerFolder);

        public bool GetNewParameters()
        {
            Param.Clear();
            Param.Rows.Add(Param.NewRow());
            return true;
        }

        public void clearData() => ProcData.Clear();

        // The parameters of this process take no date tokens.
        public string GetTokenList(string tokenDataType) => string.Empty;

        public bool GetDefaults() => Load(DefaultsFile);

        public bool SaveDefaults()
        {
            Keep(DefaultsFile, Param.Rows[0]);
            return true;
        }

        public bool RemoveDefaults(string paramSetID)
        {
            bool found = File.Exists(ServerFile(DefaultsFile));
            File.Delete(ServerFile(DefaultsFile));
            return found;
        }

        public void RunDirect() => Run(Param.Rows[0], "RunDirect");

        /// <summary>Keeps the task in the server folder; the agent runs schedule 0 at once.</summary>
        public void SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            DataRow task = KeepTask(agentID, agentSchedNum, agentTaskNum);
            if (agentSchedNum == 0)
                Run(task, "SubmitToAgent");
        }

        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            if (!Load(TaskFile(agentTaskNum)))
                throw new FileNotFoundException("No agent task " + agentTaskNum + " for " + agentID + ".");
        }

        public void SaveProcessTask()
        {
            DataRow row = Param.Rows[0];
            KeepTask(row["AgentID"].ToString(), (long)row["AgentSchedNum"], (int)row["AgentTaskNum"]);
        }

        /// <summary>Logs the definition of the task's parameters: each column and its type.</summary>
        public void GetParamTaskDef()
        {
            Log("GetParamTaskDef " + string.Join(";", Param.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + c.DataType.Name)));
        }

        private DataRow KeepTask(string agentID, long agentSchedNum, int agentTaskNum)
        {
            DataRow task = Param.Copy().Rows[0];
            task["AgentID"] = agentID;
            task["AgentSchedNum"] = agentSchedNum;
            task["AgentTaskNum"] = agentTaskNum > 0 ? agentTaskNum : Directory.GetFiles(session.ServerFolder, TaskFile("*")).Length + 1;
            Keep(TaskFile(task["AgentTaskNum"]), task);
            return task;
        }

        /// <summary>Moves each response file into the archive folder and logs the call.</summary>
        private void Run(DataRow row, string call)
        {
            string desktop = session.GetFolder(SpecialFolder.CommonDesktopDirectory);
            string archive = Path.Combine(desktop, row["ArchiveFileLocation"].ToString());
            string list = row["ResponseFileList"].ToString();
            IEnumerable<string> files = row["SelectionMethod"].ToString() == "D"
                ? Directory.GetFiles(Path.Combine(desktop, list))
                : list.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(n => Path.Combine(session.GetFolder(SpecialFolder.UserData), n));
            foreach (string file in files)
                File.Move(file, Path.Combine(archive, Path.GetFileName(file)));
            Log(call + " " + string.Join(";", Pairs(row)));
        }

        private static string TaskFile(object taskNum) => "AgentTask" + taskNum + ".txt";

        private string ServerFile(string name) => Path.Combine(session.ServerFolder, name);

        private IEnumerable<string> Pairs(DataRow row) => Param.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + row[c.ColumnName]);

        private void Log(string line) => File.AppendAllText(ServerFile("EInvStatusImport.log"), DateTime.Now.ToString("s") + " " + line + Environment.NewLine);

        private void Keep(string name, DataRow row) => File.WriteAllLines(ServerFile(name), Pairs(row));

        /// <summary>Replaces the parameter row with a kept one, without the column events of an edit.</summary>
        private bool Load(string name)
        {
            if (!File.Exists(ServerFile(name)))
                return false;
            Dictionary<string, string> kept = File.ReadAllLines(ServerFile(name)).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
            object[] values = Param.Columns.Cast<DataColumn>().Select(c => (object)kept[c.ColumnName]).ToArray();
            Param.Clear();
            Param.LoadDataRow(values, true);
            return true;
        }
    }
}
