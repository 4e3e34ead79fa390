/*
 * Wraps the Windows Forms clipboard for plain text: SetText empties it before placing a string,
 * DataPresent checks for a text format, and GetText reads that text back or returns null.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace LogViewer.Net
{
	public class CClipBoard
	{
		/// <summary>
		/// Replaces the contents with an empty data object, so SetText with a null string leaves
		/// the clipboard empty.
		/// </summary>
		public bool Clear()
		{
			System.Windows.Forms.Clipboard.SetDataObject(new System.Windows.Forms.DataObject());
			return true;
		}

		public bool SetText(string strText)
		{
			this.Clear();
			if(strText!=null)
				System.Windows.Forms.Clipboard.SetDataObject(strText);
			return true;
		}


		public bool DataPresent()
		{
			
			System.Windows.Forms.IDataObject ClipBoardObject;
			ClipBoardObject = System.Windows.Forms.Clipboard.GetDataObject();
			if ( ClipBoardObject == null)
			{
				return false;
			}
			if ( ClipBoardObject.GetDataPresent(System.Windows.Forms.DataFormats.Text) == false )
			{
				return false;
			}
			return true;
		}

		public string GetText()
		{
			System.Windows.Forms.IDataObject ClipBoardObject;
			ClipBoardObject = System.Windows.Forms.Clipboard.GetDataObject();
			if ( ClipBoardObject.GetDataPresent(System.Windows.Forms.DataFormats.Text) == true )
			{
				return (string) ClipBoardObject.GetData(System.Windows.Forms.DataFormats.Text);
			}
			return null;
		}


	}
}
