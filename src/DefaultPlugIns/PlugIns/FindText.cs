/*
 * Tests lines against a search the user sets up in a find dialog. Open shows the dialog, stores
 * the text, the case choice and the search type, and returns the dialog's options. Execute then
 * checks each line against that stored state, either as a plain substring or as a regular
 * expression.
 */
using System;
using System.Text.RegularExpressions;

namespace LogViewer.net.PlugIns
{

  public class FindText
  {
    public string PlugInType = "FindText";
    public string Text       = "Find Text";

    private frmFindText _FindTextForm;
    private string      _TextToSearch;
    private bool        _IgnoreCase = true;
    private SearchTypeEnum _SearchType;

    public bool Execute(string s)
    {
      switch (_SearchType)
      {
        case SearchTypeEnum.Simple:
          if (_IgnoreCase)
          {
            s = s.ToLower();
          }
          // The search text was already lowered in Open, so lowering the line here lets "error"
          // match "ERROR".
          return s.IndexOf(_TextToSearch) >= 0;

        case SearchTypeEnum.RegularExpression:
          return QuickRegExp(s, _TextToSearch, _IgnoreCase, false);

        default:
          return false;
      }
    }

    /// <summary>
    /// When the dialog is cancelled this returns null, but the fields below are still reset from
    /// the form's controls.
    /// </summary>
    public string[] Open(string fileName)
    {
      // User clicked Search

      if (_FindTextForm == null)
      {
        _FindTextForm = new frmFindText();
      }

      string[] searchOptions = _FindTextForm.Open();

      // Any type text other than the Simple name counts as a regular expression.
      _SearchType = (_FindTextForm.cboTypes.Text == SearchTypeEnum.Simple.ToString()) ?
                    SearchTypeEnum.Simple : SearchTypeEnum.RegularExpression;

      _IgnoreCase   = _FindTextForm.chkIgnoreCase.Checked;
      // Only a simple search is lowered; a regular expression ignores case by its option, and
      // lowering it would turn escapes such as \D or \S into their opposites.
      _TextToSearch = (_IgnoreCase && _SearchType == SearchTypeEnum.Simple) ?
                       _FindTextForm.cboText.Text.ToLower() :
                       _FindTextForm.cboText.Text;

      _FindTextForm.Hide();
      
      return searchOptions;
    }

    private bool QuickRegExp(string strInput, string strRegExp, bool booIgnoreCase, bool multiLine)
    {
      // Singleline lets "." match newlines; Execute always passes false for multiLine.
      RegexOptions regexOptions = (multiLine ? RegexOptions.Multiline : RegexOptions.Singleline) |
                                  (booIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
      return Regex.IsMatch(strInput, strRegExp, regexOptions);
    }
  }
}
