namespace ValvaLin.Services.Entities
{
  /// <summary>
  /// The type of the tree node in this client app. This is not the same as MG ArtifactType since this contains the types of "structure only" nodes
  /// (see Context View Tree behaviour)
  /// </summary>
  public static class TreeNodeType
  {
    /// <summary>
    /// Each value is the same text as its constant name. Changing a value changes every comparison
    /// made against it.
    /// </summary>
    public const string BILLING_CONTEXTS_LABEL = "BILLING_CONTEXTS_LABEL";
    public const string CONTEXT = "CONTEXT";
    public const string CONTEXT_FOLDER = "CONTEXT_FOLDER";
    public const string FAVOURITE_CONTEXTS_LABEL = "FAVOURITE_CONTEXTS_LABEL";
    public const string MANDATORY_CONTEXTS_LABEL = "MANDATORY_CONTEXTS_LABEL";
    public const string RECENT_CONTEXTS_LABEL = "RECENT_CONTEXTS_LABEL";
    public const string SAVED_SEARCH = "SAVED_SEARCH";
    public const string USER_LABEL = "USER_LABEL";
    public const string PUBLIC_CONTEXTS_LABEL = "PUBLIC_CONTEXTS_LABEL";
  }
}
