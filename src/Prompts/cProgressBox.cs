using System.Windows.Forms;

namespace WebOrderModule.Prompts
{
    /// <summary>
    /// One shared modeless progress window. UpdateProgress does nothing while no box is shown, so
    /// code that reports progress also runs without one; calls from another thread are posted to
    /// the window's own thread.
    /// </summary>
    public static class cProgressBox
    {
        private static xDataProcessing mBox;

        public static void Show()
        {
            if (mBox != null && !mBox.IsDisposed) return;
            mBox = new xDataProcessing();
            mBox.Show();
            mBox.Refresh();
        }

        public static void UpdateProgress(int pPosition, int pMax, string pCaption)
        {
            xDataProcessing aBox = mBox;
            if (aBox == null || aBox.IsDisposed) return;
            MethodInvoker aUpdate = delegate
            {
                if (aBox.IsDisposed) return;
                aBox.SetCaption(pCaption);
                aBox.SetMaxValue(pMax);
                aBox.SetPosition(pPosition);
            };
            if (aBox.InvokeRequired) aBox.BeginInvoke(aUpdate); else aUpdate();
        }

        public static void Close()
        {
            xDataProcessing aBox = mBox;
            mBox = null;
            if (aBox == null || aBox.IsDisposed) return;
            MethodInvoker aClose = delegate { aBox.Close(); aBox.Dispose(); };
            if (aBox.InvokeRequired) aBox.BeginInvoke(aClose); else aClose();
        }
    }
}
