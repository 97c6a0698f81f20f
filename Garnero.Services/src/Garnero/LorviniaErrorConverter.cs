/*
 * Maps a server error string to a LorviniaError value.
 */
using System;

namespace Garnero
{
    static class LorviniaErrorConverter
    {
        public static LorviniaError GetEnumFromErrorString(string errorString)
        {
            // Matching is exact and case-sensitive; any other string, including null, throws
            // ArgumentException.
            switch (errorString)
                {
                    case "InvalidId":
                        return LorviniaError.InvalidId;
                    default:
                        throw new ArgumentException("Invalid error string.");
                    }
        }
    }
}
