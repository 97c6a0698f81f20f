namespace ValvaLin
{
    /// <summary>
    /// Source of the XML for the GarneRo folder views. ViewBuilder builds the views from folder
    /// fields and named views, so no XML is handed out yet.
    /// </summary>
    public class ViewXMLProvider
    {
    }
}
