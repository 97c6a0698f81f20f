/*
 * Compares and matches managed document artifacts by Id only, using ordinal string order, so two
 * instances with the same Id count as equal and share a hash code.
 */
using System.Collections.Generic;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Grid
{
    public class ManagedDocArtifactComparer : IEqualityComparer<ManagedDocArtifact>, IComparer<ManagedDocArtifact>
    {
        public int Compare(ManagedDocArtifact x, ManagedDocArtifact y)
        {
            return string.CompareOrdinal(x.Id, y.Id);
        }

        public bool Equals(ManagedDocArtifact x, ManagedDocArtifact y)
        {
            if (x == y)
            {
                return true;
            }

            return x.Id == y.Id;
        }

        public int GetHashCode(ManagedDocArtifact obj)
        {
            // Null hashes to 0; otherwise the hash is the Id's hash, which keeps it consistent
            // with Equals.
            if (obj == null) return 0;

            var hashId = obj.Id.GetHashCode();

            return hashId;
        }
    }
}
