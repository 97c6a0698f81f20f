using Garnero.Services.ContextStore;
using ValvaLin.Forms;

namespace ValvaLin
{
    /// <summary>
    /// Chooses the workspace picker: the free edition gets the paged flat list, the full edition
    /// the picker with the collections tab.
    /// </summary>
    internal class KmContextPickerFactory
    {
        public IKmContextPicker CreateKmContextPicker(ILorviniaSession lorviniaSession, bool isFreeEdition)
        {
            if (isFreeEdition)
            {
                return new LiteContextPicker(lorviniaSession);
            }

            return new ContextSearch2();
        }
    }
}
