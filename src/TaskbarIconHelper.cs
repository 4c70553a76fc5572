using System.Windows.Forms;

namespace WebOrderModule
{
    /// <summary>
    /// Dialogs shown with ShowInTaskbar false call this while their window is destroyed, so the
    /// program's own window gets its taskbar button and the focus back.
    /// </summary>
    public static class TaskbarIconHelper
    {
        public static void ResetTaskbarIcon(Form pForm)
        {
            foreach (Form aForm in Application.OpenForms)
            {
                if (aForm == pForm || !aForm.Visible || !aForm.ShowInTaskbar || !aForm.IsHandleCreated) continue;
                // Posted, because the dialog is still being destroyed when this runs.
                Form aMain = aForm;
                aMain.BeginInvoke((MethodInvoker)delegate { if (!aMain.IsDisposed) aMain.Activate(); });
                return;
            }
        }
    }
}
