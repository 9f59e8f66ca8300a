// Stand-in for the ERP client framework's transaction layer: transactions, data views, row rules,
// strings, message and exception boxes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ice.Core;

namespace Ice.Lib
{
    public class UIException : Exception { }
}

namespace Epicor.Utilities
{
    public static class StringExtensions
    {
        public static bool KeyEquals(this string value, string key)
        {
            return string.Equals(value, key, StringComparison.OrdinalIgnoreCase);
        }
    }
}

namespace Ice.Lib.ExceptionProxy
{
    public static class ExceptionBox
    {
        /// <summary>Seam: when set, takes the exception in place of the dialog.</summary>
        public static Action<Exception> Answer;

        public static void Show(Exception ex)
        {
            if (Answer != null)
                Answer(ex);
            else
                MessageBox.Show(ex.ToString(), ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

namespace Ice.Lib.Framework
{
    public static class EpiMessageBox
    {
        /// <summary>Seam: when set, answers in place of the dialog, given the text and caption.</summary>
        public static Func<string, string, DialogResult> Answer;

        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Answer != null ? Answer(text, caption) : MessageBox.Show(text, caption, buttons, icon);
        }
    }

    /// <summary>Reads the calling assembly's Strings resource.</summary>
    public static class EpiString
    {
        public static class Constants
        {
            public const string EventDeregError = "EventDeregError";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key)
        {
            Assembly assembly = Assembly.GetCallingAssembly();
            string name = assembly.GetManifestResourceNames().First(n => n.EndsWith(".Strings.resources"));
            return new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly).GetString(key);
        }
    }

    public class EpiTransaction
    {
        public enum NotifyType { Clear }

        private readonly Stack<string> statusTexts = new Stack<string>();
        internal readonly Dictionary<string, EpiDataView> Views = new Dictionary<string, EpiDataView>();

        public EpiTransaction(object sender)
        {
            CoreSession = (Session)sender;
        }

        public Session CoreSession { get; }

        public EpiBaseForm EpiBaseForm { get; set; }

        public string Name => GetType().FullName;

        public virtual void TransactionLoad() { }

        /// <summary>The host's security check before a form loads; a plain stand-in that lets it pass.</summary>
        protected void PreTransactionLoad(object sender) { }

        protected void loadEpiDataView(EpiDataView view, string name, DataTable table, bool readOnly)
        {
            view.ReadOnly = readOnly;
            view.dataView = new DataView(table);
            Views[name] = view;
        }

        protected virtual void OnButtonClick(string EpiBinding) { }

        internal void ButtonClick(string epiBinding) => OnButtonClick(epiBinding);

        public void PushStatusText(string text, bool hourGlass)
        {
            statusTexts.Push(text);
            ShowStatus();
        }

        public void PopStatus()
        {
            if (statusTexts.Count > 0)
                statusTexts.Pop();
            ShowStatus();
        }

        public IDisposable PushDisposableStatusText(string text, bool hourGlass)
        {
            PushStatusText(text, hourGlass);
            return new StatusPopper(this);
        }

        private void ShowStatus()
        {
            if (EpiBaseForm != null)
                EpiBaseForm.StatusText = statusTexts.Count > 0 ? statusTexts.Peek() : string.Empty;
        }

        public virtual void Dispose(bool disposing) { }

        private sealed class StatusPopper : IDisposable
        {
            private readonly EpiTransaction trans;
            public StatusPopper(EpiTransaction trans) { this.trans = trans; }
            public void Dispose() => trans.PopStatus();
        }
    }

    /// <summary>A process form's transaction: each call the host makes goes to its adapter hook.</summary>
    public abstract class EpiProcedureTrans : EpiTransaction
    {
        protected EpiProcedureTrans(object sender) : base(sender) { }

        public EpiDataView ReportParmsView { get; } = new EpiDataView();

        public bool GetNewParameters() => adapterGetNewParameters();

        public void RunDirect(string processName) => adapterRunDirect();

        public void SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum) => adapterSubmitToAgent(agentID, agentSchedNum, agentTaskNum);

        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum) => adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);

        public void SaveProcessTask() => adapterSaveProcessTask();

        public void GetParamTaskDef() => adapterGetParamTaskDef();

        public void ClearDataSets()
        {
            adapterClearDataSets();
            GetNewParameters();
        }

        protected abstract string adapterGetTokenList(string tokenDataType);
        protected abstract void adapterRunDirect();
        protected abstract void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterClearDataSets();
        protected abstract bool adapterGetNewParameters();
        protected abstract void adapterGetParamTaskDef();
        protected abstract void adapterSaveProcessTask();
    }

    public class EpiNotifyArgs : EventArgs
    {
        // The view refreshes every bound control, whatever row or column is named.
        public EpiNotifyArgs(object sender, int row, string column) { }
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType type) { }
    }

    public class EpiDataView
    {
        private readonly List<RowRule> rules = new List<RowRule>();
        private DataView view;

        /// <summary>Raised when the rows change or Notify is called.</summary>
        internal event Action Changed;

        internal bool ReadOnly { get; set; }

        public DataView dataView
        {
            get { return view; }
            set
            {
                view = value;
                view.ListChanged += (s, e) => OnChanged();
                OnChanged();
            }
        }

        public int Row { get; private set; } = -1;

        public string Column { get; set; }

        public bool HasRow => view != null && Row >= 0 && Row < view.Count;

        public void Notify(EpiNotifyArgs args) => Changed?.Invoke();

        public void AddRowRule(RowRule rule)
        {
            rules.Add(rule);
            Changed?.Invoke();
        }

        /// <summary>Read-only while the view is, or while a rule that names the binding holds.</summary>
        internal bool IsReadOnly(string epiBinding)
        {
            return ReadOnly || HasRow && rules.Any(r => r.Names(epiBinding, SettingStyle.READONLY) && r.Holds(view[Row].Row));
        }

        private void OnChanged()
        {
            Row = view.Count == 0 ? -1 : Math.Min(Math.Max(Row, 0), view.Count - 1);
            Changed?.Invoke();
        }
    }

    public enum RuleCondition { EQUALTO, NOTEQUALTO, GREATERTHAN }

    public enum SettingStyle { READONLY }

    public class RowRule
    {
        private readonly string column;
        private readonly RuleCondition condition;
        private readonly object value;
        private readonly List<RuleAction> actions = new List<RuleAction>();

        public RowRule(string column, RuleCondition condition, object value)
        {
            this.column = column;
            this.condition = condition;
            this.value = value;
        }

        public void AddAction(RuleAction action) => actions.Add(action);

        internal bool Names(string epiBinding, SettingStyle style) => actions.Any(a => a.EpiBinding == epiBinding && a.Style == style);

        /// <summary>Numbers compare as numbers (a long 0 equals an int 0), anything else as text.</summary>
        internal bool Holds(DataRow row)
        {
            object current = row[column];
            int order = IsNumber(current) && IsNumber(value)
                ? Convert.ToDecimal(current).CompareTo(Convert.ToDecimal(value))
                : string.CompareOrdinal(Convert.ToString(current), Convert.ToString(value));
            switch (condition)
            {
                case RuleCondition.EQUALTO: return order == 0;
                case RuleCondition.NOTEQUALTO: return order != 0;
                default: return order > 0;
            }
        }

        private static bool IsNumber(object o)
        {
            TypeCode code = o == null ? TypeCode.Empty : Type.GetTypeCode(o.GetType());
            return code >= TypeCode.SByte && code <= TypeCode.Decimal;
        }
    }

    public class RuleAction
    {
        internal string EpiBinding { get; private set; }
        internal SettingStyle Style { get; private set; }

        public static RuleAction AddControlSettings(EpiTransaction trans, string epiBinding, SettingStyle style)
        {
            return new RuleAction { EpiBinding = epiBinding, Style = style };
        }
    }
}
