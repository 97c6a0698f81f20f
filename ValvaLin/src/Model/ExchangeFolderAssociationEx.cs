/*
 * Pairs an Exchange folder association with its container and exposes the container's folder path
 * and the association's mailbox address. Both are read on each access, so Container and
 * ExchangeFolderAssociation must be set first.
 */
using Garnero.Services.ContextStore;

namespace ValvaLin.Model
{
    public class ExchangeFolderAssociationEx
    {
        public string ExchangeFolderName { get; set; }
        public ExchangeFolderAssociation ExchangeFolderAssociation { get; set; }
        public Container Container { get; set; }
        public string ConatinerFolderPath { get { return Container.FolderPath; } }
        public string Mailbox { get { return ExchangeFolderAssociation.EmailAddress; } }
    }
}
