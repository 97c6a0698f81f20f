/*
 * Describes facets and collects them in a set. Two facets count as equal when their "(Type:Id)"
 * text matches ignoring case, so the other properties play no part. DisplayName, Count and
 * positions can therefore differ between facets treated as the same. FacetsList is a HashSet of
 * facets, so it keeps one facet per Type/Id pair, and it prints them joined with " AND ".
 */
using System;
using System.Collections.Generic;

namespace ValvaLin.Model
{
    public class Facets
    {
        public string Type { get; set; }
        public string DisplayType { get; set; }
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public int Count { get; set; }
        public int Position { get; set; }
        public int SubPosition { get; set; }

        /// <summary>
        /// Type "Tag" and Id "x1" give "(Tag:x1)", and both equality and hashing are built on this
        /// text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("({0}:{1})", Type, Id);
        }

        public override int GetHashCode()
        {
            var result = (string.IsNullOrEmpty(ToString())) ? 0 : ToString().ToLowerInvariant().GetHashCode();
            return result;
        }

        public override bool Equals(object obj)
        {
            // Compares against the other object's ToString, so "(Tag:X1)" and "(tag:x1)" are
            // equal.
            return
                string.Equals
                    (ToString(), obj.ToString(), StringComparison.InvariantCultureIgnoreCase);
        }
    }

    public class FacetsList : HashSet<Facets>
    {
        public override string ToString()
        {
            // Two facets print as "(a:1) AND (b:2)", in the set's enumeration order.
            return string.Join(" AND ", this);
        }
    }
    
}
