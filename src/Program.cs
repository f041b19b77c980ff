using System;
using System.Windows.Forms;

namespace DAQCardSelector
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            // Must come before the form is created, since the rendering and DPI settings only
            // apply before the first window exists.
            ApplicationConfiguration.Initialize();
            Application.Run(new MainForm());
        }
    }

    static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
#if NET
            Application.SetHighDpiMode(HighDpiMode.SystemAware);
#endif
        }
    }
}
