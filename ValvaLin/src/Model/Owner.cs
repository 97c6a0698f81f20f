/*
 * Wraps a LorviniaObject's identity fields with a display name, a free Tag and a user-or-group
 * type derived from the Id.
 */
using Garnero.Services.ContextStore;

namespace ValvaLin.Model
{
    public class Owner : LorviniaObject
    {
        /// <summary>
        /// Copies the identity fields of a LorviniaObject and adds a display name.
        /// </summary>
        public Owner(LorviniaObject lorviniaObject, string displayName)
        {
            DisplayName = displayName;
            CDate = lorviniaObject.CDate;
            ETag = lorviniaObject.ETag;
            ETagContents = lorviniaObject.ETagContents;
            Id = lorviniaObject.Id;
            UDate = lorviniaObject.UDate;
        }

        public object Tag { get; set; }

        public PermissionType Type
        {
            get { return GetPermissionType(); }
        }

        /// <summary>
        /// Reads the second dash-separated part of Id case-sensitively. "X-US-7" gives User, while
        /// "X-us-7" or "X-GR-7" give Group. Id needs at least one dash, or indexing ids[1] throws.
        /// </summary>
        private PermissionType GetPermissionType()
        {
            var ids = Id.Split('-');
            if (ids[1] == "US")
            {
                return PermissionType.User;
            }
            else
            {
                return PermissionType.Group;
            }
        }

        public string DisplayName { get; set; }

        public enum PermissionType
        {
            User,
            Group
        }
    }
}
