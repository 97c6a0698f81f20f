namespace ValvaLin.Forms
{
    /// <summary>
    /// "Create Workspace" for users allowed to create workspaces (IsContextCreator); the same
    /// dialog as CreateContext in Create mode.
    /// </summary>
    public class CreateWorkspaceContext : CreateContext
    {
    }
}
