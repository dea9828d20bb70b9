/*
 * Starts the Windows Forms program: Main hooks app-domain and UI-thread exception handlers,
 * creates the PERPETUUM_MOBILE form and runs its message loop. Exceptions that reach either
 * handler or escape Main are logged through the form's Ausnahmeprotokollierung; a failure before
 * the form exists is shown in a message box instead.
 */
namespace PPM
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    [CLSCompliant(true)]
    public class PPMOBILEMAINCLASS
    {
        /// <summary>
        /// Set once in Main and used by both handlers to log exceptions.
        /// </summary>
        private static PERPETUUM_MOBILE PPMobile;

        [STAThread]
        private static void Main()
        {
            try
            {
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                Application.ThreadException += Application_ThreadException;
                PPMobile = new PERPETUUM_MOBILE();
                Application.Run(PPMobile);
            }
            catch (Exception e)
            {
                if (PPMobile != null)
                {
                    PPMobile.Ausnahmeprotokollierung(e, true);
                }
                else
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs uexcea)
        {
            Exception exceptionObject = uexcea.ExceptionObject as Exception;
            PPMobile.Ausnahmeprotokollierung(exceptionObject, true);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs thexcea)
        {
            Exception exception = thexcea.Exception;
            PPMobile.Ausnahmeprotokollierung(exception, true);
        }
    }
}
