/*
 * Keeps the list of filters found in the filter folder and looks them up by name, ignoring case.
 * Load turns each .txt file there into a filter named after the file. Save writes each filter
 * back. Remove deletes a filter's file and then drops it from the list. The Populate methods put
 * the filter objects themselves into combo boxes, so each box shows ToString, which is the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections;

namespace LogViewer.Net
{
    public class lvFilters : AppObject, IEnumerable<lvFilter>
    {
        private List<lvFilter> _Filters;
        private COptions _Options = null;

        public lvFilters(COptions options)
        {
            this._Options = options;
            this._Filters = new List<lvFilter>();
        }

        public void Clear()
        {
            this._Filters.Clear();
        }
        public lvFilter Add(lvFilter f)
        {
            this._Filters.Add(f);
            return f;
        }

        public void Remove(lvFilter f)
        {
            // A filter with f's name must be in the list, or the indexer returns null before
            // Delete is reached.
            this[f.Name].Delete();
            this._Filters.RemoveAt(this.GetIndex(f));
        }

        public void Save()
        {
            foreach (lvFilter f in this._Filters)
            {
                f.Save();
            }
        }

        public void DeleteAllFilterOnDisk()
        {
            // Deletes every .txt file in the folder and ignores any file that cannot be deleted.
            // The list in memory is left unchanged.
            DirectoryInfo d = new DirectoryInfo(this._Options.FilterPath);
            FileInfo[] files = d.GetFiles();
            foreach (FileInfo f in files)
            {
                if (f.Extension.ToLower() == ".txt")
                {
                    try
                    {
                        File.Delete(f.FullName);
                    }
                    catch
                    {
                    }
                }
            }
        }
            
        /// <summary>
        /// load filter into Filter collectioin from the Filter Path.
        /// </summary>
        public void Load()
        {
            // Filters are appended without clearing, so a second call adds each filter again.
            // "Errors.txt" yields the name "Errors", and each new filter reads its own file.
            DirectoryInfo d = new DirectoryInfo(this._Options.FilterPath);
            FileInfo[] files = d.GetFiles();
            foreach (FileInfo f in files)
            {
                if (f.Extension.ToLower() == ".txt")
                {
                    string name = f.Name.Substring(0, f.Name.Length - f.Extension.Length);
                    this.Add(new lvFilter(this._Options, name));
                }
            }
        }

        public bool Exists(string name)
        {
            return this[name] != null;
        }

        public lvFilter this[string name]
        {
            get
            {
                // Returns the first case-insensitive match, so "errors" finds "Errors". Returns
                // null when no filter has the name.
                foreach (lvFilter f in this._Filters)
                {
                    if (f.Name.ToLower() == name.ToLower())
                    {
                        return f;
                    }
                }
                return null;
            }
        }
        
        private int GetIndex(lvFilter f)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (f.Name.ToLower() == this._Filters[i].Name.ToLower())
                {
                    return i;
                }
            }

            return -1;
        }

        public lvFilter this[int index]
        {
            get
            {
                return this._Filters[index];
            }
        }

        public int Count
        {
            get { return this._Filters.Count; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (lvFilter f in this._Filters)
                yield return f;
        }

        IEnumerator<lvFilter> IEnumerable<lvFilter>.GetEnumerator()
        {
            foreach (lvFilter f in this._Filters)
                yield return f;
        }

        public void Populate(System.Windows.Forms.ComboBox cbo, lvFilter selectedFilter)
        {
            cbo.Items.Clear();
            foreach (lvFilter f in this._Filters)
            {
                cbo.Items.Add(f);
                if (selectedFilter != null)
                {
                    if (f.Name.ToLower() == selectedFilter.Name.ToLower())
                    {
                        cbo.SelectedItem = f;
                    }
                }
            }

            // When no filter is given, the first filter is selected. The ToolStrip version below
            // leaves its box unselected in that case.
            if (selectedFilter == null && this.Count > 0)
            {
                cbo.SelectedItem = this[0];
            }
        }

        public void Populate(System.Windows.Forms.ToolStripComboBox cbo, lvFilter selectedFilter)
        {
            cbo.Items.Clear();
            foreach (lvFilter f in this._Filters)
            {
                cbo.Items.Add(f);
                if (selectedFilter != null)
                {
                    if (f.Name.ToLower() == selectedFilter.Name.ToLower())
                    {
                        cbo.SelectedItem = f;
                    }
                }
            }
        }
   }
}
