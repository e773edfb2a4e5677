/*
 * Builds a window with one button, resizes the button to fit its caption as measured on the
 * button's own graphics, and runs the message loop; each click hands a new popup form to one
 * shared PopupModelessDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonGUI.Utility;
using SOLLATRA.CommonGUILib;

namespace Example
{
    /// <summary>
    /// A button sized to its caption; a click opens a popup on its own thread.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "CommonGUI example" };
            var button = new Button { Text = "Open a popup on its own thread" };
            using (Graphics graphics = button.CreateGraphics())
            {
                SizeF size = SizeCalculate.CalculateButtonSize(graphics, button.Font, button.Size, button.Text);
                // A negative width marks the failure result (-1, -1), so the button keeps its
                // default size in that case.
                if (size.Width >= 0)
                {
                    button.Size = Size.Ceiling(size);
                }
            }
            var popup = new PopupModelessDialog();
            button.Click += (sender, e) => popup.ShowPopup(new PopupDialog { Text = "Popup" });
            form.Controls.Add(button);
            Application.Run(form);
        }
    }
}
