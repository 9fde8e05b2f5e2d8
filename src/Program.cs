/*
 * Stores the two .mdb file names in Form1's static fields before building the form, then runs the
 * form as the main window.
 */
using System;
using System.Windows.Forms;

namespace EleInvoicePrint
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form1.RecordDbName = "InvoiceRecord.mdb";
            Form1.SoftwareConfDbName = "SoftwareConf.mdb";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
