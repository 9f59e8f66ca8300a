// Stand-in for the ERP client framework's form, panels and data-bound controls, and its
// electronic interface combo: WinForms controls that carry an EpiBinding ("View.Column").
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.Lib;
using Ice.Core;
using Ice.Lib;
using Ice.Lib.ExceptionProxy;
using Ice.Lib.Framework;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;

namespace Ice.Lib.Framework
{
    /// <summary>A control bound to a column of a named data view.</summary>
    public interface IEpiBound
    {
        string EpiBinding { get; }
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public UltraDockManager TabDockManager { get; set; }
    }

    public class EpiDockManagerPanel : EpiBasePanel
    {
        protected UltraDockManager baseDockManager = new UltraDockManager();
        public string EpiSelectedSheet { get; set; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiLabel : Label
    {
        public string EpiGuid { get; set; }
        public Appearance Appearance { get; set; }
    }

    public class EpiButton : Button, IEpiBound
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
    }

    public class EpiTextBox : TextBox, ISupportInitialize, IEpiBound
    {
        public Appearance Appearance { get; set; }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiCheckBox : CheckBox, ISupportInitialize, IEpiBound
    {
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiRadioButton : RadioButton, IEpiBound
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        /// <summary>The column's value while this button is checked.</summary>
        public string EpiRadioText { get; set; }
        public bool UseAppStyling { get; set; }
    }

    /// <summary>
    /// A list from a data file of the server folder: the first field of a line is the value, the last
    /// the text shown. The schedule combo lists the agent's schedules.
    /// </summary>
    public class EpiUltraCombo : UltraCombo, IEpiBound
    {
        private List<string[]> rows = new List<string[]>();

        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public bool RetrieveOnActivate { get; set; }

        protected virtual string ListFile => DBColumn == "AgentSchedNum" ? "AgentSchedules.txt" : null;

        protected virtual IEnumerable<string[]> Filter(string[] header, IEnumerable<string[]> lines) => lines;

        internal string Value
        {
            get { return SelectedIndex < 0 ? null : rows[SelectedIndex][0]; }
            set { SelectedIndex = rows.FindIndex(r => r[0] == value); }
        }

        internal void Retrieve(Session session)
        {
            if (ListFile == null)
                return;
            List<string[]> lines = session.ReadList(ListFile);
            rows = lines.Count == 0 ? new List<string[]>() : Filter(lines[0], lines.Skip(1)).ToList();
            Items.Clear();
            foreach (string[] row in rows)
                Items.Add(row[row.Length - 1]);
        }
    }

    /// <summary>
    /// The host's form: on load it runs TransactionLoad and binds each control to its view; a
    /// toolbar carries the process actions and a status bar shows the transaction's status text.
    /// </summary>
    public class EpiBaseForm : Form
    {
        private readonly EpiProcedureTrans trans;
        private readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
        private readonly List<Control> boundControls = new List<Control>();
        private bool refreshing;
        private bool isEpiReadOnly;

        public EpiBaseForm(EpiProcedureTrans trans)
        {
            this.trans = trans;
            trans.EpiBaseForm = this;
            var toolbar = new ToolStrip();
            toolbar.Items.Add("Generate", null, (s, e) => Run(() => Import.Generate()));
            toolbar.Items.Add("Submit", null, (s, e) => Run(Submit));
            toolbar.Items.Add("Get Defaults", null, (s, e) => Run(() => Import.GetDefaults()));
            toolbar.Items.Add("Save Defaults", null, (s, e) => Run(() => Import.SaveDefaults()));
            toolbar.Items.Add("Remove Defaults", null, (s, e) => Run(() => Import.RemoveDefaults(string.Empty)));
            toolbar.Items.Add("Clear", null, (s, e) => Run(trans.ClearDataSets));
            var statusBar = new StatusStrip();
            statusBar.Items.Add(status);
            Controls.Add(toolbar);
            Controls.Add(statusBar);
        }

        public string StatusText
        {
            get { return status.Text; }
            set { status.Text = value; }
        }

        public bool IsEpiReadOnly
        {
            get { return isEpiReadOnly; }
            set
            {
                isEpiReadOnly = value;
                foreach (Control panel in Controls.OfType<EpiBasePanel>())
                    panel.Enabled = !value;
            }
        }

        private IEpiTransactionImport Import => (IEpiTransactionImport)trans;

        protected override void OnLoad(EventArgs e)
        {
            trans.TransactionLoad();
            Bind(this);
            foreach (EpiDataView view in trans.Views.Values)
                view.Changed += RefreshControls;
            RefreshControls();
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            trans.Dispose(true);
        }

        private void Submit()
        {
            DataRowView row = trans.ReportParmsView.dataView[trans.ReportParmsView.Row];
            trans.SubmitToAgent(row["AgentID"].ToString(), Convert.ToInt64(row["AgentSchedNum"]), Convert.ToInt32(row["AgentTaskNum"]));
        }

        /// <summary>Runs a toolbar or button action after writing a text box's pending edit.</summary>
        private void Run(Action action)
        {
            foreach (EpiTextBox box in boundControls.OfType<EpiTextBox>())
                Write(box, box.Text);
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        private void Bind(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                Bind(control);
                var bound = control as IEpiBound;
                if (bound == null)
                    continue;
                boundControls.Add(control);
                if (control is EpiButton)
                    control.Click += (s, e) => Run(() => trans.ButtonClick(bound.EpiBinding));
                else if (control is EpiTextBox)
                    control.Validated += (s, e) => Write(control, control.Text);
                else if (control is EpiCheckBox check)
                    check.CheckedChanged += (s, e) => Write(check, check.Checked);
                else if (control is EpiRadioButton radio)
                    radio.CheckedChanged += (s, e) => { if (radio.Checked) Write(radio, radio.EpiRadioText); };
                else if (control is EpiUltraCombo combo)
                {
                    combo.Retrieve(trans.CoreSession);
                    combo.SelectedIndexChanged += (s, e) => Write(combo, combo.Value);
                }
            }
        }

        private EpiDataView ViewOf(Control control, out string column)
        {
            string[] binding = ((IEpiBound)control).EpiBinding.Split('.');
            column = binding[1];
            return trans.Views[binding[0]];
        }

        /// <summary>
        /// Writes an edit into the current row. A UIException from the row's events keeps the row's
        /// value, which the refresh puts back into the control.
        /// </summary>
        private void Write(Control control, object value)
        {
            EpiDataView view = ViewOf(control, out string column);
            if (refreshing || !view.HasRow)
                return;
            DataRowView row = view.dataView[view.Row];
            if (Convert.ToString(row[column]) != Convert.ToString(value))
            {
                view.Column = column;
                try
                {
                    row[column] = value ?? DBNull.Value;
                }
                catch (UIException)
                {
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(ex);
                }
            }
            RefreshControls();
        }

        /// <summary>Shows each bound control's value and applies the row rules.</summary>
        private void RefreshControls()
        {
            refreshing = true;
            foreach (Control control in boundControls)
            {
                EpiDataView view = ViewOf(control, out string column);
                bool readOnly = view.IsReadOnly(((IEpiBound)control).EpiBinding);
                object value = view.HasRow && !(control is EpiButton) ? view.dataView[view.Row][column] : null;
                if (control is EpiTextBox text)
                {
                    text.Text = Convert.ToString(value);
                    text.ReadOnly = readOnly;
                    continue;
                }
                control.Enabled = !readOnly;
                if (control is EpiCheckBox check)
                    check.Checked = value is bool && (bool)value;
                else if (control is EpiRadioButton radio)
                    radio.Checked = Convert.ToString(value) == radio.EpiRadioText;
                else if (control is EpiUltraCombo combo)
                    combo.Value = Convert.ToString(value);
            }
            refreshing = false;
        }
    }
}

namespace Erp.UI.Controls.Combos
{
    /// <summary>Lists the server's electronic interfaces that pass each "Column=Value" filter.</summary>
    public class ElectronicInterfaceCombo : EpiUltraCombo
    {
        public string EpiAltSearchMethod { get; set; }
        public string[] EpiFiltersAppend { get; set; }

        protected override string ListFile => "ElectronicInterfaces.txt";

        protected override IEnumerable<string[]> Filter(string[] header, IEnumerable<string[]> lines)
        {
            foreach (string filter in EpiFiltersAppend ?? new string[0])
            {
                string[] pair = filter.Split('=');
                int column = Array.IndexOf(header, pair[0]);
                lines = lines.Where(l => l[column] == pair[1]).ToList();
            }
            return lines;
        }
    }
}
