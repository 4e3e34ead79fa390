/*
 * Distinguishes a simple search from a regular-expression search.
 */
using System.Windows.Forms;
using LogViewer.Net;

namespace LogViewer.net.PlugIns
{
    enum SearchTypeEnum
    {
        Simple,
        RegularExpression
    };
}
