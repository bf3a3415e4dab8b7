using System;
using System.Configuration;

namespace Jalnolio.Internet
{
    /// <summary>
    /// The addresses of the licence services, read from the calling program's appSettings.
    /// </summary>
    public static class WebSite
    {
        public static Uri Activation
        {
            get { return new Uri(ConfigurationManager.AppSettings["WebSite.Activation"]); }
        }
    }
}
