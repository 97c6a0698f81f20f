namespace ValvaLin.UserControls
{
    /// <summary>
    /// Tree node kinds that the tree draws itself. The values are indexes into the tree's image
    /// list (ContextLookUpControl.Designer); CONTEXT is only used by name, as a TreeNode.Type.
    /// </summary>
    public enum KmTreeNodeType
    {
        PERSONAL_AREA = 0,
        CONTEXT = 10,
        VIRTUAL_BRIEFCASE = 12,
        VIRTUAL_BULB_BRIGHT = 52,
        VIRTUAL_AREA = 58,
        VIRTUAL_BULB_OFF = 60
    }
}
