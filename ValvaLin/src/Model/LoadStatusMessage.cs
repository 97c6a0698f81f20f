/*
 * Carries one load status update, with optional message text and a total item count.
 */
namespace ValvaLin.Model
{
    public class LoadStatusMessage
    {
        public int TotalItemCount { get; set; }
        public string Message { get; set; }
        public LoadStatus Status { get; set; }
    }
}
