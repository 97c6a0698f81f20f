namespace ValvaLin.Forms
{
    /// <summary>One row of the LiteContextPicker grid.</summary>
    public class LiteContextPickerItem
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
