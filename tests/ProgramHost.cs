using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LanreVel.Tests
{
    /// <summary>
    /// Starts the program through its own start, GALVORIOMain.Start, and runs a test body on the
    /// main window once it is shown; the window is closed afterwards, so Start returns.
    /// </summary>
    public static class ProgramHost
    {
        /// <summary>A designer field of a form, such as a menu item or a grid.</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Empty entry point: see prepare.</summary>
        public static void Main() { }

        /// <summary>
        /// The program finds global.ini beside its entry assembly; under the test host there is none.
        /// Running this assembly's empty Main once makes it the entry assembly of the test domain,
        /// so the program's own lookup finds the global.ini copied beside it.
        /// </summary>
        private static void prepare()
        {
            if (Assembly.GetEntryAssembly() == null)
            {
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(ProgramHost).Assembly.Location);
            }
        }

        /// <summary>
        /// Starts the program as GALVORIOEtcMain.Main(args), runs body on the shown MainFrame and
        /// closes it. An exception of the body, or the message box of a failed start, is thrown here.
        /// </summary>
        public static void Run(Action<MainFrame> body, params string[] args)
        {
            prepare();
            // Main sets the adjustment mode only when asked; a start before may have set it.
            GALVORIOMain.startupType = GALVORIOUtility.StartupType.Normal;
            Exception failure = null;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Application.Idle -= idle;
                MainFrame shown = Application.OpenForms.OfType<MainFrame>().FirstOrDefault();
                if (shown == null)
                {
                    // Start caught an exception and shows it in a message box.
                    Form box = Application.OpenForms.Cast<Form>().First();
                    failure = new Exception((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                    box.Close();
                    return;
                }
                try { body(shown); }
                catch (Exception ex) { failure = ex; }
                shown.Close();
            };
            Application.Idle += idle;
            GALVORIOEtcMain.Main(args);
            if (failure != null) throw new Exception("failed in the started program", failure);
        }
    }
}
