using System;
using System.Windows.Forms;
using Erp.UI.Proc.EInvStatusImport;
using Ice.Core;

// The host client's part: a session on the server folder named on the command line, the
// transaction, the form.
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var session = new Session(args.Length > 0 ? args[0] : "server");
        Application.Run(new EInvStatusImportForm(new Transaction(session)));
    }
}
