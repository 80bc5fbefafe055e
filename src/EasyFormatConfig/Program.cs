using System;
using System.Windows.Forms;

namespace EasyFormatConfig
{
    class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Enable the visual styles.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Run the application.
                Application.Run(new frmMain());
            }
            catch (Exception)
            { MessageBox.Show(Constants.ERR_COMPONENTS_MISSING, Constants.APP_TITILE); }
        }
    }
}
