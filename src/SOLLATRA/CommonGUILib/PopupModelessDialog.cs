/*
 * Shows a popup dialog modally on its own background thread, so the calling thread is not blocked
 * while it is open.
 */
using System.Threading;
using System.Windows.Forms;
namespace SOLLATRA.CommonGUILib
{
    public class PopupModelessDialog
    {
        /// <summary>
        /// 表示对象
        /// </summary>
        volatile private PopupDialog dispForm;
        /// <summary>
        /// 当前只显示一次的标志
        /// </summary>
        private static bool showed = false;
        /// <summary>
        /// 用于显示窗体的线程
        /// </summary>
        Thread thread;
        /// <summary>
        /// 在后台线程中显示弹出窗体
        /// </summary>
        /// <param name="targetForm">要显示的窗体</param>
        public void ShowPopup( PopupDialog targetForm)
        {
            // The flag is static, so while any instance's popup is open, calls from every instance
            // return without showing anything.
            if (showed)
            {
                return;
            }
            showed = true;
            this.dispForm = targetForm;
            thread = new Thread(new ThreadStart(Run));
            thread.IsBackground = true;
            // Windows Forms dialogs need a single-threaded apartment, which must be set before
            // Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        private void Run()
        {
            if (dispForm != null)
            {
                this.dispForm.ShowDialog();
                this.dispForm.Dispose();
            }
            // Cleared only after the dialog closes and is disposed, letting the next popup show.
            showed = false;
        }
    }
}
