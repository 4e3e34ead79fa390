namespace LogViewer.Net {
  using System.Windows.Forms;

  /// <summary>
  /// A key press that the engine carries out (WinEngine.ExecuteBackGroundTask).
  /// </summary>
  public class BackGroundTask {
    private KeyEventArgs _E;

    public BackGroundTask(KeyEventArgs e) {
      _E = e;
    }

    public KeyEventArgs E {
      get { return _E; }
    }
  }
}
