/*
 * Makes two Artifact values equal when their Ids match, so hashed collections using this comparer
 * treat separately fetched objects for one artifact as a single entry.
 */
using System.Collections.Generic;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model
{
    public class ArtifactComparer : EqualityComparer<Artifact>
    {
        public override bool Equals(Artifact x, Artifact y)
        {
            if (x == y)
                return true;

            return x.Id == y.Id;
        }

        public override int GetHashCode(Artifact obj)
        {
            if (obj == null)
                return 0;

             int hCode = obj.Id.GetHashCode() ;
             return hCode;
        }
    }
}
