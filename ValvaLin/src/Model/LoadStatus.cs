namespace ValvaLin.Model
{
  /// <summary>
  /// Members take the values 0 to 7 in the order listed, so Reset is 0 and reordering them changes
  /// their values.
  /// </summary>
  public enum LoadStatus
  {
    Reset,
    Start,
    Loading,
    Finished,
    BackingItemUpdated,
    Final,
    BatchLoaded,
    LOAD_START
  }
}
