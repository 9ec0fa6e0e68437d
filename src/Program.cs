using System;
using System.Windows.Forms;

namespace Lanvotia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. Started with the path of a .notify file,
        /// it opens that file once the settings are loaded.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LanvotiaForm lanvotiaForm = new LanvotiaForm();
            if (args.Length > 0)
            {
                lanvotiaForm.Load += delegate { NotifyLib.CheckOutEncryptedFile(args[0]); };
            }
            Application.Run(lanvotiaForm);
        }
    }
}
