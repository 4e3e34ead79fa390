/*
 * Shows the wait cursor while an instance lives, for use in a using block: construction saves the
 * current cursor and sets the wait cursor, and Dispose puts it back.
 */
using System;
using System.Windows.Forms;

namespace LogViewer.Net
{
	public class CWaitCursor : System.IDisposable
	{
		private Cursor cursor;
		private System.Windows.Forms.Form aForm;

		private void Init()
		{
			this.cursor = null;
			this.aForm = null;
		}
    
		public CWaitCursor(System.Windows.Forms.Form f)
		{
			this.Init();
			this.Wait(f);
		}
    
		public CWaitCursor()
		{
			this.Init();
			this.Wait(null);
		}
    
		private void Wait(System.Windows.Forms.Form f)
		{
			this.cursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			if(f!=null)
			{
				this.aForm=f;
				this.aForm.Cursor = Cursors.WaitCursor;
			}
		}
    
		/// <summary>
		/// The form gets Cursors.Default, not its earlier cursor; nulled fields make a second call
		/// do nothing.
		/// </summary>
		public void Dispose()
		{
			if(aForm!=null)
			{
				aForm.Cursor=Cursors.Default;
				this.aForm=null;
			}
			if(this.cursor!=null)
			{
				Cursor.Current = this.cursor;
				this.cursor = null;
			}
		}
	}
}
