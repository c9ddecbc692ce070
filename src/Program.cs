using FennoTra.Forms;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace FennoTra
{
    static class Program
    {
        /// <summary>
        /// The main window; closed from anywhere when the session must be restarted.
        /// </summary>
        public static frmPrincipal frm;

        [STAThread]
        static void Main(string[] args)
        {
            // The shop's machines run in Portuguese (Brazil): numbers and dates follow it.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("pt-BR");
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.DefaultThreadCurrentCulture;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The operator is the one given on the command line, else the system user.
            NtClass.Login.Operador = args.Length > 0 ? args[0] : Environment.UserName;
            NtClass.Login.IniciouSistema = DateTime.Now;

            // The integrator starts in the background; nothing else starts it.
            Vinco.Start();

            Application.Run(frm = new frmPrincipal());
        }
    }
}
