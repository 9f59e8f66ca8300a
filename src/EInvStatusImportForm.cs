/*
 * Gives the process window one panel that fills its client area.
 */
using System;
using System.Windows.Forms;
using Ice.Lib.Framework;

namespace Erp.UI.Proc.EInvStatusImport
{
    /// <summary>
    /// The form the host creates for the process: it holds MainPanel and runs the Transaction.
    /// </summary>
    public class EInvStatusImportForm : Ice.Lib.Framework.EpiBaseForm
    {
        public EInvStatusImportForm(Transaction trans)
            : base(trans)
        {
            InitializeComponent();
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.mainPanel1 = new MainPanel();
            this.SuspendLayout();
            // 
            // mainPanel1
            // 
            this.mainPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.TabIndex = 0;
            // 
            // EInvStatusImportForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.mainPanel1);
            this.Controls.SetChildIndex(this.mainPanel1, 0);
            this.Name = "EInvStatusImportForm";
            this.Text = "E-Invoice Status Import";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public MainPanel mainPanel1;
    }
}
