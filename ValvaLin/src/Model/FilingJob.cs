/*
 * Holds a single filing request: an entry id, the target Container and how many times it has been
 * retried.
 */
using Garnero.Services.ContextStore;

namespace ValvaLin.Model
{
    public class FilingJob
    {
        public FilingJob()
        {
        }

        /// <summary>
        /// Leaves RetryCount at its default of 0.
        /// </summary>
        public FilingJob(string entryId, Container container)
        {
            this.EntryId = entryId;
            this.Container = container;
        }

        public FilingJob(string entryId, Container container, int retryCount)
        {
            this.EntryId = entryId;
            this.Container = container;
            this.RetryCount = retryCount;
        }

        public int RetryCount { get; set; }
        public string EntryId { get; set; }
        public Container Container { get; set; }
    }
}
