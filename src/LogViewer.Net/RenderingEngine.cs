/*
 * Paints log lines into an off-screen bitmap and copies it to the target Graphics in one step. A
 * frame runs Initialize, which creates the bitmap on first use and clears it to the background
 * color. It then calls DrawTextLine for each line and finally Terminate, which releases the
 * drawing surface and blits the bitmap. Widths use a fixed per-character estimate, and highlights
 * follow the public Selection object.
 */
namespace LogViewer.Net {
  using System;
  using System.Diagnostics;
  using System.Drawing;
  using LogViewer.Net.Utils;

  public class RenderingEngine {

    private Bitmap _backBuffer;
    private Graphics _g;
    private COptions _Options;

    private Font _Font;
    private Color _BkColor;
    public Selection Selection;
    private int _FontWidth = -1;

    public RenderingEngine(COptions options) {
      this._Options = options;
      _BkColor = _Options.BackGroundColor;
      _Font = FontManager.Font.Clone() as Font;

      this.Selection = new Selection();
      this.Reset();
      this.Selection.Clear();
    }

    public Graphics Graphics {
      get {
        return _g;
      }
    }

    public void Terminate(Graphics g) {
      _g.Dispose();
      g.DrawImageUnscaled(_backBuffer, 0, 0);
    }

    /// <summary>
    /// The bitmap is created only when none exists, so a later call with a different size keeps the
    /// old one; call Reset first to change the size.
    /// </summary>
    public void Initialize(int w, int h) {
      if (_backBuffer == null) {
        _backBuffer = new Bitmap(w, h);
      }
      _g = Graphics.FromImage(_backBuffer);
      DrawRectangle(0, 0, _backBuffer.Width, _backBuffer.Height, _BkColor);
      int cw = FontWidth;
    }

    /// <summary>
    /// Computed once from the option font size and then cached: a FontSize of 10 gives 8 pixels per
    /// character, so "abcd" measures 32 pixels in StringLength.
    /// </summary>
    public int FontWidth {
      get {

        try {
          if (_FontWidth == -1) {
            _FontWidth = (int)_Options.FontSize - 2;
          }
          return _FontWidth;
        }
        catch {
          Debugger.Break();
          return 12;
        }
      }
    }

    /// <summary>
    /// Dropping the bitmap makes the next Initialize allocate a fresh one at its w and h.
    /// </summary>
    public void Reset() {
      if (_backBuffer != null) {
        _backBuffer.Dispose();
      }
      _backBuffer = null;
    }

    public int StringLength(string s) {
      return s.Length * FontWidth;
    }

    /// <summary>
    /// Measures the real rendered width by asking GDI+ for the bounds of one character range
    /// spanning the whole string inside a 1000 by 1000 box, then adds one pixel to the right edge.
    /// </summary>
    private static int MeasureDisplayStringWidth(Graphics graphics, string text, Font font) {
      StringFormat format = new StringFormat();
      RectangleF rect = new RectangleF(0, 0, 1000, 1000);
      CharacterRange[] ranges = {new CharacterRange(0, text.Length) };

      Region[] regions = new Region[1];

      format.SetMeasurableCharacterRanges(ranges);

      regions = graphics.MeasureCharacterRanges(text, font, rect, format);
      rect = regions[0].GetBounds(graphics);

      return ((int)(rect.Right + 1.0f));
    }

    public void DrawTextLine(bool selected, int lineIndex, int screenLine, int y, Brush brush, string text, bool bookMarked, uint lineNumber) {
      int tabOffSet = 5;
      // Tabs are expanded before any width or selection offset is measured, so selection columns
      // count against the expanded text.
      if (_Options.ConvertTabToSpace && text.IndexOf("\t") >= 0) {
        text = text.Replace("\t", "".PadLeft(_Options.TabSize));
      }

      int width = _backBuffer.Width;
      int x = 0;
      // ShowLineNumberOffSet in the shared options is rewritten on every call. It is zero when
      // line numbers are hidden, otherwise the x where the text starts.
      _Options.ShowLineNumberOffSet = 0;
      if (_Options.ShowLineNumber) {
        string lineNumberString = lineNumber.ToString(_Options.LineNumberFormat);
        using (SolidBrush sb = new SolidBrush(_Options.LineNumberColor)) {
          _g.DrawString(lineNumberString, _Font,
                          sb, x, y,
                          StringFormat.GenericTypographic);
        }          
        x += StringLength(lineNumberString);
        _Options.ShowLineNumberOffSet = x;
      }
      // The current line gets a bar reaching 5 pixels left and 2 pixels above and below the text.
      // A bookmark on that line is drawn as a narrower band starting 6 pixels down, so the bar
      // still shows around it.
      if (selected) {
        DrawRectangle(x - tabOffSet, y - 2, width, LineHeight + 4, _Options.BarColor);
        if (bookMarked) {
          DrawRectangle(x - tabOffSet, y + 6, width, LineHeight - 14, _Options.BookmarkBackGroundColor);
        }
      } else {
        if (bookMarked) {
          DrawRectangle(x - tabOffSet, y, width, LineHeight, _Options.BookmarkBackGroundColor);
        }
        if (Selection.IsDefined && Selection.IsIn(lineIndex)) {
          if (Selection.IsOneLine) {
            // Substring throws when the selection columns exceed the line; the catch drops the
            // highlight for that line instead of failing the paint.
            try {
              int leftOffSet = StringLength(Selection.TextBefore(text));
              int textWidth = StringLength(Selection.SelectedText(text));
              int rightOffSet = StringLength(Selection.TextAfter(text));
              
              DrawRectangle(x + leftOffSet, y, textWidth, LineHeight + 1, _Options.SelectionBackGroundColor);
            }
            catch {
            }
          }
          else {
            DrawRectangle(x, y, width, LineHeight + 1, _Options.SelectionBackGroundColor);
          }
        }
      }
      // Text is drawn last so it sits above every background rectangle.
      DrawString(text, x, y, brush);
    }

    private void DrawString(string text, float x, float y, Brush brush) {
      _g.DrawString(text, _Font,
                    brush, x, y,
                    StringFormat.GenericTypographic);
      
    }

    private void AssociateLineToText(int screenLine, string line) {
      for (int i = 0; i < line.Length; i++) {
      }
    }

    #region Draw Rectangle
    private void DrawRectangle(int x, int y, int w, int h, Color bkColor) {
      DrawRectangle(x, y, w, h, bkColor, Color.Wheat, false);
    }

    private void DrawRectangle(int x, int y, int w, int h, Color bkColor, Color borderColor) {
      DrawRectangle(x, y, w, h, bkColor, borderColor, true);
    }

    private void DrawRectangle(int x, int y, int w, int h, Color bkColor, Color borderColor, bool drawBorder) {
      TRACER.TRACE_METHOD(x, y, w, h, bkColor, borderColor, drawBorder);
      if (drawBorder) {
        using (SolidBrush brush = new SolidBrush(bkColor)) {
          _g.FillRectangle(brush, x, y, w, h);
        }
        using (Pen pen = new Pen(borderColor)) {
          Rectangle rect = new Rectangle(x, y, w, h);
          _g.DrawRectangle(pen, rect);
        }
      }
      else {
        using (SolidBrush brush = new SolidBrush(bkColor)) {
          _g.FillRectangle(brush, x, y, w, h);
        }
      }
    }
    #endregion

    public int LineHeight {
      get {
        return _Font.Height;
      }
    }
  }
}
