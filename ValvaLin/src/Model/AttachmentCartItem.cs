/*
 * Plain data holder with no logic of its own: six settable properties for one item, plus a nested
 * enum listing six item kinds that its Type property takes.
 */
namespace ValvaLin.Model
{
    public class AttachmentCartItem
    {
        public string DisplayFileName { get; set; }
        public ItemType Type { get; set; }
        public string ContentHash { get; set; }
        public string Filename { get; set; }
        public string ArtifactId { get; set; }
        public string Key { get; set; }

        public enum ItemType
        {
            Email,
            ManagedDoc,
            Attachment,
            Link,
            Embedded,
            VelviZo
        }
    }
}
