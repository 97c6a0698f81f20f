/*
 * Extends a Permission with a display name, a free Tag and a user-or-group type read from
 * PermittedTo, and can turn itself back into a plain Permission.
 */
using System;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model
{
    public class PermissionEx : Permission
    { 

        public PermissionType Type
        {
            get { return GetPermissionType(); }
        }

        public object Tag { get; set; }

        /// <summary>
        /// Compares the second dash-separated part of PermittedTo with "US", ignoring case, so
        /// "X-us-3" gives User and "X-GR-3" gives Group. PermittedTo needs at least one dash, or
        /// ids[1] throws.
        /// </summary>
        private PermissionType GetPermissionType()
        {
            var ids = PermittedTo.Split('-');

            if (ids[1].Equals("US", StringComparison.InvariantCultureIgnoreCase))
            {
                return PermissionType.User;
            }
            else
            {
                return PermissionType.Group;
            }
        }

        public string Name { get; set; }

        public enum PermissionType
        {
            User,
            Group
        }

        public PermissionEx()
        {
        }

        /// <summary>
        /// Builds a new Permission on every read from the current flags, Id, IsDirty and
        /// PermittedTo. Name and Tag are left behind, and edits to the result do not change this
        /// object.
        /// </summary>
        public Permission Permission
        {
            get
            {
                return new Permission
                           {
                               ReadArtifacts = ReadArtifacts,
                               DeleteArtifacts = DeleteArtifacts,
                               UpdateArtifacts = UpdateArtifacts,
                               CreateArtifacts = CreateArtifacts,
                               Create = Create,
                               Delete = Delete,
                               Id = Id,
                               IsDirty = IsDirty,
                               PermittedTo = PermittedTo,
                               Read = Read,
                               Update = Update,
                           };
            }
           
        }

        /// <summary>
        /// Copies Id, PermittedTo and the permission flags; IsDirty is not taken from the source
        /// and keeps its default.
        /// </summary>
        public PermissionEx(Permission permission, string name)
        {
            Id = permission.Id;
            PermittedTo = permission.PermittedTo;
            Name = name;
            Delete = permission.Delete;
            Read = permission.Read;
            Update = permission.Update;
            Create = permission.Create;
            UpdateArtifacts = permission.UpdateArtifacts;
            DeleteArtifacts = permission.DeleteArtifacts;
            ReadArtifacts = permission.ReadArtifacts;
            CreateArtifacts = permission.CreateArtifacts;
        }
    }
}
