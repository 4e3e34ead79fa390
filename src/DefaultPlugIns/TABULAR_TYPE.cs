/*
 * Distinguishes three tabular log formats: W3C log, comma-separated and tab-separated.
 */
namespace LogViewer.Net
{
    public enum TABULAR_TYPE
    {
        W3C_LOG,
        CSV,
        TAB
    };
}
