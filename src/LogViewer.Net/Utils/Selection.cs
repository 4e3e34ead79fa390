/*
 * Holds the current text selection, either a column range on one line or a span of whole lines. A
 * value of -1 in every position with Type NONE means nothing is selected. The renderer checks
 * IsDefined and IsIn before slicing a line with the Text methods.
 */
namespace LogViewer.Net.Utils {
	using System;
	using System.Windows.Forms;

	public enum SelectionType {
		NONE,
		ONE_LINE,
		MULTI_LINE
	}

	public class Selection {
    public int StartLine {
      get {
        return _StartLine;
      }
      set {
        _StartLine = value;
      }
    }
    public int EndLine = -1;
    public int StartColumn = -1;
    public int EndColumn = -1;
    public SelectionType Type;

    private int _StartLine = -1;

    public Selection() {
      Clear();
    }

    public Selection(int startLine, int endLine) {
      Clear();
      Type = SelectionType.MULTI_LINE;
      StartLine = startLine;
      EndLine = endLine;
    }

    public Selection(int startLine, int startColumn, int endColumn) {
      Clear();
      Type = SelectionType.ONE_LINE;
      StartLine = startLine;
      EndLine = startLine;
      this.StartColumn = startColumn;
      this.EndColumn = endColumn;
    }

    public bool IsIn(int line) {
      return (line >= StartLine && line <= EndLine);
    }

    public void SetColumnSelection(int line, int startColumn, int endColumn) {
      this.Type = SelectionType.ONE_LINE;
      this.StartLine = line;
      this.EndLine = line;
      this.StartColumn = startColumn;
      this.EndColumn = endColumn;
    }

    /// <summary>
    /// Only Type and the line range change; the column fields keep their previous values.
    /// </summary>
    public void SetLineSelection(int startLine, int endLine) {
      this.Type = SelectionType.MULTI_LINE;
      this.StartLine = startLine;
      this.EndLine = endLine;
    }

    public void Clear() {
      StartLine = -1;
      EndLine = -1;
      StartColumn = -1;
      EndColumn = -1;
      Type = SelectionType.NONE;
    }

    public bool IsOneLine {
      get { return (this.Type == SelectionType.ONE_LINE); }
    }

    /// <summary>
    /// Columns are 1-based here: TextBefore and SelectedText subtract one from StartColumn, so a
    /// StartColumn of 0 would make TextBefore throw.
    /// </summary>
    public bool IsValidColumnSelection {
      get { return (IsOneLine && this.StartColumn != -1 && this.StartColumn < this.EndColumn); }
    }

    public bool IsDefined {
      get { return !(this.Type == SelectionType.NONE); }
    }

    /// <summary>
    /// Text before the selection. With StartColumn 3, EndColumn 5 on "abcdefg": TextBefore is "ab",
    /// SelectedText is "cde", TextAfter is "fg".
    /// </summary>
    public string TextBefore(string text) {
      return text.Substring(0, this.StartColumn - 1);
    }

    public string SelectedText(string text) {
      return text.Substring(this.StartColumn - 1, this.EndColumn - this.StartColumn + 1);
    }

    /// <summary>
    /// EndColumn used as a 0-based start index skips exactly the selected characters, because a
    /// 1-based inclusive end equals the count of characters up to and including it.
    /// </summary>
    public string TextAfter(string text) {
      return text.Substring(EndColumn);
    }
  }
}
