using System;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer.Net
{
    /// <summary>
    /// Edits the live rules of options.GetColorLinesInfo(). List index i is the rule of Index i,
    /// since ColorLinesInfo keeps Items ordered by Index.
    /// </summary>
    public partial class frmColorsEdit : Form
    {
        private const string COLORS_FILE_MASK = "Colors (*.xml)|*.xml";

        private COptions _Options = null;
        private ColorLinesInfo _Rules = null;
        /// <summary>
        /// The rule whose values the edit controls show; edits are applied to it, not to the one
        /// just selected in the list.
        /// </summary>
        private ColorLineInfo _ShownRule = null;
        private bool _Populating = false;

        public frmColorsEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK saves the rules file and returns true. Cancel or closing drops the unsaved changes by
        /// reloading the rules from disk, and returns false.
        /// </summary>
        public bool Open(COptions options)
        {
            LoadRules(options);
            if (this.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            options.ForceToReloadColorLinesInfo();
            return false;
        }

        internal void LoadRules(COptions options)
        {
            this._Options = options;
            this._Rules = options.GetColorLinesInfo();
            PopulateList(this._Rules.Count > 0 ? 0 : -1);
        }

        internal ColorLineInfo SelectedRule
        {
            get { return lstRules.SelectedIndex < 0 ? null : this._Rules[lstRules.SelectedIndex]; }
        }

        private static string RuleText(ColorLineInfo c)
        {
            string text = c.MatchString;
            if (c.SystemColor)
            {
                text += " [system]";
            }
            else if (c.Extensions.Length > 0)
            {
                text += " [" + c.Extensions + "]";
            }
            return text;
        }

        private void PopulateList(int selectedIndex)
        {
            this._Populating = true;
            lstRules.Items.Clear();
            foreach (ColorLineInfo c in this._Rules.Items)
            {
                lstRules.Items.Add(RuleText(c));
            }
            lstRules.SelectedIndex = selectedIndex;
            this._Populating = false;
            ShowRule(this.SelectedRule);
        }

        private void ShowRule(ColorLineInfo c)
        {
            this._ShownRule = c;
            grpRule.Enabled = (c != null);
            if (c == null)
            {
                txtMatchString.Text = "";
                txtColor.Text = "";
                txtColor.BackColor = SystemColors.Window;
                txtExtensions.Text = "";
                chkIgnoreCase.Checked = false;
                chkRegularExpression.Checked = false;
                chkSystemColor.Checked = false;
                chkEnabled.Checked = false;
                return;
            }
            txtMatchString.Text = c.MatchString;
            txtColor.Text = c.Color;
            txtColor.BackColor = c.DrawingColor;
            txtExtensions.Text = c.Extensions;
            chkIgnoreCase.Checked = c.IgnoreCase;
            chkRegularExpression.Checked = c.RegularExpression;
            chkSystemColor.Checked = c.SystemColor;
            chkEnabled.Checked = c.Enabled;
        }

        /// <summary>
        /// Copies the controls into the shown rule. A regular expression that does not compile is
        /// refused with a message, and the rule is left unchanged.
        /// </summary>
        internal bool ApplyEdits()
        {
            ColorLineInfo c = this._ShownRule;
            if (c == null)
            {
                return true;
            }
            if (chkRegularExpression.Checked && !UTILS.CompileRegularExpressions(txtMatchString.Text, chkIgnoreCase.Checked))
            {
                UTILS.MsgBoxError(string.Format("Invalid regular expression: {0}", txtMatchString.Text));
                return false;
            }
            c.MatchString = txtMatchString.Text;
            c.Color = txtColor.Text;
            c.Extensions = txtExtensions.Text;
            c.IgnoreCase = chkIgnoreCase.Checked;
            c.RegularExpression = chkRegularExpression.Checked;
            c.SystemColor = chkSystemColor.Checked;
            c.Enabled = chkEnabled.Checked;
            c.ClearCache();

            string text = RuleText(c);
            if ((string)lstRules.Items[c.Index] != text)
            {
                this._Populating = true;
                lstRules.Items[c.Index] = text;
                this._Populating = false;
            }
            return true;
        }

        /// <summary>
        /// The new rule matches every line with the default text colour, so until it is edited it
        /// only catches lines no other rule matched.
        /// </summary>
        internal void AddRule()
        {
            if (!ApplyEdits())
            {
                return;
            }
            ColorLineInfo c = new ColorLineInfo("", ColorTranslator.ToHtml(this._Options.DefaultTextColor), true, false, false, "");
            this._Rules.Add(c);
            PopulateList(c.Index);
            txtMatchString.Focus();
        }

        internal void DeleteRule()
        {
            ColorLineInfo c = this.SelectedRule;
            if (c == null)
            {
                return;
            }
            // The edits of the rule being deleted are dropped with it.
            if (c != this._ShownRule && !ApplyEdits())
            {
                return;
            }
            int index = c.Index;
            this._Rules.Delete(c);
            PopulateList(Math.Min(index, this._Rules.Count - 1));
        }

        internal void MoveUp()
        {
            ColorLineInfo c = this.SelectedRule;
            if (c == null || !ApplyEdits())
            {
                return;
            }
            this._Rules.MoveUp(c);
            PopulateList(c.Index);
        }

        internal void MoveDown()
        {
            ColorLineInfo c = this.SelectedRule;
            if (c == null || !ApplyEdits())
            {
                return;
            }
            this._Rules.MoveDown(c);
            PopulateList(c.Index);
        }

        /// <summary>
        /// ImportFile overwrites the rules file at once, so Cancel does not undo an import.
        /// </summary>
        internal void ImportRules(string fileName)
        {
            this._Rules.ImportFile(fileName);
            PopulateList(this._Rules.Count > 0 ? 0 : -1);
        }

        /// <summary>
        /// Writes the rules as shown, edits included, without saving the rules file.
        /// ExportToFile would copy the rules file, which lacks the unsaved edits.
        /// </summary>
        internal bool ExportRules(string fileName)
        {
            if (!ApplyEdits())
            {
                return false;
            }
            this._Rules.SaveAs(fileName);
            return true;
        }

        internal bool SaveRules()
        {
            if (!ApplyEdits())
            {
                return false;
            }
            this._Rules.Save();
            return true;
        }

        private void lstRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._Populating || this.SelectedRule == this._ShownRule)
            {
                return;
            }
            if (!ApplyEdits())
            {
                // Back to the rule with the refused edit.
                this._Populating = true;
                lstRules.SelectedIndex = this._ShownRule.Index;
                this._Populating = false;
                return;
            }
            ShowRule(this.SelectedRule);
        }

        private void butColor_Click(object sender, EventArgs e)
        {
            CTool.GetUserColor(txtColor);
        }

        private void butAdd_Click(object sender, EventArgs e)
        {
            AddRule();
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            DeleteRule();
        }

        private void butUp_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void butDown_Click(object sender, EventArgs e)
        {
            MoveDown();
        }

        private void butImport_Click(object sender, EventArgs e)
        {
            string fileName = CTool.GetUserOpenFile("Import colors", COLORS_FILE_MASK);
            if (fileName != null)
            {
                ImportRules(fileName);
            }
        }

        private void butExport_Click(object sender, EventArgs e)
        {
            string fileName = CTool.GetUserSaveFile("Export colors", COLORS_FILE_MASK, "");
            if (fileName != null)
            {
                ExportRules(fileName);
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (SaveRules())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
