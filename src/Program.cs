using System;
using System.Windows.Forms;
namespace qr_dönüştürücü
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 form = new Form1();
            // Form1_Load may refuse the start with Application.Exit. Under Mono a later
            // Application.Run would keep the process alive with no window, so the form is shown
            // first and the loop runs only while it is still open.
            form.Show();
            if (!form.IsDisposed)
            {
                Application.Run(form);
            }
        }
    }
}
