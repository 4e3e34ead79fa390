/*
 * Dialog that edits an event-log monitor setup in place. OpenDialog fills the form from the ref
 * arguments and lists the event logs on the local machine. On OK it writes the fields back and
 * rebuilds the caller's list of entry types; on Cancel, nothing passed in is changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace LogViewer.Net
{
    public partial class frmEventViewerMonitor : Form
    {
        public frmEventViewerMonitor()
        {
            InitializeComponent();
        }

        public bool OpenDialog(ref string source, ref string fileName, List<EventLogEntryType> EventTypes
            ,ref string eventLogName)
        {            
            SOURCE.Text = source;
            FILENAME.Text = fileName;
            // eventLogName must not be null, since it is lowered for each log below.
            EventLog[] logs = EventLog.GetEventLogs();

            foreach (EventLog l in logs)
            {
                EVENTLOG.Items.Add(l.LogDisplayName);
                // Matching ignores case and the last match wins; with no match nothing is
                // selected, and an OK then returns an empty log name.
                if (eventLogName.ToLower() == l.LogDisplayName.ToLower())
                {
                    EVENTLOG.SelectedIndex = EVENTLOG.Items.Count - 1;
                }
            }

            // All five types start checked each time, whatever the caller's EventTypes list holds;
            // that list is only written, never read.
            for (int i = 0; i < chkErrorType.Items.Count; i++)
            {
                chkErrorType.SetItemChecked(i,true);
            }            

            SOURCE.Focus();
            if (this.ShowDialog() == DialogResult.OK)
            {                
                source = SOURCE.Text;
                fileName = FILENAME.Text;
                eventLogName = EVENTLOG.Text;
                // Checkbox positions 0 to 4 map to Error, Warning, Information, SuccessAudit and
                // FailureAudit, so reordering the designer items changes which types are returned.
                EventTypes.Clear();

                if (chkErrorType.GetItemChecked(0))
                    EventTypes.Add(EventLogEntryType.Error);

                if (chkErrorType.GetItemChecked(1))
                    EventTypes.Add(EventLogEntryType.Warning);

                if (chkErrorType.GetItemChecked(2))
                    EventTypes.Add(EventLogEntryType.Information);

                if (chkErrorType.GetItemChecked(3))
                    EventTypes.Add(EventLogEntryType.SuccessAudit);

                if (chkErrorType.GetItemChecked(4))
                    EventTypes.Add(EventLogEntryType.FailureAudit);

                return true;
            }
            return false;
        }

        private void frmEventViewerMonitor_Load(object sender, EventArgs e)
        {

        }
    }
}
