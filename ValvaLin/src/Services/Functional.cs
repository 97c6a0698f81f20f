/*
 * Extension method that splits a sequence into consecutive arrays of at most maxItemsPerSlice
 * items. For example, five items with a maximum of 2 give [a,b], [c,d], [e], and an empty sequence
 * gives no slices. Because this is an iterator, the argument check runs only when enumeration
 * starts.
 */
using System;
using System.Collections.Generic;

namespace ValvaLin.Services
{
    public static class Functional
    {

        public static IEnumerable<IEnumerable<T>> Slice<T>(
       this IEnumerable<T> sequence, int maxItemsPerSlice)
        {
            if (maxItemsPerSlice <= 0)
                throw new ArgumentOutOfRangeException("maxItemsPerSlice",
                    "maxItemsPerSlice must be greater than 0");

            var slice = new List<T>(maxItemsPerSlice);

            foreach (var item in sequence)
            {
                slice.Add(item);
                if (slice.Count == maxItemsPerSlice)
                {
                    // The buffer is copied before Clear, so each yielded slice stays independent
                    // of the reused list.
                    yield return slice.ToArray();
                    slice.Clear();
                }
            }

            // return the last slice, if it contains any items
            if (slice.Count > 0) yield return slice.ToArray();
        }

    }
}
