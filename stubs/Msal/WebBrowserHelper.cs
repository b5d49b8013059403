// Stand-in for WebBrowserHelper (Utilities.Web.WebBrowserHelper), which clears the embedded
// browser's cache, and for that browser itself: its session (the last name signed in, kept in a
// small file) and the sign-in window that stands in for the B2C sign-in page.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Utilities.Web.WebBrowserHelper
{
    public static class WebBrowserHelper
    {
        /// <summary>
        /// Null by default. Only tests set it: the sign-in window is not shown and its answer is
        /// this function's result, the name typed (null or blank: Cancel).
        /// </summary>
        public static Func<string> TestAnswer;

        /// <summary>
        /// The sign-in window's answer when "Forgot password?" is clicked.
        /// </summary>
        public const string ForgotPassword = "\u0001forgot-password";

        private static readonly string SessionFilePath = Assembly.GetExecutingAssembly().Location + ".browsersession.txt";

        /// <summary>
        /// Clears the browser session, so the next interactive sign-in asks again.
        /// </summary>
        public static void ClearCache()
        {
            if (File.Exists(SessionFilePath))
            {
                File.Delete(SessionFilePath);
            }
        }

        internal static string ReadSession()
        {
            return File.Exists(SessionFilePath) ? File.ReadAllText(SessionFilePath).Trim() : null;
        }

        internal static void WriteSession(string name)
        {
            File.WriteAllText(SessionFilePath, name);
        }

        /// <summary>
        /// Shows the sign-in window and returns the name typed, ForgotPassword, or null on Cancel.
        /// </summary>
        internal static string AskForName(IWin32Window parent, string policy, string hint)
        {
            var answer = TestAnswer;
            if (answer != null)
            {
                return answer();
            }

            using (var form = new Form())
            using (var label = new Label())
            using (var txtName = new TextBox())
            using (var btnOk = new Button())
            using (var btnCancel = new Button())
            using (var lnkForgot = new LinkLabel())
            {
                form.Text = $"Sign in ({policy})";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(300, 110);
                label.Text = "Your name:";
                label.SetBounds(12, 12, 276, 20);
                txtName.Text = hint ?? string.Empty;
                txtName.SetBounds(12, 36, 276, 23);
                btnOk.Text = "OK";
                btnOk.DialogResult = DialogResult.OK;
                btnOk.SetBounds(132, 72, 75, 26);
                btnOk.Enabled = txtName.Text.Trim().Length > 0;
                txtName.TextChanged += (s, e) => btnOk.Enabled = txtName.Text.Trim().Length > 0;
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.SetBounds(213, 72, 75, 26);
                lnkForgot.Text = "Forgot password?";
                lnkForgot.SetBounds(12, 78, 118, 20);
                lnkForgot.LinkClicked += (s, e) => form.DialogResult = DialogResult.Retry;
                form.Controls.AddRange(new Control[] { label, txtName, btnOk, btnCancel, lnkForgot });
                form.AcceptButton = btnOk;
                form.CancelButton = btnCancel;

                Form owner = (parent as Control)?.FindForm();
                form.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                var result = owner != null ? form.ShowDialog(owner) : form.ShowDialog();
                return result == DialogResult.Retry ? ForgotPassword : result == DialogResult.OK ? txtName.Text : null;
            }
        }
    }
}
