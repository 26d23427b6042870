using System;
using System.Windows.Forms;
using RicherTextBox;

namespace Example
{
    /// <summary>
    /// A host program: one form with a CommonRichTextBox that fills it.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "CommonRichTextBox", Width = 700, Height = 320 };
            form.Controls.Add(new CommonRichTextBox { Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
