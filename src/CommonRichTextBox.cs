/*
 * Wraps a RichTextBox in a user control with a font toolbar and a right-click edit menu, and keeps
 * the two in step. Releasing a non-right mouse button in the text reads the font at the caret or
 * of each selected character and shows it on the toolbar, blanking a combo box when the selection
 * mixes values and checking a style button only when every counted character carries that style.
 * Changing the family, size or a style button works the other way: each selected character's font
 * is first snapshot into position-keyed dictionaries, then every character is reselected one at a
 * time and given a new Font that changes only the chosen attribute. Each per-character loop moves
 * the selection, so it ends by restoring the original start and length. The combo box change
 * handlers are attached only in Load, after the constructor has filled and preset the combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace RicherTextBox
{
    /// <summary>
    /// 共通リッチテキストボックスクラス
    /// </summary>
    public partial class CommonRichTextBox : UserControl
    {
        // デフォルトフォント名
        private const string DEFAULT_FAMILY_NAME = "メイリオ";
        // デフォルトフォントサイズ
        private const float DEFAULT_SIZE = 10;

        /// <summary>
        /// Distinct family names, sizes (as strings) and whole style values across the selection,
        /// rebuilt by HandleSelectionFont; setStripFont reads their counts to decide whether the
        /// selection is uniform. They stay null until the first non-empty selection is inspected.
        /// </summary>
        private HashSet<string> setFontNames = null;
        private HashSet<string> setFontSizes = null;
        private HashSet<FontStyle> fontStyles = null;

        /// <summary>
        /// Per-character snapshot filled by GetSelectionFont, keyed by absolute character position
        /// in the text box, so a key is only valid while the selection it was taken from is
        /// unchanged. The change handlers and ChangeSelectionFont index these by the same positions
        /// they loop over.
        /// </summary>
        private Dictionary<int, string> dicFontNames = null;
        private Dictionary<int, string> dicFontSize = null;
        private Dictionary<int, FontStyle> dicFontStyle = null;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommonRichTextBox()
        {
            // Must run first, since every control used below is created here.
            InitializeComponent();
            // tsrCmbFamilyName デフォルトで登録されているフォントを設定
            InstalledFontCollection fonts = new InstalledFontCollection();
            // Every installed family name becomes an item, so the font list is whatever the
            // machine has at construction time.
            foreach (FontFamily font in fonts.Families)
            {
                tsrCmbFamilyName.Items.Add(font.Name);
            }
            // Sizes are added as boxed Single values; DEFAULT_SIZE is one of them, so assigning
            // the float 10 to SelectedItem below compares equal and selects it.
            Single[] sizes = new Single[] { 6, 8, 9, DEFAULT_SIZE, 11, 12, 14,
                16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
            for (int i = 0; i < sizes.Length; i++)
            {
                tsrCmbSize.Items.Add(sizes[i]);
            }
            // These assignments happen before Load attaches the SelectedIndexChanged handlers, so
            // they only preset the boxes and do not restyle any text.
            tsrCmbFamilyName.SelectedItem = DEFAULT_FAMILY_NAME;
            tsrCmbSize.SelectedItem = DEFAULT_SIZE;

            // コンテキストメニューを設定
            SetupContextMenu();
        }

        /// <summary>
        /// リッチテキストボックスのコンテキストメニュー設定
        /// </summary>
        private void SetupContextMenu()
        {
            // Clearing first keeps a second call from adding a second copy of each item.
            this.contextMenu.Items.Clear();

            // [切り取り]
            var miCut = new ToolStripMenuItem("切り取り(T)");
            // Ctrl+T is the cut shortcut here, matching the (T) in the caption; ShowShortcutKeys
            // false keeps the key text off the menu while the shortcut still works.
            miCut.ShortcutKeys = Keys.T | Keys.Control;
            miCut.ShowShortcutKeys = false;
            // contextMenu_Opening finds items by these Name strings, so renaming an item here also
            // means changing the names checked there.
            miCut.Name = "miCut";
            miCut.Click += onCut;
            this.contextMenu.Items.Add(miCut);

            // [コピー]
            var miCopy = new ToolStripMenuItem("コピー(C)");
            miCopy.ShortcutKeys = Keys.C | Keys.Control;
            miCopy.ShowShortcutKeys = false;
            miCopy.Name = "miCopy";
            miCopy.Click += onCopy;
            this.contextMenu.Items.Add(miCopy);

            // [貼り付け]
            var miPaste = new ToolStripMenuItem("貼り付け(P)");
            miPaste.ShortcutKeys = Keys.P | Keys.Control;
            miPaste.ShowShortcutKeys = false;
            miPaste.Name = "miPaste";
            miPaste.Click += onPaste;
            this.contextMenu.Items.Add(miPaste);

            // [削除]
            var miDelete = new ToolStripMenuItem("削除(D)");
            miDelete.ShortcutKeys = Keys.D | Keys.Control;
            miDelete.ShowShortcutKeys = false;
            miDelete.Name = "miDelete";
            miDelete.Click += onDelete;
            this.contextMenu.Items.Add(miDelete);

            // [すべて選択]
            var miSelectAll = new ToolStripMenuItem("すべて選択(A)");
            miSelectAll.ShortcutKeys = Keys.A | Keys.Control;
            miSelectAll.ShowShortcutKeys = false;
            miSelectAll.Name = "miSelectAll";
            miSelectAll.Click += onSelectAll;
            this.contextMenu.Items.Add(miSelectAll);
        }

        /// <summary>
        ///  共通リッチテキストボックスロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommonRichTextBox_Load(object sender, EventArgs e)
        {
            // リッチテキストボックスのアイテム内容が空の時、デフォルトフォントを設定
            if (richTextBoxContent.Text == "")
            {
                // With no text, the whole control font is set from the combo boxes; float.Parse of
                // the size box text relies on the current culture's number format, the same one
                // used by ToString when it was filled.
                richTextBoxContent.Font = new Font(tsrCmbFamilyName.Text, float.Parse(tsrCmbSize.Text));
            }

            // tsrCmbFamilyName選択変更イベント
            tsrCmbFamilyName.SelectedIndexChanged += new System.EventHandler(this.tsrCmbFamilyName_SelectedIndexChanged);

            // tsrCmbSize選択変更イベント
            tsrCmbSize.SelectedIndexChanged += new System.EventHandler(this.tsrCmbSize_SelectedIndexChanged);

            // リッチテキストボックスのコンテキストメニュー開けるイベント
            contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
        }

        /// <summary>
        /// RichTextBoxコントロールのMouseUpイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void richTextBoxContent_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click opens the edit menu at the click point; any other button treats the
            // click as a caret or selection change and refreshes the toolbar.
            if (e.Button == MouseButtons.Right)
            {
                // 右クリックするとコンテキストメニュー表示
                contextMenu.Show(richTextBoxContent, e.Location);
            }
            else
            {
                // ToolStrip設定
                setStripFont();
            }
        }

        /// <summary>
        /// ToolStrip設定
        /// </summary>
        private void setStripFont()
        {
            // No selection: the toolbar shows the caret font. With an empty box the combo texts
            // (falling back to the defaults when blank) are pushed into SelectionFont so typing
            // starts in that font.
            if (richTextBoxContent.SelectedText == "")
            {
                if (richTextBoxContent.Text == "")
                {
                    // リッチテキストボックスのアイテム内容が空の時、
                    // デフォルトフォントを設定
                    tsrCmbFamilyName.Text = tsrCmbFamilyName.Text == ""
                        ? DEFAULT_FAMILY_NAME : tsrCmbFamilyName.Text;
                    tsrCmbSize.Text = tsrCmbSize.Text == ""
                        ? DEFAULT_SIZE.ToString() : tsrCmbSize.Text;
                    richTextBoxContent.SelectionFont =
                        new Font(tsrCmbFamilyName.Text,
                        float.Parse(tsrCmbSize.Text));
                }
                else
                {
                    // With text present the toolbar simply mirrors the caret's SelectionFont.
                    tsrCmbFamilyName.Text = richTextBoxContent.SelectionFont.Name;
                    tsrCmbSize.Text = richTextBoxContent.SelectionFont.Size.ToString();
                }
                // Each button is checked when the caret font has that style, otherwise unchecked.
                tsbBold.CheckState = richTextBoxContent.SelectionFont.Bold ? CheckState.Checked : CheckState.Unchecked;
                tsbItalic.CheckState = richTextBoxContent.SelectionFont.Italic ? CheckState.Checked : CheckState.Unchecked;
                tsbUnderline.CheckState = richTextBoxContent.SelectionFont.Underline ? CheckState.Checked : CheckState.Unchecked;
            }
            else
            {
                // Fills setFontNames, setFontSizes and fontStyles from every selected character
                // except newlines, then restores the selection.
                HandleSelectionFont();

                // More than one family in the selection blanks the box; exactly one is selected
                // through the single pass of the loop. A selection of only newlines leaves the set
                // empty, so neither branch changes the box.
                if (setFontNames.Count > 1)
                {
                    tsrCmbFamilyName.Text = "";
                }
                else
                {
                    foreach (string fontName in setFontNames)
                    {
                        tsrCmbFamilyName.SelectedItem = fontName;
                    }
                }
                // Same rule for sizes: the stored string is parsed back to a Single so it equals
                // the boxed item added in the constructor.
                if (setFontSizes.Count > 1)
                {
                    tsrCmbSize.Text = "";
                }
                else
                {
                    foreach (string fontSize in setFontSizes)
                    {
                        tsrCmbSize.SelectedItem = Single.Parse(fontSize);
                    }
                }
                // Regular is the zero style, so any character with no style at all means no style
                // is shared by every character and all buttons clear.
                if (fontStyles.Contains(FontStyle.Regular))
                {
                    tsbBold.CheckState = CheckState.Unchecked;
                    tsbItalic.CheckState = CheckState.Unchecked;
                    tsbUnderline.CheckState = CheckState.Unchecked;
                }
                else
                {
                    // The AND of all distinct styles keeps only the flags every character has.
                    // Example: styles {Bold|Italic, Bold} give Bold, so only Bold is checked. An
                    // empty set leaves all three flags set.
                    FontStyle and = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline;
                    foreach (FontStyle fontStyle in fontStyles)
                    {
                        and = and & fontStyle;
                    }
                    if (and == FontStyle.Regular)
                    {
                        tsbBold.CheckState = CheckState.Unchecked;
                        tsbItalic.CheckState = CheckState.Unchecked;
                        tsbUnderline.CheckState = CheckState.Unchecked;
                    }
                    // The flags enum formats as names such as "Bold, Underline", so a substring
                    // test on the name detects each flag; the three tests below overwrite the
                    // all-unchecked result above.
                    if (and.ToString().Contains(FontStyle.Bold.ToString()) == true)
                    {
                        tsbBold.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        tsbBold.CheckState = CheckState.Unchecked;
                    }
                    if (and.ToString().Contains(FontStyle.Italic.ToString()) == true)
                    {
                        tsbItalic.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        tsbItalic.CheckState = CheckState.Unchecked;
                    }
                    if (and.ToString().Contains(FontStyle.Underline.ToString()) == true)
                    {
                        tsbUnderline.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        tsbUnderline.CheckState = CheckState.Unchecked;
                    }
                }
            }
        }

        /// <summary>
        /// tsrCmbFamilyNameコントロールのSelecteIndexChangedイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsrCmbFamilyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any failure, such as a blank size box that float.Parse cannot read, is caught and
            // shown as a warning box instead of escaping the event.
            try
            {
                // たぶんそろいは対応ないため、
                // tsrCmbFamilyNameを選択変更した時、
                // 新しく作成する形で変更
                if (richTextBoxContent.Text == "")
                {
                    // With no text only the control's base Font changes.
                    richTextBoxContent.Font =
                        new Font(tsrCmbFamilyName.Text,
                        float.Parse(tsrCmbSize.Text));
                }
                else
                {
                    // The snapshot must be taken before the loop, because the loop moves the
                    // selection and overwrites each character's font.
                    GetSelectionFont();

                    int start = richTextBoxContent.SelectionStart;
                    int length = richTextBoxContent.SelectedText.Length;
                    // Each character keeps its own size and style and only takes the new family.
                    // With a caret and no selection the loop runs zero times and nothing is
                    // written.
                    for (int i = start; i < start + length; i++)
                    {
                        richTextBoxContent.SelectionStart = i;
                        richTextBoxContent.SelectionLength = 1;
                        richTextBoxContent.SelectionFont =
                            new Font(tsrCmbFamilyName.Text,
                            float.Parse(dicFontSize[i]),
                            dicFontStyle[i]);
                    }
                    // Puts back the user's selection that the loop moved.
                    richTextBoxContent.SelectionStart = start;
                    richTextBoxContent.SelectionLength = length;
                }
                // Returns keyboard focus to the text after using the toolbar.
                richTextBoxContent.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// tsrCmbSizeコントロールのSelectedIndexChangedイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsrCmbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // たぶんそろいは対応ないため、
                // tsrCmbSizeを選択変更した時、
                // 新しく作成する形で変更
                if (richTextBoxContent.Text == "")
                {
                    // Same as the family handler, but with the new size applied to the whole
                    // control font.
                    richTextBoxContent.Font = new Font(tsrCmbFamilyName.Text,
                        float.Parse(tsrCmbSize.Text));
                }
                else
                {
                    GetSelectionFont();

                    int start = richTextBoxContent.SelectionStart;
                    int length = richTextBoxContent.SelectedText.Length;
                    for (int i = start; i < start + length; i++)
                    {
                        richTextBoxContent.SelectionStart = i;
                        richTextBoxContent.SelectionLength = 1;
                        // Each character keeps its snapshot family and style and only takes the
                        // new size.
                        richTextBoxContent.SelectionFont =
                            new Font(dicFontNames[i],
                            float.Parse(tsrCmbSize.Text),
                            dicFontStyle[i]);
                    }
                    // Restores the selection moved by the loop.
                    richTextBoxContent.SelectionStart = start;
                    richTextBoxContent.SelectionLength = length;
                }
                richTextBoxContent.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 太字Btnクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbBold_Click(object sender, EventArgs e)
        {
            // 太字Btn状態変更
            ChangeCheckState(this.tsbBold);

            // フォンタのスタイルを取得
            FontStyle fontStyle = GetFontStyle();

            // ChangeSelectionFont reads family and size from this snapshot, so it must run after
            // the toggle and before the change. The same order holds in the Italic and Underline
            // handlers.
            GetSelectionFont();

            // 選択テキスト文字を変更
            ChangeSelectionFont(this.tsbBold, fontStyle);
        }

        /// <summary>
        /// 斜体Btnクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbItalic_Click(object sender, EventArgs e)
        {
            // 斜体Btn状態変更
            ChangeCheckState(this.tsbItalic);

            // フォンタのスタイルを取得
            FontStyle fontStyle = GetFontStyle();

            // Snapshot for ChangeSelectionFont, taken after the toggle.
            GetSelectionFont();

            // 選択テキスト文字を変更
            ChangeSelectionFont(this.tsbItalic, fontStyle);
        }

        /// <summary>
        /// 下線Btnクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbUnderline_Click(object sender, EventArgs e)
        {
            // 下線Btn状態変更
            ChangeCheckState(this.tsbUnderline);

            // フォンタのスタイルを取得
            FontStyle fontStyle = GetFontStyle();

            // Snapshot for ChangeSelectionFont, taken after the toggle.
            GetSelectionFont();

            // 選択テキスト文字を変更
            ChangeSelectionFont(this.tsbUnderline, fontStyle);
        }

        /// <summary>
        /// ToolStripButtonのチェック状態を変更する
        /// </summary>
        /// <param name="tsb">選択したコントロールToolStripButtonのパラメータ</param>
        public void ChangeCheckState(ToolStripButton tsb)
        {
            // Checked becomes Unchecked; any other state, Indeterminate included, becomes Checked.
            if (tsb.CheckState == CheckState.Checked)
            {
                tsb.CheckState = CheckState.Unchecked;
            }
            else
            {
                tsb.CheckState = CheckState.Checked;
            }
        }
        /// <summary>
        /// フォントスタイルを取得
        /// </summary>
        /// <returns>フォントスタイル</returns>
        public FontStyle GetFontStyle()
        {
            // Collects a flag per checked button, or Regular when none is checked, then ORs them.
            // Example: Bold and Underline checked give Bold|Underline; OR-ing the first item twice
            // changes nothing.
            List<FontStyle> listStyle = new List<FontStyle>();
            if (this.tsbBold.Checked)
            {
                listStyle.Add(FontStyle.Bold);
            }
            if (this.tsbItalic.Checked)
            {
                listStyle.Add(FontStyle.Italic);
            }
            if (this.tsbUnderline.Checked)
            {
                listStyle.Add(FontStyle.Underline);
            }
            if (!this.tsbBold.Checked && !this.tsbItalic.Checked && !this.tsbUnderline.Checked)
            {
                listStyle.Add(FontStyle.Regular);
            }

            FontStyle style = listStyle[0];
            foreach (var item in listStyle)
            {
                style |= item;
            }
            return style;
        }

        /// <summary>
        /// 選択文字フォント情報をまとめ
        /// </summary>
        public void HandleSelectionFont()
        {
            // Position and length are saved so the selection can be restored after the
            // per-character walk.
            int start = richTextBoxContent.SelectionStart;
            int length = richTextBoxContent.SelectedText.Length;

            setFontNames = new HashSet<string>();
            setFontSizes = new HashSet<string>();
            fontStyles = new HashSet<FontStyle>();

            for (int i = start; i < start + length; i++)
            {
                richTextBoxContent.SelectionStart = i;
                richTextBoxContent.SelectionLength = 1;

                // Newline characters are skipped so their font does not make a selection look
                // mixed.
                if (richTextBoxContent.SelectedText == "\n")
                {
                    continue;
                }

                setFontNames.Add(richTextBoxContent.SelectionFont.Name);
                setFontSizes.Add(richTextBoxContent.SelectionFont.Size.ToString());
                fontStyles.Add(richTextBoxContent.SelectionFont.Style);
            }
            // Restores the selection changed by the loop.
            richTextBoxContent.SelectionStart = start;
            richTextBoxContent.SelectionLength = length;
        }

        /// <summary>
        /// フォントレイアウトを取得
        /// </summary>
        private void GetSelectionFont()
        {
            // Unlike HandleSelectionFont, this records newlines too, so every position the change
            // loops visit has a key.
            int start = richTextBoxContent.SelectionStart;
            int length = richTextBoxContent.SelectedText.Length;

            dicFontNames = new Dictionary<int, string>();
            dicFontSize = new Dictionary<int, string>();
            dicFontStyle = new Dictionary<int, FontStyle>();

            // Each character is selected alone so SelectionFont reports that character's own font.
            for (int i = start; i < start + length; i++)
            {
                richTextBoxContent.SelectionStart = i;
                richTextBoxContent.SelectionLength = 1;

                dicFontNames.Add(i, richTextBoxContent.SelectionFont.Name);
                dicFontSize.Add(i, richTextBoxContent.SelectionFont.Size.ToString());
                dicFontStyle.Add(i, richTextBoxContent.SelectionFont.Style);
            }
            // Restores the selection changed by the loop.
            richTextBoxContent.SelectionStart = start;
            richTextBoxContent.SelectionLength = length;
        }

        /// <summary>
        /// 選択文字をフォントスタイルに合わせて変更する
        /// </summary>
        /// <param name="tsb">変更内容により、選択変更したToolStripButtonコントロールのパラメータ</param>
        /// <param name="fontStyle">変更したFontStyleパラメータ</param>
        private void ChangeSelectionFont(ToolStripButton tsb, FontStyle fontStyle)
        {
            int start = this.richTextBoxContent.SelectionStart;
            int length = this.richTextBoxContent.SelectedText.Length;
            // With only a caret, the combined style from all three buttons replaces the caret
            // font's style, keeping its family and size.
            if (length == 0)
            {
                this.richTextBoxContent.SelectionFont = new Font(this.richTextBoxContent.SelectionFont, fontStyle);
            }
            else
            {
                // Otherwise each character keeps its other flags and only the clicked button's
                // flag is added or removed.
                for (int i = start; i < start + length; i++)
                {
                    this.richTextBoxContent.SelectionStart = i;
                    this.richTextBoxContent.SelectionLength = 1;

                    // The current style is read per character here; family and size come from the
                    // snapshot.
                    FontStyle fs = this.richTextBoxContent.SelectionFont.Style;

                    // Dispatches on the designer name of the button. Renaming tsbBold, tsbItalic
                    // or tsbUnderline stops its case from matching, and the character's style is
                    // then written back unchanged.
                    switch (tsb.Name)
                    {
                        // Checked adds Bold. Unchecked masks down to Italic|Underline, which
                        // clears Bold and any Strikeout. Example: Bold|Underline becomes
                        // Underline.
                        case "tsbBold":
                            if (tsb.Checked)
                            {
                                fs = fs | FontStyle.Bold;
                            }
                            else if (fs.ToString().Contains(FontStyle.Bold.ToString()) == true)
                            {
                                fs = fs & (FontStyle.Italic | FontStyle.Underline);
                            }
                            break;
                        // Checked adds Italic; unchecked keeps only Bold|Underline. Example:
                        // Italic becomes Regular.
                        case "tsbItalic":
                            if (tsb.Checked)
                            {
                                fs = fs | FontStyle.Italic;
                            }
                            else if (fs.ToString().Contains(FontStyle.Italic.ToString()) == true)
                            {
                                fs = fs & (FontStyle.Bold | FontStyle.Underline);
                            }
                            break;
                        // Checked adds Underline; unchecked keeps only Bold|Italic.
                        case "tsbUnderline":
                            if (tsb.Checked)
                            {
                                fs = fs | FontStyle.Underline;
                            }
                            else if (fs.ToString().Contains(FontStyle.Underline.ToString()) == true)
                            {
                                fs = fs & (FontStyle.Bold | FontStyle.Italic);
                            }
                            break;
                    }

                    // Rebuilds the font from the snapshot family and size with the adjusted style.
                    this.richTextBoxContent.SelectionFont =
                        new Font(dicFontNames[i],
                        float.Parse(dicFontSize[i]), fs);
                }
            }
            // Restores the selection moved by the loop; with a caret this resets it to the same
            // spot.
            this.richTextBoxContent.SelectionStart = start;
            this.richTextBoxContent.SelectionLength = length;
        }

        /// <summary>
        /// tspbtnBackFontColorコントロールのClickイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspbtnBackFontColor_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the dialog leaves the text unchanged.
                if (colorDialogBackFont.ShowDialog() == DialogResult.OK)
                {
                    // The color is applied only to a non-empty selection; with just a caret the
                    // chosen color is kept in the dialog and not applied.
                    if (richTextBoxContent.SelectedText.Length > 0)
                    {
                        richTextBoxContent.SelectionBackColor = colorDialogBackFont.Color;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// tspbtnFontColorコントロールのClickイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspbtnFontColor_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the dialog leaves the text unchanged.
                if (colorDialogForeFont.ShowDialog() == DialogResult.OK)
                {
                    // Only a non-empty selection is recolored.
                    if (richTextBoxContent.SelectedText.Length > 0)
                    {
                        richTextBoxContent.SelectionColor = colorDialogForeFont.Color;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 共通印刷のリッチテキストボックス用の、[切り取り]メニューのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onCut(object sender, EventArgs e)
        {
            // Moves the selection to the clipboard.
            richTextBoxContent.Cut();
        }

        /// <summary>
        /// 共通印刷のリッチテキストボックス用の、[コピー]メニューのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onCopy(object sender, EventArgs e)
        {
            // Copies the selection to the clipboard.
            richTextBoxContent.Copy();
        }

        /// <summary>
        /// 共通印刷のリッチテキストボックス用の、[貼り付け]メニューのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onPaste(object sender, EventArgs e)
        {
            // Inserts clipboard content at the caret, replacing any selection.
            richTextBoxContent.Paste();
        }

        /// <summary>
        /// 共通印刷のリッチテキストボックス用の、[削除]メニューのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDelete(object sender, EventArgs e)
        {
            // 削除処理
            richTextBoxContent.SelectedText = "";
        }

        /// <summary>
        /// 共通印刷のリッチテキストボックス用の、[すべて選択]メニューのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onSelectAll(object sender, EventArgs e)
        {
            // Selects the whole text.
            richTextBoxContent.SelectAll();
        }

        /// <summary>
        /// リッチテキストボックスのコンテキストメニューが表示されるとき処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenu_Opening(object sender, EventArgs e)
        {
            // Item states are recomputed each time the menu opens, so they follow the current
            // selection.
            var selectedLength = richTextBoxContent.SelectedText.Length;

            // 選択文字がない場合、[切り取り][コピー][削除]を編集不能に設定
            // すべて選択済みの場合、[すべて選択]を編集不能に設定
            for (int count = 0; count < contextMenu.Items.Count; count++)
            {
                // No selection disables Cut, Copy and Delete. Example: with an empty box the
                // length is 0 and equals TextLength, so those three fall here and Select All is
                // disabled below, leaving only Paste.
                if (selectedLength == 0
                    && (contextMenu.Items[count].Name == "miCut"
                    || contextMenu.Items[count].Name == "miCopy"
                    || contextMenu.Items[count].Name == "miDelete"))
                {
                    contextMenu.Items[count].Enabled = false;
                }
                else if (selectedLength == richTextBoxContent.TextLength
                    && contextMenu.Items[count].Name == "miSelectAll")
                {
                    contextMenu.Items[count].Enabled = false;
                }
                else
                {
                    // Every other item, Paste included, is re-enabled so an item disabled on an
                    // earlier opening comes back.
                    contextMenu.Items[count].Enabled = true;
                }
            }
        }
    }
}
