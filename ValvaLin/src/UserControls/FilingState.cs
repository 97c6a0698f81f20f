/*
 * Lists the filing states, whose values run from 0 to 3 in the order listed.
 */
namespace ValvaLin.UserControls
{
  public enum FilingState
  {
    Filed,
    Pending,
    Failed,
    Sugested
  }
}
