/*
 * Runs the find dialog modally and keeps a history of searched texts in one INI value joined by
 * "|". Open loads that history on first use and shows the dialog. On OK it returns the text,
 * direction and type, adds a new text to the list and saves the whole list back.
 */
using System;
using System.Windows.Forms;

namespace LogViewer.net.PlugIns
{
  public partial class frmFindText : Form
  {
    private CIniFile _IniFile;

    public frmFindText()
    {
      InitializeComponent();
      _IniFile = new CIniFile(this);
    }

    public string[] Open()
    {
      PopulateListWithPreviousValues();
      cboText.Focus();

      if (ShowDialog() == DialogResult.OK)
      {
        // The order is the text, then the lowered direction such as "down", then the lowered type
        // name such as "simple".
        string[] searchOptions = new string[3];

        searchOptions[0] = cboText.Text;
        searchOptions[1] = cboDirection.Text.ToLower();
        searchOptions[2] = cboTypes.Text.ToLower();

        if (!IsInListOfText(cboText.Text))
        {
          cboText.Items.Add(cboText.Text);
        }
        SaveListOfPreviousValues();
        return searchOptions;
      }

      return null;
    }

    private void PopulateListWithPreviousValues()
    {
      // Loading only while the list is empty keeps each later Open from adding the history again.
      if (cboText.Items.Count == 0)
      {
        string s = _IniFile.GetVar("Values", "");
        string[] values = s.Split('|');

        foreach (string value in values)
        {
          cboText.Items.Add(value);
        }
      }
    }
    
    private void SaveListOfPreviousValues()
    {
      string[] values = new string[cboText.Items.Count];
      for (int i = 0; i < cboText.Items.Count; i++)
      {
        values[i] = cboText.Items[i].ToString();
      }
      // A saved text that contains "|" comes back as several entries on the next load.
      string valuesText = string.Join("|", values);
      _IniFile.SetVar("Values", valuesText);
    }

    private bool IsInListOfText(string text)
    {
      foreach (string item in cboText.Items)
      {
        if (text == item)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// The choices are filled only once, defaulting to Down and Simple.
    /// </summary>
    private void frmFindText_Load(object sender, EventArgs e)
    {
      if (cboDirection.Items.Count == 0)
      {
        cboDirection.Items.Add("Down");
        cboDirection.Items.Add("Up");
        cboDirection.SelectedIndex = 0;

        cboTypes.Items.Add(SearchTypeEnum.Simple);
        cboTypes.Items.Add(SearchTypeEnum.RegularExpression);
        cboTypes.SelectedIndex = 0;
      }
    }

    private void butClearList_Click(object sender, EventArgs e)
    {
      cboText.Items.Clear();
    }
  }
}
