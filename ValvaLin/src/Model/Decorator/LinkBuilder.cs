/*
 * Builds the two kinds of link to a server artifact. CreateLinkFile writes the artifact id into a
 * ".kmr" file in the temp folder, and CreateUrlLink returns an HTML anchor to the artifact's
 * stream URL on the configured server.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace ValvaLin.Model.Decorator
{
    public class LinkBuilder
    {
        #region Fields

        private readonly string _id;
        private readonly string _filename;

        #endregion

        #region Constructors

        public LinkBuilder(string id, string filename)
        {
            _id = id;
            _filename = filename;
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Creates the file in the temp directory and returns
        /// the path to the newly created file
        /// </summary>
        public string CreateLinkFile()
        {
            var filename = string.Format("{0}.kmr",MakeValidFileName(_filename));
            var path = Path.Combine(Path.GetTempPath(), filename);
            // The old file is removed first because AppendAllText would otherwise add the id after
            // any earlier content.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            File.AppendAllText(path, _id);
            return path;
        }

        public string CreateUrlLink()
        {
            var serverurl = VelviZoConfig.LocalUserServiceURL;
            // The URL embeds the id and the unchanged file name, and the anchor text shows the
            // same file name.
            var url = string.Format("{0}/LORVINIARest/urlstream/kmr/artifacts/{1}/filename/{2}", serverurl, _id, _filename);
            var urlformatted = string.Format("<a href='{0}'>{1}</a>", url, _filename);
            return urlformatted;
        }

        #endregion

        #region Private Methods

        private string MakeValidFileName(string name)
        {
            string invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            // The first alternative matches a run of trailing dots, together with any invalid
            // characters just before it; the second matches any run of invalid characters. Each
            // match becomes a single underscore, e.g. "a/b.." gives "a_b_".
            string invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);

            return Regex.Replace(name, invalidRegStr, "_");
        }

        #endregion
    }
}
