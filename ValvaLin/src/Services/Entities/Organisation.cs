namespace ValvaLin.Services.Entities
{
    internal static class Organisation
    {
        #region Public Methods

        /// <summary>
        /// Gets the current organisation.
        /// </summary>
        /// <param name="myID">My ID.</param>
        /// <returns>MyOrganisationID.</returns>
        public static string MyOrganisationID(string myID)
        {
            return GetOrganisationFromID(myID);
        }

        #endregion

        #region other Static Methods

        /// <summary>
        /// Gets the Organisation of any StorageNode ID.
        /// </summary>
        /// <param name="ID">The 40-character hex ID for which to get the Organisation.</param>
        /// <returns>Organisation part of ID.</returns>
        public static string GetOrganisationFromID(string ID)
        {
            // A null ID throws here, and any length other than 40 gives null.
            if (ID.Length != 40)
            {
                return null;
            }

            // Returns the first four characters, e.g. "0012" from an ID starting "0012x34".
            return ID.Substring(0, 4);
        }

        /// <summary>
        /// Gets the Type of any StorageNode ID.
        /// </summary>
        /// <param name="ID">The 40-character hex ID for which to get the Type.</param>
        /// <returns>Type part of ID.</returns>
        public static string GetTypeFromID(string ID)
        {
            if (ID.Length != 40)
            {
                return null;
            }

            // Skips the character at index 4, so an ID starting "0012x34" gives "34".
            return ID.Substring(5, 2);
        }

        #endregion Static Methods
    }
}
