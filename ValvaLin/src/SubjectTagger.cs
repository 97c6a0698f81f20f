using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ValvaLin
{
    /// <summary>
    /// Adds container tags to a mail subject as "[tag]" after the subject text. A tag already in
    /// the subject is not added again, and other bracketed text is kept.
    /// </summary>
    public class SubjectTagger
    {
        private static readonly Regex TagRegex = new Regex(@"\[([^]\n\r]*)\]");
        private readonly string _subject;

        public SubjectTagger(string subject)
        {
            _subject = subject ?? string.Empty;
        }

        public IEnumerable<string> ExistingTags
        {
            get { return TagRegex.Matches(_subject).Cast<Match>().Select(m => m.Groups[1].Value); }
        }

        public string GetTaggedSubject(IEnumerable<string> tags)
        {
            var existing = new HashSet<string>(ExistingTags);
            var newTags = (tags ?? Enumerable.Empty<string>())
                .Where(t => !string.IsNullOrWhiteSpace(t))
                .Select(t => t.Trim())
                .Where(existing.Add)
                .Select(t => "[" + t + "]")
                .ToList();

            if (!newTags.Any())
            {
                return _subject;
            }

            return (_subject.TrimEnd() + " " + string.Join(" ", newTags)).Trim();
        }
    }
}
