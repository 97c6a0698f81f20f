/*
 * Identifies EmailArtifact values by Id for equality, hashing and ordinal ordering, so one
 * instance can serve both hashed collections and sorting.
 */
using System.Collections.Generic;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Emails
{
    public class EmailArtifactComparer : IEqualityComparer<EmailArtifact>, IComparer<EmailArtifact>
    {
        public int Compare(EmailArtifact x, EmailArtifact y)
        {
            // Ordinal comparison uses character codes, so "Z1" sorts before "a1" because 'Z' (90)
            // is below 'a' (97).
            return string.CompareOrdinal(x.Id, y.Id);
        }

        public bool Equals(EmailArtifact x, EmailArtifact y)
        {
            if (x == y)
                return true;

            return x.Id == y.Id;
        }

        public int GetHashCode(EmailArtifact obj)
        {
            if (obj == null)
                return 0;

            int hCode = obj.Id.GetHashCode();

            return hCode;
        }
    }
}
