// Stand-in for FlexibleMessageBox (JR.Utils.GUI.Forms), a message box source file that is on no
// package registry: the Show overloads the task pane calls, handed on to System.Windows.Forms.MessageBox.
using System;
using System.Windows.Forms;

namespace JR.Utils.GUI.Forms
{
    public static class FlexibleMessageBox
    {
        /// <summary>
        /// Null by default. Only tests set it: Show then returns its answer for (text, caption,
        /// buttons, icon) instead of showing a box.
        /// </summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> TestAnswer;

        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var answer = TestAnswer;
            if (answer != null)
            {
                return answer(text, caption, buttons, icon);
            }

            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
