using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace FcNumber.Tests
{
    /// <summary>
    /// FcNumber with its protected key entry opened to the tests.
    /// </summary>
    public class TestNumber : FcLibrary.Control.FcNumber
    {
        public void Key(params Keys[] keys)
        {
            foreach (Keys k in keys)
            {
                OnKeyDown(new KeyEventArgs(k));
            }
        }

        /// <summary>
        /// A right-click: WM_CONTEXTMENU with the screen point. Mono's own text box menu is
        /// modal, so a message posted first hides it again and the call returns.
        /// </summary>
        public void RightClick()
        {
            BeginInvoke((MethodInvoker)delegate
            {
                BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
                Menu mono = (Menu)typeof(TextBox).GetField("menu", bf).GetValue(this);
                if (mono != null && typeof(Menu).GetField("Wnd", bf).GetValue(mono) is Control popup)
                {
                    popup.Hide();
                }
            });
            System.Drawing.Point pt = PointToScreen(new System.Drawing.Point(5, 5));
            Message m = Message.Create(Handle, 0x7B, Handle, (System.IntPtr)((pt.Y << 16) | pt.X));
            WndProc(ref m);
        }
    }

    /// <summary>
    /// Puts controls on a shown form and reaches them as a user does.
    /// </summary>
    public static class Ui
    {
        public static Form Show(params Control[] controls)
        {
            Form form = new Form();
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Location = new System.Drawing.Point(10, 10 + i * 40);
                form.Controls.Add(controls[i]);
            }
            form.Show();
            Focus(controls[0]);
            return form;
        }

        public static void Focus(Control control)
        {
            control.Focus();
            Application.DoEvents();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }

        public static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control c in All(parent))
            {
                if (c is T && c.Text == text)
                {
                    return (T)c;
                }
            }
            throw new KeyNotFoundException(text);
        }

        /// <summary>
        /// What the window system does for a user: "OnClick" toggles a check box, then raises
        /// Click; "OnDeactivate" is a click on another window.
        /// </summary>
        public static void Raise(Control control, string onEvent, System.EventArgs e = null)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { e ?? System.EventArgs.Empty });
            Application.DoEvents();
        }

        public static T OpenForm<T>() where T : Form
        {
            Application.DoEvents();
            foreach (Form f in Application.OpenForms)
            {
                if (f is T)
                {
                    return (T)f;
                }
            }
            return null;
        }
    }
}
