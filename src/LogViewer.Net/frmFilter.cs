using System;
using System.Windows.Forms;

namespace LogViewer.Net
{
    public partial class frmFilter : Form
    {
        private COptions _Options = null;

        public frmFilter()
        {
            InitializeComponent();
            foreach (lvFilterMatchType matchType in Enum.GetValues(typeof(lvFilterMatchType)))
            {
                cboMatchType.Items.Add(matchType);
            }
        }

        /// <summary>
        /// Returns the filter selected in the list on OK, or null on Cancel. Filters saved or
        /// deleted while the dialog is open stay saved or deleted on disk either way.
        /// </summary>
        public lvFilter Open(COptions options, lvFilter selectedFilter)
        {
            LoadFilters(options, selectedFilter);
            if (this.ShowDialog() == DialogResult.OK)
            {
                return this.SelectedListFilter;
            }
            return null;
        }

        internal void LoadFilters(COptions options, lvFilter selectedFilter)
        {
            this._Options = options;
            PopulateList(selectedFilter == null ? null : selectedFilter.Name);
        }

        internal lvFilter SelectedListFilter
        {
            get { return lstFilters.SelectedItem as lvFilter; }
        }

        /// <summary>
        /// Fills the list from options.Filters and selects the filter of that name, ignoring case
        /// like lvFilters. The edit controls then show the selected filter, or a blank new one.
        /// </summary>
        private void PopulateList(string selectedName)
        {
            lstFilters.Items.Clear();
            foreach (lvFilter f in this._Options.Filters)
            {
                lstFilters.Items.Add(f);
                if (selectedName != null && f.Name.ToLower() == selectedName.ToLower())
                {
                    lstFilters.SelectedItem = f;
                }
            }
            ShowFilter(this.SelectedListFilter);
        }

        private void ShowFilter(lvFilter f)
        {
            if (f == null)
            {
                f = new lvFilter(this._Options);
            }
            txtName.Text = f.Name;
            txtExpression.Text = f.Expression;
            cboMatchType.SelectedItem = f.FilterMatchType;
            txtPlugInFileName.Text = f.PlugInFileName;
            chkIgnoreCase.Checked = f.IgnoreCase;
            chkExclude.Checked = f.Exclude;
        }

        /// <summary>
        /// A new filter built from the edit controls, so checking it changes no saved filter.
        /// </summary>
        internal lvFilter FilterFromControls()
        {
            lvFilter f = new lvFilter(this._Options);
            f.Name = txtName.Text.Trim();
            f.Expression = txtExpression.Text;
            f.FilterMatchType = cboMatchType.SelectedItem == null ? lvFilterMatchType.Simple : (lvFilterMatchType)cboMatchType.SelectedItem;
            f.PlugInFileName = txtPlugInFileName.Text;
            f.IgnoreCase = chkIgnoreCase.Checked;
            f.Exclude = chkExclude.Checked;
            return f;
        }

        /// <summary>
        /// True when the controls differ from the selected filter, or from a blank new filter
        /// when none is selected.
        /// </summary>
        internal bool HasPendingEdits()
        {
            lvFilter shown = this.SelectedListFilter;
            if (shown == null)
            {
                shown = new lvFilter(this._Options);
            }
            lvFilter f = FilterFromControls();
            return f.Name != shown.Name
                || f.Expression != shown.Expression
                || f.FilterMatchType != shown.FilterMatchType
                || f.PlugInFileName != shown.PlugInFileName
                || f.IgnoreCase != shown.IgnoreCase
                || f.Exclude != shown.Exclude;
        }

        /// <summary>
        /// Saves the controls under their name: an existing filter of that name (ignoring case)
        /// is updated and keeps its FilterType, otherwise a new filter is added. An empty name or
        /// an invalid filter is refused with a message and nothing changes.
        /// </summary>
        internal bool SaveFilter()
        {
            lvFilter f = FilterFromControls();
            if (f.Name.Length == 0)
            {
                UTILS.MsgBoxError("The filter name is empty.");
                return false;
            }

            string errorMessage = "";
            if (!f.IsValidFilter(ref errorMessage))
            {
                UTILS.MsgBoxError(errorMessage);
                return false;
            }

            lvFilter existing = this._Options.Filters[f.Name];
            if (existing != null)
            {
                f.FilterType = existing.FilterType;
                existing.UpdateFrom(f);
                f = existing;
            }
            else
            {
                this._Options.Filters.Add(f);
            }
            f.Save();
            PopulateList(f.Name);
            return true;
        }

        internal void NewFilter()
        {
            lstFilters.ClearSelected();
            ShowFilter(null);
            txtName.Focus();
        }

        internal void DeleteFilter()
        {
            lvFilter f = this.SelectedListFilter;
            if (f == null)
            {
                return;
            }
            this._Options.Filters.Remove(f);
            PopulateList(null);
        }

        /// <summary>
        /// Called by OK: saves the edits first, if any. False keeps the dialog open.
        /// </summary>
        internal bool SavePendingEdits()
        {
            if (HasPendingEdits())
            {
                return SaveFilter();
            }
            return true;
        }

        private void lstFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowFilter(this.SelectedListFilter);
        }

        private void butPlugInFileName_Click(object sender, EventArgs e)
        {
            string fileName = CTool.GetUserOpenFile("IronPython filter", "IronPython (*.py)|*.py");
            if (fileName != null)
            {
                txtPlugInFileName.Text = fileName;
            }
        }

        private void butNew_Click(object sender, EventArgs e)
        {
            NewFilter();
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            SaveFilter();
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            DeleteFilter();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (SavePendingEdits())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
