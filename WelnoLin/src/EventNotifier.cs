using System;
using System.Windows.Forms;
using WelnoLin.Utility;

namespace WelnoLin
{
    /// <summary>
    /// The background mode's tray icon; every state change is logged too.
    /// </summary>
    class EventNotifier
    {
        private readonly Control _owner;
        private readonly NotifyIcon _notifyIcon;

        internal EventNotifier(Control owner)
        {
            _owner = owner;
            _notifyIcon = new NotifyIcon
            {
                Icon = Properties.Resources.design,
                Text = "报表设计器",
                Visible = true
            };
            // The other ways out (Environment.Exit after a message) must remove the icon too.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => BeforeQuit();
        }

        private void OnUIThread(Action action)
        {
            if (_owner.InvokeRequired)
            {
                _owner.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        internal void SetBackgroundState(BackgroundState state)
        {
            SimpleLog.Log($"状态: {state}");
        }

        internal void OnStateChange(string title, string text, ToolTipIcon icon)
        {
            SimpleLog.Log($"{title}: {text}");
            OnUIThread(() =>
            {
                _notifyIcon.Text = text.Length > 63 ? text.Substring(0, 63) : text;
                _notifyIcon.ShowBalloonTip(3000, title, text, icon);
            });
        }

        internal void OnAppReady()
        {
            OnUIThread(() => _notifyIcon.Text = "报表设计器 - 就绪");
        }

        internal void BeforeQuit()
        {
            _notifyIcon.Visible = false;
            _notifyIcon.Dispose();
        }
    }
}
