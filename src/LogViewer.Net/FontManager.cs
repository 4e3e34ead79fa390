using System;
using System.Drawing.Text;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer.Net
{
    /// <summary>
    /// Loads one private font file and keeps the resulting Font until Reset is called.
    /// </summary>
    class FontManager
    {               
        private static PrivateFontCollection _PrivateFontCollection = null;        
        private static Font _Font;
        private static COptions _Options = null;

        public static void SetOptions(COptions o)
        {
            _Options = o;
        }

        public static void Reset()
        {
            // The next Font access reloads from the current FontFile and FontSize.
            _PrivateFontCollection = null;
        }

        public static Font Font
        {
            get
            {
                try
                {
                    // SetOptions must run first; otherwise the load throws, the exception is
                    // reported and null is returned.
                    if (_PrivateFontCollection == null)
                    {
                        _PrivateFontCollection = new PrivateFontCollection();
                        _PrivateFontCollection.AddFontFile(_Options.FontFile);                        
                        // Only the file's first family is used.
                        FontFamily family = _PrivateFontCollection.Families[0];
                        // Mono's libgdiplus draws with a private family but cannot measure it (Font.Height
                        // fails), so under Mono the font is taken from the installed family of that name.
                        _Font = Type.GetType("Mono.Runtime") == null ? new Font(family, _Options.FontSize) : new Font(family.Name, _Options.FontSize);
                        
                    }
                    return _Font;
                }
                catch (Exception ex)
                {
                    // The next access tries the load again.
                    _PrivateFontCollection = null;
                    UTILS.ReportException(ex);
                }
                return null;
            }
        }
    }
}
