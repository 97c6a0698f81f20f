/*
 * Writes a reply body into a caller-supplied stream. ReadHeaders records the Content-Encoding and
 * Artifact-File-Format headers. ReceiveBody uses the encoding to undo gzip or deflate with
 * Ionic.Zlib and copies the result into the stream. ReadFileFormat turns the format header into
 * "msg" or "eml". The stream is flushed but not closed here, so the caller keeps ownership of it.
 */
using System;
using System.IO;
using Encoding = System.Text.Encoding;

namespace Garnero.Services.Rest
{
    using System.Net;

    using Ionic.Zlib;

    public class FileReceiver : Receiver
    {
        private readonly Action _successCallback;
        private readonly Stream _fileStream;
        private string contentEncodeing;
        private string _fileFormat;

        public FileReceiver(Stream fileStream)
        {
            _fileStream = fileStream;
        }

        public FileReceiver(
                            Stream    fileStream,
                            Action    successCallback,
                            Action<RestException> errorCallback): base(errorCallback)
        {
            _successCallback = successCallback;
            _fileStream = fileStream;
        }

        protected internal override void ReadHeaders(HttpWebResponse response)
        {
            contentEncodeing = response.Headers["Content-Encoding"];
            _fileFormat = response.Headers["Artifact-File-Format"];
        }

        /// <summary>
        /// The check ignores letter case: a header of "MSG" gives "msg", while any other value, or
        /// no header, gives "eml".
        /// </summary>
        protected internal override string ReadFileFormat()
        {
            if (!string.IsNullOrEmpty(_fileFormat))
            {
                if (_fileFormat.ToLower().Contains("msg"))
                    return "msg";
                return "eml";
            }
            return "eml";
        }

        protected internal override void ReceiveBody(Stream bodyStream)
        {
            var buffer = new byte[2048];

            // gzip is tested before deflate, ignoring letter case; any other or missing encoding
            // copies the body as received.
            if (!string.IsNullOrEmpty(contentEncodeing))
            {
                if (contentEncodeing.ToLower().Contains("gzip"))
                {
                    bodyStream = new GZipStream(bodyStream, CompressionMode.Decompress);
                }
                else if (contentEncodeing.ToLower().Contains("deflate"))
                {
                    bodyStream = new DeflateStream(bodyStream, CompressionMode.Decompress);
                }
            }
            Copy(bodyStream, _fileStream, buffer);
        }

        protected internal override void Callback()
        {
            if (_successCallback != null)
            {
                _successCallback();
            }
        }

        /// <summary>
        /// Copies until Read returns 0, then flushes the destination once.
        /// </summary>
        public static void Copy(Stream source, Stream destination, byte[] buffer)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (destination == null)
            {
                throw new ArgumentNullException("destination");
            }
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            // Buffers under 128 bytes are rejected. For example, a 5000-byte source with a
            // 2048-byte buffer may be read as 2048, 2048 and 904 bytes, and a final 0-byte read
            // ends the loop.
            if (buffer.Length < 128)
            {
                throw new ArgumentException("Buffer is too small", "buffer");
            }
            bool copying = true;

            while (copying)
            {
                // The lock on the destination object is held for each read and write pair and
                // released between chunks, so other code locking the same stream can run between
                // chunks but not inside one.
                lock (destination)
                {
                    int bytesRead = source.Read(buffer, 0, buffer.Length);
                    if (bytesRead > 0)
                    {
                        destination.Write(buffer, 0, bytesRead);
                    }
                    else
                    {
                        destination.Flush();
                        copying = false;
                    }
                }
            }
        }
    }
}
