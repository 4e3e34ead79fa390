/*
 * Event data that passes one object, received at construction, to handlers through the read-only
 * SiteUnknown property.
 */
using System;

namespace LogViewer.Net
{
    public class IUnknownObtainedEventArgs : EventArgs
    {
        private object siteUnknown;

        internal IUnknownObtainedEventArgs(object siteUnknown)
        {
            this.siteUnknown = siteUnknown;
        }


        public object SiteUnknown
        {
            get { return siteUnknown; }
        }
    }
}
