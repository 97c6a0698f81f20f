namespace ValvaLin.UserControls
{
    /// <summary>The All Items tab: emails and documents together, with a quick filter.</summary>
    public class AllItemsTab : ItemsTabView
    {
    }
}
