/*
 * Event data holding text that failed validation; handlers read InvalidText and may set the
 * DismissDialog flag, false by default, for the raising code to read afterwards.
 */
namespace LogViewer.Net
{
    public class ValidateFailedEventArgs
    {
        private string invalidText;
        private bool dismissDialog;

        internal ValidateFailedEventArgs(string invalidText)
        {
            this.invalidText = invalidText;
        }

        public string InvalidText
        {
            get { return invalidText; }
        }


        public bool DismissDialog
        {
            get { return dismissDialog; }
            set { dismissDialog = value; }
        }
    }
}
