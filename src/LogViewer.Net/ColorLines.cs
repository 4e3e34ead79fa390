/*
 * Holds an ordered list of line-coloring rules read from an XML file and picks a color for each
 * log line. ColorLinesInfo builds one ColorLineInfo per /colors/color node, keeps each rule's
 * Index equal to its list position through ReOrder, and saves the rules back under the same
 * attribute names. A line takes the color of the first enabled, non-system rule that matches it,
 * with rules tied to the file's extension tried before general ones. Rules flagged as system
 * colors instead hold screen colors that are looked up by name.
 */
using LogViewer.Net.Utils;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace LogViewer.Net
{
    public class ColorLineInfo
    {
        /// <summary>
        /// Position of the rule in the owning list; ColorLinesInfo keeps it equal to the list
        /// index.
        /// </summary>
        public int Index = 0;
        public string MatchString;
        public string Color;
        public string Extensions;
        public bool IgnoreCase = true;
        public bool RegularExpression;
        public bool SystemColor;
        public bool Enabled=true;
        private Regex _CompiledRegularExpressions=null;
        private string[] _ExtensionsArray = null;

        public ColorLineInfo(
            string matchString, 
            string color, 
            bool ignoreCase,
            bool regularExpression,
            bool systemColor,
            string extensions
            )
        {
            this.Color = color;
            this.MatchString = matchString;
            this.IgnoreCase=ignoreCase;
            this.RegularExpression=regularExpression;
            this.SystemColor=systemColor;
            this.Extensions=extensions;                          
        }

        /// <summary>
        /// Reads a color element. Every attribute except enabled must exist, and a flag is true
        /// only for the exact lowercase text "true", so "True" reads as false.
        /// </summary>
        public ColorLineInfo(XmlNode n,int index)
        {
            this.MatchString=n.Attributes["matchString"].Value.ToString();
            this.Extensions=n.Attributes["extensions"].Value.ToString();	
            this.IgnoreCase=(n.Attributes["ignoreCase"].Value.ToString()=="true");
            this.RegularExpression=(n.Attributes["regularExpression"].Value.ToString()=="true");
            this.Color=n.Attributes["color"].Value.ToString();
            this.SystemColor=(n.Attributes["systemColor"].Value.ToString()=="true");
            if (n.Attributes["enabled"]!=null)
            {
                this.Enabled=(n.Attributes["enabled"].Value.ToString()=="true");
            }
            this.Index = index;
        }

        public string[] ExtensionsArray
        {
            get
            {
                // Built from Extensions on first read and kept after that.
                if (_ExtensionsArray == null)
                {
                    _ExtensionsArray = this.Extensions.Split(',');
                }
                return _ExtensionsArray;
            }
        }
        public bool MatchExtensions(string ext)
        {
            // An empty extension list matches any file.
            if (this.Extensions.Length == 0)
            {
                return true;
            }
            // Commas wrap both sides so only a whole entry matches, ignoring case. With "log,txt",
            // "TXT" matches but "tx" does not, and an entry written as " txt" after a space would
            // not match "txt".
            string ext2 = "," + this.Extensions + ",";
            return ext2.ToLower().IndexOf("," + ext.ToLower() + ",") >= 0;
        }
        public bool IsSystemColor(string name)
        {
            if (!this.SystemColor)
            {
                return false;
            }
            return this.MatchString.ToLower() ==  name.ToLower();
        }

        public void ClearCache()
        {
            this._CompiledRegularExpressions=null;
        }

        private Regex CompiledRegularExpressions
        {
            get
            {
                if (this._CompiledRegularExpressions==null)
                {
                    // Always false here, so Singleline is used and '.' also matches a line break
                    // inside the text.
                    bool booMultiLine=false;

                    RegexOptions options;
                    if (booMultiLine)
                        options=RegexOptions.Multiline;
                    else
                        options=RegexOptions.Singleline;
                    if (IgnoreCase)
                        options=options | RegexOptions.IgnoreCase;
                    // Built once and reused for every line; ClearCache must run after MatchString
                    // or IgnoreCase changes for the change to take effect.
                    options=options | RegexOptions.Compiled;
                    this._CompiledRegularExpressions = new Regex(MatchString, options);	
                }
                return this._CompiledRegularExpressions;
            }
        }

        public bool MatchLine(string s)
        {
            // System entries name screen colors, not line patterns, so they never color a line;
            // neither do disabled rules.
            if (SystemColor || !Enabled)
            {
                return false;
            }

            if (this.RegularExpression)
            {
                try
                {
                    return CompiledRegularExpressions.IsMatch(s);
                }
                catch(Exception ex)
                {
                    // A bad pattern throws when the Regex is built; the error is shown and the
                    // line counts as unmatched.
                    UTILS.MsgBoxError(ex, System.Reflection.MethodBase.GetCurrentMethod());
                    return false;
                }
            }
            else
            {
                if (this.IgnoreCase)
                {
                    // Plain substring test; with IgnoreCase both sides are lowered first.
                    return s.ToLower().IndexOf(MatchString.ToLower()) > -1;
                }
                else
                {
                    return s.IndexOf(MatchString) > -1;
                }
            }
        }

        public Color DrawingColor
        {
            get
            {
                // A leading '#' means an HTML color such as "#FF0000"; any other text is taken as
                // a known color name, for example "Red".
                if (Color.Length > 0 && this.Color[0]=='#')
                {
                    return System.Drawing.ColorTranslator.FromHtml(this.Color);
                }
                else
                {					
                    return System.Drawing.Color.FromName(this.Color);
                }
            }
        }
    }


    /// <summary>
    /// Owns the rule list and the XML file it came from; the options object supplies the default
    /// text color when no rule matches.
    /// </summary>
    public class ColorLinesInfo
    {
        COptions _Options;
        private List<ColorLineInfo> _Items;
        private string _FileName;

        public List<ColorLineInfo> Items
        {
            get
            {
                return _Items;
            }
        }

        /// <summary>
        /// Rebuilds the list sorted by Index and renumbers it from 0. It looks up each index from 0
        /// up until every item is found, so a gap left by a removed item is closed.
        /// </summary>
        public void ReOrder()
        {
            List<ColorLineInfo> lst = new List<ColorLineInfo>();
            int newIndex = 0;
            // Each lookup scans the whole list, so a reorder costs about n squared comparisons.
            // Index values must be distinct for lst to reach Count.
            for (int i = 0; lst.Count < this.Count;i++)
            {
                ColorLineInfo c = __GetItemByIndex(i);              
                if (c != null)
                {
                    c.Index = newIndex;
                    lst.Add(c);
                    newIndex++;
                }
            }
            this._Items = lst;
        }

        private ColorLineInfo __GetItemByIndex(int index)
        {
            for(int i=0;i<this._Items.Count;i++)
            {
                if (this.Items[i].Index==index)
                {
                    return this.Items[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Indexes by list position, which equals Index only while ReOrder has been run after each
        /// change.
        /// </summary>
        public ColorLineInfo this[int index]
        {
            get
            {
                return this._Items[index];
            }
        }

        /// <summary>
        /// After Remove, the Index values have a gap, which ReOrder closes.
        /// </summary>
        public void Delete(ColorLineInfo c)
        {
            _Items.Remove(c);
            this.ReOrder();
        }

        public void MoveUp(ColorLineInfo c)
        {
            if (c.Index > 0)
            {
                // Trades Index with the item just above, then ReOrder sorts the list to match:
                // with A=0, B=1, C=2, MoveUp(C) gives B=2, C=1 and the order A, C, B.
                ColorLineInfo c2 = this[c.Index - 1];
                c.Index--;
                c2.Index++;
                this.ReOrder();
            }
        }

        public void MoveDown(ColorLineInfo c)
        {
            // The last item cannot move down; any other item trades Index with the next one, as in
            // MoveUp.
            if (c.Index < this.Items.Count - 1)
            {
                ColorLineInfo c2 = this[c.Index + 1];
                c.Index++;
                c2.Index--;
                this.ReOrder();
            }
        }

        public virtual Color GetMatchingColor(string s, string fileExtension)
        {
            // With no extension, only rules with an empty extension list are tried, in list order,
            // and the first match wins. If none match, the color comes from the options'
            // DefaultTextColor, which reads the DefaultTextColor system entry or falls back to
            // white.
            if (fileExtension == null)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    ColorLineInfo c = this._Items[i];
                    if (c.Extensions.Length == 0)
                    {
                        if (c.MatchLine(s))
                        {
                            return c.DrawingColor;
                        }
                    }
                }
                return this._Options.DefaultTextColor;
            }
            else
            {
                // With an extension, rules limited to that extension are tried first. The call
                // then repeats with null so the general rules get their turn; a rule listing only
                // other extensions is never used.
                for (int i = 0; i < this.Count; i++)
                {
                    ColorLineInfo c = this._Items[i];
                    if (c.Extensions.Length > 0)
                    {
                        if (c.MatchExtensions(fileExtension))
                        {
                            if (c.MatchLine(s))
                            {
                                return c.DrawingColor;
                            }
                        }
                    }
                }
                return GetMatchingColor(s, null);
            }
        }
        public virtual Color GetSystemColor(string name)
        {
            return GetSystemColor(name, Color.White);
        }

        public virtual Color GetSystemColor(string name, Color defaultColor)
        {
            // Returns the color of the first system entry whose match string equals name, ignoring
            // case, or else the fallback.
            for (int i = 0; i < this.Count; i++)
            {
                ColorLineInfo c = this[i];
                if (c.IsSystemColor(name))
                {
                    return c.DrawingColor;
                }
            }
            return defaultColor;
        }

        public void Save()
        {
            this.SaveAs(this._FileName);
        }

        public int Count
        {
            get
            {
                return this.Items.Count;
            }
        }
        public void SaveAs(string fileName)
        {
            XmlDocument doc;

            doc = new XmlDocument();
            // Writes the same attribute names the XmlNode constructor reads. Booleans are lowered
            // to "true" or "false" so they read back as they were set.
            doc.AppendChild(doc.CreateProcessingInstruction("xml", "version=\"1.0\""));
            XmlNode root = doc.CreateNode(XmlNodeType.Element, "colors", "");
            doc.AppendChild(root);
            for (int i = 0; i < this.Count; i++)
            {
                ColorLineInfo colorLineInfo = this[i];
                XmlNode node = doc.CreateNode(XmlNodeType.Element, "color", "");
                UTILS.AddAttribute(doc, node, "extensions", colorLineInfo.Extensions.ToString().ToLower());
                UTILS.AddAttribute(doc, node, "systemColor", colorLineInfo.SystemColor.ToString().ToLower());
                UTILS.AddAttribute(doc, node, "ignoreCase", colorLineInfo.IgnoreCase.ToString().ToLower());
                UTILS.AddAttribute(doc, node, "regularExpression", colorLineInfo.RegularExpression.ToString().ToLower());
                UTILS.AddAttribute(doc, node, "matchString", colorLineInfo.MatchString);
                UTILS.AddAttribute(doc, node, "color", colorLineInfo.Color);
                UTILS.AddAttribute(doc, node, "enabled", colorLineInfo.Enabled.ToString().ToLower());
                root.AppendChild(node);
            }
            // Any existing file is removed before the new document is saved.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            doc.Save(fileName);
        }

        public void ReLoad()
        {
            this.Load(this._FileName);
        }

        public void Clear()
        {
            this.Items.Clear();
        }
        public void Load(string fileName)
        {
            this.Clear();
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs that the
            // file might reference.
            doc.XmlResolver = null;
            // A null name reloads the file this object was built with.
            doc.Load(fileName == null ? this._FileName : fileName);
            XmlNodeList nodeList = doc.SelectNodes("/colors/color");
            foreach (XmlNode n in nodeList)
            {
                // Each rule's Index is its position in the file.
                this._Items.Add(new ColorLineInfo(n, _Items.Count));
            }
        }

        public ColorLineInfo Add(ColorLineInfo c)
        {
            _Items.Add(c);
            // A new rule goes last: Index is set to its final position before ReOrder renumbers
            // the list.
            c.Index = _Items.Count-1;
            this.ReOrder();
            return c;
        }

        public ColorLinesInfo(COptions options, string fileName)
        {
            this._FileName = fileName;
            this._Options = options;
            this._Items = new List<ColorLineInfo>();
            // Loads at once, so a missing or malformed file makes the constructor throw from
            // XmlDocument.Load.
            this.Load(this._FileName);
        }

        public void ExportToFile(string exportedToFileName)
        {
            // Copies the file on disk, not the list in memory, so rules changed since the last
            // Save are not exported.
            UTILS.CopyFile(this._FileName, exportedToFileName);
        }

        public void ImportFile(string importedToFileName)
        {
            // Overwrites this object's file with the imported one, then rebuilds the list from it.
            UTILS.CopyFile(importedToFileName, this._FileName);
            this.ReLoad();
        }
    }
}
