/*
 * Uploads a stream as one multipart/form-data part. The boundary comes from the clock ticks when
 * the sender is created and is shared by the Content-Type header and the body. RestMethodCall
 * sends this sender's body chunked and unbuffered.
 */
using System;
using System.IO;
using System.Net;

namespace Garnero.Services.Rest
{
    public class FileSender : Sender
    {

        Stream fileStream;
        private string boundary = DateTime.Now.Ticks.ToString();

        public FileSender(Stream stream)
        {
            this.fileStream = stream;
        }

        protected override internal void SetHeaders(HttpWebRequest request)
        {
            request.ContentType = "multipart/form-data; boundary=" + boundary;
        }

        protected override internal void SendBody(Stream requestBodyStream)
        {
            var writer = new StreamWriter(requestBodyStream);
            writer.WriteLine("--" + boundary);
            // The field name "content" and the file name "filename" are fixed text.
            writer.WriteLine("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"", "content", "filename");
            writer.WriteLine("Content-Type: application/octet-stream");
            // Reading Length needs a stream that supports it, such as a seekable one.
            writer.WriteLine("Content-Length: " + fileStream.Length);
            writer.WriteLine();
            writer.Flush();
            
            var buffer = new byte[4096];
            // Bytes are read from the stream's current position and written straight to the
            // request stream, which is why the writer was flushed above: the part headers must go
            // out ahead of them.
            var bytesRead = fileStream.Read(buffer, 0, buffer.Length);
            while (bytesRead > 0)
            {
                requestBodyStream.Write(buffer, 0, bytesRead);
                requestBodyStream.Flush();
                bytesRead = fileStream.Read(buffer, 0, buffer.Length);
            }
            requestBodyStream.Flush();
            writer.WriteLine();
            writer.Write("--");
            writer.Write(boundary);
            writer.WriteLine("--");
            writer.Flush();

            // The source stream is closed once sent, so the sender owns it from construction.
            fileStream.Close();
        }
    }
}
