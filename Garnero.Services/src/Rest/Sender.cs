/*
 * Base for request writers. RestMethodCall calls SetHeaders before sending, and calls SendBody
 * only for non-GET methods, passing the open request stream.
 */
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace Garnero.Services.Rest
{
    public abstract class Sender
    {
        protected internal abstract void SetHeaders(HttpWebRequest request);
        protected internal abstract void SendBody(Stream bodyStream);

        protected Sender()
        {
        }
    }
}
