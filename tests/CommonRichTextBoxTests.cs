using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono runs one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RicherTextBox.Tests
{
    /// <summary>
    /// Each test hosts a CommonRichTextBox in a shown Form, as a host program does, and drives it
    /// through its public toolbar and text box.
    /// </summary>
    public class CommonRichTextBoxTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly CommonRichTextBox control = new CommonRichTextBox { Dock = DockStyle.Fill };

        public CommonRichTextBoxTests()
        {
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        private RichTextBox Box => control.richTextBoxContent;

        private T Item<T>(string name) where T : ToolStripItem => (T)control.tlStripFont.Items[name];

        [Fact]
        public void LoadListsFamiliesAndSizesAndGivesAnEmptyBoxTheToolbarSize()
        {
            var families = Item<ToolStripComboBox>("tsrCmbFamilyName");
            var sizes = Item<ToolStripComboBox>("tsrCmbSize");

            Assert.Equal(new InstalledFontCollection().Families.Select(f => f.Name), families.Items.Cast<string>());
            Assert.Equal(new float[] { 6, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 }, sizes.Items.Cast<float>());
            Assert.Equal(10f, sizes.SelectedItem);
            Assert.Equal(10f, Box.Font.Size);
        }

        [Fact]
        public void BoldOnASelectionThroughALineBreakChangesExactlyTheSelectedCharacters()
        {
            Box.Text = "abc def\nghi";
            Box.Select(0, 9);

            Item<ToolStripButton>("tsbBlod").PerformClick();

            Assert.Equal("abc def\ng", Box.SelectedText);
            Assert.Equal(0, Box.SelectionStart);
            for (int i = 0; i < Box.TextLength; i++)
            {
                Box.Select(i, 1);
                Assert.Equal(i < 9, Box.SelectionFont.Bold);
            }
        }
    }
}
