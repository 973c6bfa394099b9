/*
 * Starts the application behind a single-instance guard: a mutex named from the AppGUID setting
 * with the Global\ prefix, visible across sessions. WaitOne(0) tries once without waiting; a
 * second instance shows an error and returns, while the first holds the mutex until MainForm
 * closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace WebAccessCNC.DeviceSetting
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            string guid = Properties.Settings.Default["AppGUID"].ToString();
            using (var m = new Mutex(false, "Global\\" + guid))
            {
                if (!m.WaitOne(0, false))
                {
                    MessageBox.Show("Only one instance is allowed !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());              
            }
        }
    }
}
