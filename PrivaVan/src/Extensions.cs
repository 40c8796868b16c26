/*
 * Runs a delegate on the thread that owns the target, using a blocking Invoke when the caller is
 * on a different thread.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PrivaVan
{
    public static class Extensions
    {
        public static void SafeUpdateUI(this ISynchronizeInvoke control, MethodInvoker action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action, new object[] { });
            }
            else
            {
                action.Invoke();
            }
        }
    }
}
