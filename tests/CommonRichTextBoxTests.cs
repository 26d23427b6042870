/*
 * Tests for CommonRichTextBox. Each test gets a new form holding the control, shown and given a
 * message pass, so the toolbar is filled before the test reads it. Tests set text, selections and
 * per-character fonts on the inner RichTextBox directly, then press toolbar buttons, change combo
 * boxes, accept colour dialogs or raise mouse-ups. They check the fonts, colours, toolbar state
 * and context menu that result. Private dialogs and the protected OnMouseUp are reached through
 * reflection.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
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
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own form and control.
        /// </summary>
        private readonly Form form = new Form();
        private readonly CommonRichTextBox control = new CommonRichTextBox { Dock = DockStyle.Fill };

        public CommonRichTextBoxTests()
        {
            form.Controls.Add(control);
            form.Show();
            // Handles the messages queued by Show before a test starts, so the first test does not
            // read an unfilled toolbar.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Closing before disposing takes the form down the way a user closing it would.
            form.Close();
            form.Dispose();
        }

        private RichTextBox Box => control.richTextBoxContent;

        /// <summary>
        /// Looks up a toolbar item by its Name. A wrong name gives null, and a wrong type makes the
        /// cast throw.
        /// </summary>
        private T Item<T>(string name) where T : ToolStripItem => (T)control.tlStripFont.Items[name];

        private ToolStripComboBox Families => Item<ToolStripComboBox>("tsrCmbFamilyName");

        private ToolStripComboBox Sizes => Item<ToolStripComboBox>("tsrCmbSize");

        // Two families of fonts-ipafont-gothic, which the README installs.
        private static readonly string[] Family = { "IPAGothic", "IPAPGothic" };

        // Mono's RichTextBox gives the last character the font of the one before it, so each text
        // below ends in a character that is not looked at.
        private void SetFont(int index, string family, float size, FontStyle style)
        {
            // Sets the font of the single character at index.
            Box.Select(index, 1);
            Box.SelectionFont = new Font(family, size, style);
        }

        private void AssertFont(int index, string family, float size, FontStyle style)
        {
            // Reads back the font of the single character at index and compares its name, size and
            // style.
            Box.Select(index, 1);
            Assert.Equal(family, Box.SelectionFont.Name);
            Assert.Equal(size, Box.SelectionFont.Size);
            Assert.Equal(style, Box.SelectionFont.Style);
        }

        // The colour a person picks in the dialog that the button opens, accepted with OK.
        private void AcceptColour(string button, string dialog, Color colour)
        {
            ((ColorDialog)typeof(CommonRichTextBox).GetField(dialog, BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(control)).Color = colour;
            // PerformClick opens the dialog modally and does not return until the dialog closes,
            // so a timer ticking in its message loop closes it. Any open form other than the host
            // form is taken to be the dialog and given OK, so the colour set above by reflection
            // becomes the accepted one. The timer stops at the first such form, and is disposed
            // only after PerformClick has returned.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open != form)
                    {
                        timer.Stop();
                        open.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            Item<ToolStripItem>(button).PerformClick();
            timer.Dispose();
        }

        // The mouse-up that a person gives the text box, at (30, 20) in it.
        private void MouseUp(MouseButtons button) =>
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Box, new object[] { new MouseEventArgs(button, 1, 30, 20, 0) });

        [Fact]
        public void LoadListsFamiliesAndSizesAndGivesAnEmptyBoxTheToolbarSize()
        {
            // The family list must hold every installed family, in the same order.
            Assert.Equal(new InstalledFontCollection().Families.Select(f => f.Name), Families.Items.Cast<string>());
            Assert.Equal(new float[] { 6, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 }, Sizes.Items.Cast<float>());
            // The toolbar starts at size 10, and an empty box gets that size as its own font size.
            Assert.Equal(10f, Sizes.SelectedItem);
            Assert.Equal(10f, Box.Font.Size);
        }

        [Fact]
        public void BoldOnASelectionThroughALineBreakChangesExactlyTheSelectedCharacters()
        {
            // Selecting 9 characters from 0 takes "abc def\ng", which runs across the line break.
            // The test checks that the selection is kept and that only characters 0 to 8 turn
            // bold.
            Box.Text = "abc def\nghi";
            Box.Select(0, 9);

            Item<ToolStripButton>("tsbBold").PerformClick();

            Assert.Equal("abc def\ng", Box.SelectedText);
            Assert.Equal(0, Box.SelectionStart);
            for (int i = 0; i < Box.TextLength; i++)
            {
                Box.Select(i, 1);
                Assert.Equal(i < 9, Box.SelectionFont.Bold);
            }
        }

        [Fact]
        public void FamilyChangesOnlyTheFamilyOfTheSelectedCharacters()
        {
            // The three leading characters get different sizes and styles. The selection covers
            // characters 0 and 1, so character 2 is the control for "only selected".
            Box.Text = "abc.";
            SetFont(0, Family[0], 9, FontStyle.Bold);
            SetFont(1, Family[0], 12, FontStyle.Italic);
            SetFont(2, Family[0], 14, FontStyle.Regular);
            Box.Select(0, 2);

            Families.SelectedItem = Family[1];

            AssertFont(0, Family[1], 9, FontStyle.Bold);
            AssertFont(1, Family[1], 12, FontStyle.Italic);
            AssertFont(2, Family[0], 14, FontStyle.Regular);

            // With no text, choosing a family changes the box's own Font.
            Box.Text = "";
            Families.SelectedItem = Family[0];
            Assert.Equal(Family[0], Box.Font.Name);
        }

        [Fact]
        public void SizeChangesOnlyTheSizeOfTheSelectedCharacters()
        {
            Box.Text = "abc.";
            SetFont(0, Family[0], 9, FontStyle.Bold);
            SetFont(1, Family[1], 12, FontStyle.Italic);
            SetFont(2, Family[0], 14, FontStyle.Regular);
            Box.Select(0, 2);

            // Only the size changes. Family and style of each selected character are kept, and
            // character 2 keeps 14.
            Sizes.SelectedItem = 20f;

            AssertFont(0, Family[0], 20, FontStyle.Bold);
            AssertFont(1, Family[1], 20, FontStyle.Italic);
            AssertFont(2, Family[0], 14, FontStyle.Regular);

            Box.Text = "";
            Sizes.SelectedItem = 36f;
            Assert.Equal(36f, Box.Font.Size);
        }

        [Theory]
        [InlineData("tsbBold", FontStyle.Bold)]
        [InlineData("tsbItalic", FontStyle.Italic)]
        [InlineData("tsbUnderline", FontStyle.Underline)]
        public void StyleButtonTurnsOnlyItsStyleOnAndOffAgain(string button, FontStyle style)
        {
            // Character 0 has only Bold and character 1 has Italic and Underline, so the two
            // differ for each style tried. For example, with Underline the first click gives
            // Bold|Underline and Italic|Underline. The second click on the same selection removes
            // it again, leaving Bold and Italic.
            Box.Text = "abc.";
            SetFont(0, Family[0], 9, FontStyle.Bold);
            SetFont(1, Family[0], 12, FontStyle.Italic | FontStyle.Underline);
            SetFont(2, Family[0], 14, FontStyle.Regular);
            Box.Select(0, 2);

            Item<ToolStripButton>(button).PerformClick();

            AssertFont(0, Family[0], 9, FontStyle.Bold | style);
            AssertFont(1, Family[0], 12, FontStyle.Italic | FontStyle.Underline | style);
            AssertFont(2, Family[0], 14, FontStyle.Regular);

            Box.Select(0, 2);
            Item<ToolStripButton>(button).PerformClick();

            AssertFont(0, Family[0], 9, FontStyle.Bold & ~style);
            AssertFont(1, Family[0], 12, (FontStyle.Italic | FontStyle.Underline) & ~style);
        }

        [Theory]
        [InlineData("tspbtnFontColor", "colorDialogForeFont", false)]
        [InlineData("tspbtnBackFontColor", "colorDialogBackFont", true)]
        public void ColourAcceptedInTheDialogGoesOnTheSelectedTextOnly(string button, string dialog, bool back)
        {
            // Reads either the background or the foreground colour of the current selection,
            // according to the case.
            Func<Color> colour = () => back ? Box.SelectionBackColor : Box.SelectionColor;
            Box.Text = "abc.";

            // Red goes on character 0 only. The neighbour check is done only for the foreground
            // colour.
            Box.Select(0, 1);
            AcceptColour(button, dialog, Color.Red);
            Assert.Equal(Color.Red.ToArgb(), colour().ToArgb());
            if (!back)
            {
                Box.Select(1, 1);
                Assert.NotEqual(Color.Red.ToArgb(), colour().ToArgb());
            }

            // With an empty selection at the caret, an accepted colour must not be applied there.
            Box.Select(1, 0);
            AcceptColour(button, dialog, Color.Blue);
            Assert.NotEqual(Color.Blue.ToArgb(), colour().ToArgb());
        }

        [Fact]
        public void ToolbarFollowsTheTextOnMouseUp()
        {
            // Characters 0 and 1 share family, 12 and Bold|Underline. Character 2 is size 9
            // Bold|Italic, and character 3 differs in family and has no style.
            Box.Text = "abcd.";
            SetFont(0, Family[0], 12, FontStyle.Bold | FontStyle.Underline);
            SetFont(1, Family[0], 12, FontStyle.Bold | FontStyle.Underline);
            SetFont(2, Family[0], 9, FontStyle.Bold | FontStyle.Italic);
            SetFont(3, Family[1], 12, FontStyle.Regular);
            var bold = Item<ToolStripButton>("tsbBold");
            var italic = Item<ToolStripButton>("tsbItalic");
            var underline = Item<ToolStripButton>("tsbUnderline");

            // With a caret inside the first pair, the toolbar shows that pair's family, size 12,
            // and Bold and Underline checked.
            Box.Select(1, 0);
            MouseUp(MouseButtons.Left);
            Assert.Equal(Family[0], Families.Text);
            Assert.Equal("12", Sizes.Text);
            Assert.Equal(new[] { true, false, true }, new[] { bold.Checked, italic.Checked, underline.Checked });

            // Characters 1 and 2 share the family and Bold but not the size, so the size box is
            // blank. Italic is unchecked because only character 2 has it, and Underline because
            // only character 1 has it.
            Box.Select(1, 2);
            MouseUp(MouseButtons.Left);
            Assert.Equal(Family[0], Families.Text);
            Assert.Equal("", Sizes.Text);
            Assert.Equal(new[] { true, false, false }, new[] { bold.Checked, italic.Checked, underline.Checked });

            // Characters 2 and 3 share no style, so no style button stays checked.
            Box.Select(2, 2);
            MouseUp(MouseButtons.Left);
            Assert.Equal(new[] { false, false, false }, new[] { bold.Checked, italic.Checked, underline.Checked });
        }

        [Fact]
        public void ContextMenuEnablesItsItemsByTheSelectionAndEditsTheText()
        {
            var menu = Box.ContextMenuStrip;
            var names = new[] { "miCut", "miCopy", "miPaste", "miDelete", "miSelectAll" };
            Func<string, bool> enabled = name => menu.Items[name].Enabled;
            Box.Text = "abc";

            // Right mouse-up at (30, 20) shows the menu at that point in screen coordinates. With
            // an empty selection, Cut, Copy and Delete are off, while Paste and Select All are on.
            Box.Select(1, 0);
            MouseUp(MouseButtons.Right);
            Assert.True(menu.Visible);
            Assert.Equal(Box.PointToScreen(new Point(30, 20)), menu.Location);
            Assert.Equal(new[] { false, false, true, false, true },
                names.Select(enabled));
            menu.Close();

            // With all text selected, Select All is off and the rest are on.
            Box.SelectAll();
            menu.Show();
            Assert.Equal(new[] { true, true, true, true, false },
                names.Select(enabled));
            menu.Close();

            // Chained edits: cutting "a" leaves "bc", copying "b" keeps the text, and deleting "b"
            // leaves "c". Pasting "xy" at position 1 then gives "cxy".
            Box.Select(0, 1);
            menu.Items["miCut"].PerformClick();
            Assert.Equal("bc", Box.Text);
            Assert.Equal("a", Clipboard.GetText());
            Box.Select(0, 1);
            menu.Items["miCopy"].PerformClick();
            Assert.Equal("b", Clipboard.GetText());
            menu.Items["miDelete"].PerformClick();
            Assert.Equal("c", Box.Text);
            Clipboard.SetText("xy");
            Box.Select(1, 0);
            menu.Items["miPaste"].PerformClick();
            Assert.Equal("cxy", Box.Text);
            menu.Show();
            menu.Items["miSelectAll"].PerformClick();
            Assert.Equal("cxy", Box.SelectedText);
        }
    }
}
