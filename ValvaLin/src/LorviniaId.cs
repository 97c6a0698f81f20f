/*
 * Checks and splits ids made of four uppercase letters or digits, a dash, two uppercase letters, a
 * dash and 32 uppercase hex digits. The accessors validate first and throw on any other shape,
 * then read fixed positions: organisation from characters 0 to 3, object type from 5 and 6.
 */
namespace ValvaLin {
    using System;
    using System.Text.RegularExpressions;

    public static class LorviniaId {
        public static string CurrentOrganisationId { get; internal set; }

        // -- Public Methods -- //

        public static bool IsCurrentOrganisation(string id) {
            ValidateId(id);

            // The setter is internal; calling this before it is set throws instead of returning
            // false.
            if (CurrentOrganisationId == null)
                throw new Exception("LorviniaId.CurrentOrganisationId not set.");

            return id.Substring(0, 4) == CurrentOrganisationId;
        }

        public static string GetOrganisationFrom(string id) {
            ValidateId(id);
            return id.Substring(0, 4);
        }

        public static string GetObjectTypeFrom(string id) {
            ValidateId(id);
            // For an id starting "AB12-CF-", Substring(0, 4) gives "AB12" and Substring(5, 2)
            // gives "CF".
            return id.Substring(5, 2);
        }

        // To find out if the id belongs to a Container (folder)
        public static bool IsValidContainerId(string id) {
            // Only the type codes CT and CF count as containers, and lowercase hex digits fail
            // both patterns.
            var matchT = Regex.Match(id, @"^[A-Z0-9]{4}-CT-[A-F0-9]{32}$");
            var matchF = Regex.Match(id, @"^[A-Z0-9]{4}-CF-[A-F0-9]{32}$");
            return matchT.Success || matchF.Success;
        }

        public static bool IsValidId(string id) {
            var matchT = Regex.Match(id, @"^[A-Z0-9]{4}-[A-Z]{2}-[A-F0-9]{32}$");
            return matchT.Success;
        }

        public static void ValidateId(string id) {
            var matchT = Regex.Match(id, @"^[A-Z0-9]{4}-[A-Z]{2}-[A-F0-9]{32}$");
            if (!matchT.Success)
                throw new Exception($"Not a valid LORVINIA ID: '{id}'");
        }
    }
}
