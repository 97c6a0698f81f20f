using System;

namespace ValvaLin.Forms
{
    /// <summary>
    /// "Create Ad-Hoc Workspace": a workspace of type AD_HOC that needs only a name; its code is
    /// made from the date and time of creation.
    /// </summary>
    public class CreateAdHocContext : CreateContext
    {
        public CreateAdHocContext()
        {
            Text = "Create Ad-Hoc Workspace";
            HideCodeAndType();
        }

        protected override string NewCode(string name)
        {
            return "ADHOC-" + DateTime.Now.ToString("yyyyMMdd-HHmmss");
        }

        protected override string NewType()
        {
            return "AD_HOC";
        }
    }
}
