/*
 * Pairs a sequence of managed document artifacts with an integer total, as a plain data holder.
 */
using System.Collections.Generic;

namespace ValvaLin.Cache
{
  using Garnero.Services.ContextStore;

  public class FilteredManagedDocArtifactsResults
  {
    public IEnumerable<ManagedDocArtifact> ManagedDocs { get; set; }

    public int Total { get; set; }
  }
}
