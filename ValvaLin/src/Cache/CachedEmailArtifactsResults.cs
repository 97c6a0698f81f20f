/*
 * Pairs a sequence of email artifacts with an integer total, as a plain data holder.
 */
using System.Collections.Generic;

namespace ValvaLin.Cache
{
  using Garnero.Services.ContextStore;

  public class CachedEmailArtifactsResults
  {
    public IEnumerable<EmailArtifact> Emails { get; set; }

    public int EmailsTotal { get; set; }

  }
}
