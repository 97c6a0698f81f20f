/*
 * An XmlReceiver that also keeps the fromDate and toDate reply headers as raw strings, each null
 * when absent.
 */
using System.Xml.Serialization;
using Garnero.Services.Rest;

using Garnero.Services.ContextStore;
using System.Net;

namespace Garnero.Services.Rest.Receivers
{
    public class PartitionedSearchXmlReceiver<T> : XmlReceiver<T> where T : class, new()
    {
        private string fromDate;
        private string toDate;

        protected internal override void ReadHeaders(HttpWebResponse response)
        {
            // The base call keeps Content-Encoding recorded, so the body is still decompressed.
            base.ReadHeaders(response);

            fromDate = response.Headers["fromDate"];
            toDate = response.Headers["toDate"];
        }

        public string FromDate
        {
            get { return fromDate; }
        }

        public string ToDate
        {
            get { return toDate; }
        }

        /// <summary>
        /// With no callbacks set, results are read from DataObject, FromDate and ToDate after the
        /// call.
        /// </summary>
        public PartitionedSearchXmlReceiver() { }
    }
}
