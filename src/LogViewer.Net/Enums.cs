/*
 * Enumerations for background task kinds, event-log monitor output flags and the direction of a
 * text search.
 */
namespace LogViewer.Net {
  using System;
  using System.Windows.Forms;

  public enum BackGroundTaskType {
    NONE,
    SEND_KEY 
  }

  [FlagsAttribute]
  public enum EventViewerMonitorAction {
    MEMORY_LIST = 0,
    LOG_TO_FILE = 1
  } 

  #region enum
  public enum FIND_DIRECTION {
    NEXT,
    PREVIOUS,
    ASK_USER
  }
  #endregion enum
}
