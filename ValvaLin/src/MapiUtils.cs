/*
 * Every helper here works on one item through two delegates, a reader that gives "" when a
 * property fails or is not a string and a writer that turns null into "". The filing overloads
 * pass these bound to their item into SetPending, which validates the container and writes all the
 * properties first. After that, the MailItem and RDOMail overloads add the item to the lookup only
 * when the container is new to it, and each overload saves the item last. JoinIds merges the
 * space-separated id lists for both the writing and the reading side.
 */
using System;
using System.Linq;
using Garnero.Services.ContextStore;
using Microsoft.Office.Interop.Outlook;
using Redemption;
using Exception = System.Exception;

namespace ValvaLin
{
    /// <summary>
    /// Reads and writes the LORVINIA named MAPI properties on Outlook items (through their
    /// PropertyAccessor) and on Redemption messages (through the property indexer). A property
    /// that is missing or cannot be read comes back as "". Marking an item as pending for a
    /// container adds the container id to LORVINIAContainerIDs, records it as the last container,
    /// adds it to the lookup XML, sets the status to Dirty and saves the item.
    /// </summary>
    public static class MapiUtils
    {
        public static string GetMAPIProperty(this MailItem mail, string schemaName)
        {
            // The `as string` cast also gives "" when the property exists but holds a value that
            // is not a string.
            try { return mail.PropertyAccessor.GetProperty(schemaName) as string ?? ""; }
            catch (Exception) { return ""; }
        }

        public static string GetMAPIProperty(this MeetingItem item, string schemaName)
        {
            try { return item.PropertyAccessor.GetProperty(schemaName) as string ?? ""; }
            catch (Exception) { return ""; }
        }

        public static string GetMAPIProperty(this RDOMail mail, string schemaName)
        {
            try { return mail[schemaName] as string ?? ""; }
            catch (Exception) { return ""; }
        }

        public static void SetMAPIProperty(this MailItem mail, string schemaName, string value)
        {
            // A null value is written as "", so later reads cannot tell a cleared property from
            // one that was never set.
            mail.PropertyAccessor.SetProperty(schemaName, value ?? "");
        }

        public static void SetMAPIProperty(this MeetingItem item, string schemaName, string value)
        {
            item.PropertyAccessor.SetProperty(schemaName, value ?? "");
        }

        public static void SetMAPIProperty(this RDOMail mail, string schemaName, string value)
        {
            mail[schemaName] = value ?? "";
        }

        /// <summary>The container ids the item is filed or pending into, pending first; "" if none.</summary>
        public static string GetContainerId(MailItem mail)
        {
            // Pending ids come before committed ones, and duplicates are dropped, e.g. pending "a
            // b" and committed "b c" give "a b c".
            return JoinIds(mail.GetMAPIProperty(Constants.MAPI_LORVINIA_CONTAINER_IDS), mail.GetMAPIProperty(Constants.MAPI_LORVINIA_COMMITTED_CONTAINER_IDS));
        }

        public static string GetContainerId(RDOMail mail)
        {
            return JoinIds(mail.GetMAPIProperty(Constants.MAPI_LORVINIA_CONTAINER_IDS), mail.GetMAPIProperty(Constants.MAPI_LORVINIA_COMMITTED_CONTAINER_IDS));
        }

        public static void SetPendingLorviniaPropertiesOnMailItem(this MailItem mail, TreeNode treeNode)
        {
            // The lookup entry is added only for a container new to the item, so filing the same
            // node twice adds it once.
            if (SetPending(mail.GetMAPIProperty, mail.SetMAPIProperty, Helper.TreeNodeToContainer(treeNode), treeNode))
                LocalContainerLookup.AddTreeNodeToLookup(treeNode, mail);
            // The save runs even when the container was already on the item, which keeps the
            // refreshed status, icon and last-container properties.
            mail.Save();
        }

        public static void SetPendingLorviniaPropertiesOnMailItem(this MailItem mail, Container container)
        {
            if (SetPending(mail.GetMAPIProperty, mail.SetMAPIProperty, container, null))
                LocalContainerLookup.AddContainerToLookup(container, mail);
            mail.Save();
        }

        public static void SetPendingLorviniaPropertiesOnMailItem(this RDOMail mail, TreeNode treeNode)
        {
            if (SetPending(mail.GetMAPIProperty, mail.SetMAPIProperty, Helper.TreeNodeToContainer(treeNode), treeNode))
                LocalContainerLookup.AddTreeNodeToLookup(treeNode, mail);
            mail.Save();
        }

        public static void SetPendingLorviniaPropertiesOnMailItem(this RDOMail mail, Container container)
        {
            if (SetPending(mail.GetMAPIProperty, mail.SetMAPIProperty, container, null))
                LocalContainerLookup.AddContainerToLookup(container, mail);
            mail.Save();
        }

        public static void SetPendingLorviniaPropertiesOnMeetingItem(this MeetingItem item, TreeNode treeNode)
        {
            // Meeting items get the properties but no lookup entry, so the result of SetPending is
            // not used.
            SetPending(item.GetMAPIProperty, item.SetMAPIProperty, Helper.TreeNodeToContainer(treeNode), treeNode);
            item.Save();
        }

        /// <summary>Writes the pending properties; true when the container was not on the item before.</summary>
        private static bool SetPending(Func<string, string> get, Action<string, string> set, Container container, TreeNode treeNode)
        {
            // The check runs before any write, so a bad container leaves the item untouched and
            // unsaved.
            if (container == null || string.IsNullOrEmpty(container.Id))
            {
                throw new ArgumentException("A container with an id is needed to file an item.", nameof(container));
            }

            var pending = get(Constants.MAPI_LORVINIA_CONTAINER_IDS);
            // Empty pending text splits to one empty entry, which can never match the non-empty
            // id, so the first container always counts as new. With pending "a b", id "b" gives
            // false and id "c" gives true, and the join below then writes "a b c".
            var isNew = !pending.Split(' ').Contains(container.Id);
            set(Constants.MAPI_LORVINIA_CONTAINER_IDS, JoinIds(pending, container.Id));
            set(Constants.MAPI_LORVINIA_LAST_CONTAINER_ID, container.Id);
            set(Constants.MAPI_LORVINIA_LAST_FOLDER_PATH, container.FolderPath ?? container.Name ?? "");
            // Without a tree node, as in the Container overloads, the last-context properties keep
            // their earlier values.
            if (treeNode != null)
            {
                set(Constants.MAPI_LORVINIA_LAST_CONTEXT_ID, treeNode.ContextContainerId ?? "");
                set(Constants.MAPI_LORVINIA_LAST_CONTEXT_NAME, treeNode.ContextName ?? "");
                set(Constants.MAPI_LORVINIA_LAST_CONTEXT_CODE, treeNode.ContextCode ?? "");
            }
            set(Constants.MAPI_LORVINIA_STATUS, Constants.LORVINIA_STATUS_DIRTY);
            set(Constants.MAPI_LORVINIA_ICON, Constants.ICON_PENDING);
            return isNew;
        }

        /// <summary>Space-separated ids, each once, in first-seen order.</summary>
        private static string JoinIds(params string[] idLists)
        {
            // Empty or null lists are skipped, and repeated or doubled spaces yield no empty ids,
            // so calling it with only empty lists returns "".
            var ids = idLists.Where(l => !string.IsNullOrEmpty(l))
                .SelectMany(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Distinct();
            return string.Join(" ", ids);
        }
    }
}
