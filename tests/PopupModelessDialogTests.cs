/*
 * Checks the popup helper end to end: the first popup must appear on a thread other than the
 * test's, a popup requested through a second helper while it is open must get no window handle,
 * closing the first must dispose it, and the original helper must then show a new one, with every
 * wait bounded at 20 seconds.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using SOLLATRA.CommonGUILib;
using Xunit;

namespace CommonGUI.Tests
{
    public class PopupModelessDialogTests
    {
        static readonly TimeSpan bound = TimeSpan.FromSeconds(20);

        static bool Poll(Func<bool> condition, Action step = null)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed > bound)
                {
                    return false;
                }
                step?.Invoke();
                Thread.Sleep(20);
            }
            return true;
        }

        [Fact]
        public void ShowsOnePopupAtATimeOnItsOwnThreadAndDisposesItOnClose()
        {
            var popup = new PopupModelessDialog();
            var first = new PopupDialog();
            int shownOn = 0;
            first.Shown += (sender, e) => shownOn = Thread.CurrentThread.ManagedThreadId;
            Assert.True(Task.Run(() => popup.ShowPopup(first)).Wait(bound));
            Assert.True(Poll(() => shownOn != 0));
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, shownOn);

            var second = new PopupDialog();
            new PopupModelessDialog().ShowPopup(second);
            // Close goes through BeginInvoke because the form belongs to the popup's thread, not
            // the test thread.
            first.BeginInvoke(new Action(first.Close));
            Assert.True(Poll(() => first.IsDisposed));
            Assert.False(second.IsHandleCreated);

            var next = new PopupDialog();
            // ShowPopup is called again on every poll step until the new form becomes visible.
            Assert.True(Poll(() => next.Visible, () => popup.ShowPopup(next)));
            next.BeginInvoke(new Action(next.Close));
            Assert.True(Poll(() => next.IsDisposed));
        }
    }
}
