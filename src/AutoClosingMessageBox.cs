/*
 * Shows a standard message box while a Windows Forms timer runs. MessageBox.Show blocks but keeps
 * pumping messages on the UI thread, so Tick fires while the box is open, records the timeout and
 * closes the box. It first looks for a matching modal form in OpenForms, then for a top-level
 * window of the standard dialog class with that caption. Once the box closes, Show returns and the
 * flag picks which result is given back.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cong_GDBHYT
{
    /// <summary>
    /// A MessageBox that closes by itself after timeout milliseconds and then returns timerResult;
    /// otherwise it returns the button pressed. Under Mono the box is a Form in OpenForms; under
    /// Windows it is found by its caption through user32.
    /// </summary>
    public class AutoClosingMessageBox
    {
        public static DialogResult Show(string text, string caption, int timeout)
        {
            return Show(text, caption, timeout, MessageBoxButtons.OK, DialogResult.OK);
        }

        public static DialogResult Show(string text, string caption, int timeout, MessageBoxButtons buttons, DialogResult timerResult)
        {
            bool het_gio = false;
            using (Timer timer = new Timer())
            {
                // Interval must be at least 1, so a timeout of 0 or less closes the box after
                // about a millisecond instead of throwing.
                timer.Interval = Math.Max(timeout, 1);
                timer.Tick += (s, e) =>
                {
                    // Stopped first so the close runs only once.
                    timer.Stop();
                    het_gio = true;
                    for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                    {
                        if (Application.OpenForms[i].Modal && Application.OpenForms[i].Text == caption)
                        {
                            Application.OpenForms[i].Close();
                            return;
                        }
                    }
                    // Where user32 cannot be loaded the call throws, and the empty catch keeps the
                    // tick from failing.
                    try
                    {
                        IntPtr hwnd = FindWindow("#32770", caption);
                        if (hwnd != IntPtr.Zero)
                        {
                            SendMessage(hwnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                        }
                    }
                    catch { }
                };
                timer.Start();
                DialogResult ket_qua = MessageBox.Show(text, caption, buttons);
                // Once the tick has fired, timerResult is returned even if a button press is what
                // closed the box.
                return het_gio ? timerResult : ket_qua;
            }
        }

        const int WM_CLOSE = 0x0010;
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
    }
}
