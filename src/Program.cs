/*
 * Starts the Windows Forms application with visual styles and compatible text rendering off by
 * default, then runs xMainForm as the main window until it closes.
 */
namespace WebOrderModule {
    using System;
    using System.Linq;
    using System.Windows.Forms;

    static class Program {
        #region Public Methods

        [System.STAThread]
        static void Main() {
            try {
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                System.Windows.Forms.Application.Run(new xMainForm());
            }
            catch (Exception ex) {
                // An exception whose message names xMainForm, with or without its namespace, as
                // the object is swallowed; any other is rethrown by throw with its stack intact.
                if (!ex.Message.Contains("Object name: 'xMainForm'") && !ex.Message.Contains("Object name: 'WebOrderModule.xMainForm'")) {
                    throw;
                }
            }
        }

        #endregion
    }
}
