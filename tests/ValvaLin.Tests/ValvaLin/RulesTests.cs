/*
 * Unit tests for helpers that need no UI or server: SHA-512 hashing, DateTime range checks, export
 * file naming, artifact equality and search query building. The date checks build their limits
 * from DateTime.Today, so they hold on whatever day they run. The file-naming test works in a
 * fresh temporary folder and deletes it afterwards.
 */
using System;
using System.IO;
using System.Linq;
using Garnero.Client.Common.Util;
using Garnero.Services.ContextStore;
using ValvaLin.Export;
using ValvaLin.Extensions;
using ValvaLin.Model;
using Xunit;

namespace ValvaLin.Tests.AddIn
{
    public class RulesTests
    {
        [Fact]
        public void Sha512_IsLowerHexOfUtf8()
        {
            // The result is the 64-byte digest written as 128 lower-case hex characters.
            Assert.Equal("ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f",
                Hashing.CalculateSHA512Hash("abc"));
            // "é" is C3 A9 in UTF-8, so equal hashes show the string overload encodes text as
            // UTF-8.
            Assert.Equal(Hashing.CalculateSHA512Hash(new byte[] { 0xC3, 0xA9 }), Hashing.CalculateSHA512Hash("\u00e9"));
            // A null string hashes the same as empty input.
            Assert.Equal(Hashing.CalculateSHA512Hash(new byte[0]), Hashing.CalculateSHA512Hash((string)null));
        }

        [Fact]
        public void DateChecks_FollowCalendarRanges()
        {
            var today = DateTime.Today;
            // SetTime keeps the date and replaces hour, minute, second and millisecond; the date
            // is the leap day 2020-02-29.
            Assert.Equal(new DateTime(2020, 2, 29, 13, 5, 7, 9), new DateTime(2020, 2, 29, 22, 0, 0).SetTime(13, 5, 7, 9));
            // Parts left out become zero, so 22:01:02 becomes 08:00:00.
            Assert.Equal(new DateTime(2020, 2, 29, 8, 0, 0), new DateTime(2020, 2, 29, 22, 1, 2).SetTime(8));

            // Today runs from midnight to before the next midnight. One second before midnight
            // already counts as yesterday.
            Assert.True(today.AddHours(23).IsToday());
            Assert.False(today.AddSeconds(-1).IsToday());
            Assert.True(today.AddSeconds(-1).IsYesterday());
            Assert.False(today.AddDays(-2).AddHours(12).IsYesterday());

            // Seven days back plus an hour is within the last 7 days, but eight days back at noon
            // is not. Tomorrow at 01:00 is outside too, so the range does not reach past today.
            Assert.True(today.AddHours(12).IsLast7Days());
            Assert.True(today.AddDays(-7).AddHours(1).IsLast7Days());
            Assert.False(today.AddDays(-8).AddHours(12).IsLast7Days());
            Assert.False(today.AddDays(1).AddHours(1).IsLast7Days());
            Assert.True(today.AddDays(-30).AddHours(1).IsLast30Days());
            Assert.False(today.AddDays(-31).AddHours(12).IsLast30Days());

            // DayOfWeek counts Sunday as 0, so on a Wednesday (3) this goes back three days to
            // Sunday midnight.
            var sunday = today.AddDays(-(int)today.DayOfWeek);
            Assert.True(sunday.IsThisWeek());
            // A week starts at Sunday midnight, so one second earlier is already last week, and
            // this Sunday is not.
            Assert.False(sunday.AddSeconds(-1).IsThisWeek());
            Assert.True(sunday.AddSeconds(-2).IsLastWeek());
            Assert.True(sunday.AddDays(-7).IsLastWeek());
            Assert.False(sunday.IsLastWeek());

            // Months and years follow the same rule, with their first day at midnight as the
            // limit.
            var firstOfMonth = new DateTime(today.Year, today.Month, 1);
            Assert.True(firstOfMonth.IsThisMonth());
            Assert.False(firstOfMonth.AddSeconds(-2).IsThisMonth());
            Assert.True(firstOfMonth.AddSeconds(-2).IsLastMonth());
            Assert.True(firstOfMonth.AddMonths(-1).IsLastMonth());
            Assert.False(firstOfMonth.IsLastMonth());

            var jan1 = new DateTime(today.Year, 1, 1);
            Assert.True(jan1.IsThisYear());
            Assert.False(jan1.AddSeconds(-2).IsThisYear());
            Assert.True(jan1.AddSeconds(-2).IsLastYear());
            Assert.True(jan1.AddYears(-1).IsLastYear());
            Assert.False(jan1.IsLastYear());

            // Null counts as empty, but a single space counts as not empty.
            Assert.True(((string)null).IsNullOrEmpty());
            Assert.False(((string)null).IsNotNullOrEmpty());
            Assert.True(" ".IsNotNullOrEmpty());
        }

        [Fact]
        public void DiskFileNameResolver_CreatesFolderCleansAndNumbersDuplicates()
        {
            // A unique temp folder with a "Sub" folder not yet created, so Resolve must create the
            // path.
            var dir = Path.Combine(Path.GetTempPath(), "vl-export-" + Guid.NewGuid().ToString("N"), "Sub");
            try
            {
                // Surrounding spaces in the file name are trimmed away.
                var item = new DownloadItem(new Artifact { Id = "1", ArtifactType = "EMAIL" }) { DestinationPath = dir, DestinationFilename = " report.docx " };
                Func<string> resolve = () => new DiskFileNameResolver(item).Resolve();
                Assert.Equal(Path.Combine(dir, "report.docx"), resolve());
                Assert.True(Directory.Exists(dir));
                File.WriteAllText(Path.Combine(dir, "report.docx"), "x");
                // When the name is taken, a number in parentheses is added before the extension.
                // It counts up: report(1), then report(2).
                Assert.Equal(Path.Combine(dir, "report(1).docx"), resolve());
                File.WriteAllText(Path.Combine(dir, "report(1).docx"), "x");
                Assert.Equal(Path.Combine(dir, "report(2).docx"), resolve());

                // A slash in the name becomes an underscore, and "notes..." comes out as "notes_".
                item.DestinationFilename = "a/b.txt";
                Assert.Equal(Path.Combine(dir, "a_b.txt"), resolve());
                item.DestinationFilename = "notes...";
                Assert.Equal(Path.Combine(dir, "notes_"), resolve());
            }
            finally
            {
                // Deletes the GUID folder above Sub and everything in it.
                Directory.Delete(Path.GetDirectoryName(dir), true);
            }
        }

        [Fact]
        public void ArtifactComparer_MatchesById()
        {
            var cmp = new ArtifactComparer();
            var a = new Artifact { Id = "7" };
            Assert.True(cmp.Equals(a, new Artifact { Id = "7" }));
            Assert.False(cmp.Equals(a, new Artifact { Id = "8" }));
            // Two nulls are equal, and null hashes to 0.
            Assert.True(cmp.Equals(null, null));
            Assert.Equal(0, cmp.GetHashCode(null));
            var list = new[] { a, new Artifact { Id = "8" }, new Artifact { Id = "7" } };
            // Distinct keeps the first artifact of each Id, in input order.
            Assert.Equal(new[] { "7", "8" }, list.Distinct(cmp).Select(x => x.Id).ToArray());
        }

        [Fact]
        public void SearchDefinition_BuildsServerQuery()
        {
            var node = new TreeNode { ContextCode = "C1", ContainerId = "42" };
            var S = SearchDefinition.SearchTypes.Simple;
            // Context scope puts a context_code term first. Folder scope adds incsubFolders:no and
            // the container id after the query. Global leaves the query as it is.
            Assert.Equal("(context_code:C1)(x)", new SearchDefinition(S, "(x)", SearchDefinition.SearchScopes.Context, node).ToString());
            Assert.Equal("(x)(incsubFolders:no)(container_id:42)", new SearchDefinition(S, "(x)", SearchDefinition.SearchScopes.Folder, node).ToString());
            Assert.Equal("(x)", new SearchDefinition(S, "(x)", SearchDefinition.SearchScopes.Global, node).ToString());
            // An advanced search ignores scope and returns the query unchanged.
            Assert.Equal("(x)", new SearchDefinition(SearchDefinition.SearchTypes.Advanced, "(x)", SearchDefinition.SearchScopes.Folder, node).ToString());

            // The TreeNode constructor reads the saved type: "email" gives Advanced and EMAIL, and
            // no type gives Simple and BOTH.
            var saved = new SearchDefinition(new TreeNode { SavedSearchType = "email", SavedSearchDefinition = "(received:1)" });
            Assert.Equal(SearchDefinition.SearchTypes.Advanced, saved.SearchType);
            Assert.Equal(SearchDefinition.ArtifactTypes.EMAIL, saved.ArtifactType);
            Assert.Equal("(received:1)", saved.ToString());
            Assert.True(saved.IsAdvancedSearchWithDate());
            var plain = new SearchDefinition(new TreeNode { SavedSearchDefinition = "(subject:x)" });
            Assert.Equal(SearchDefinition.SearchTypes.Simple, plain.SearchType);
            Assert.Equal(SearchDefinition.ArtifactTypes.BOTH, plain.ArtifactType);
            Assert.False(plain.IsAdvancedSearchWithDate());
            Assert.False(plain.IsPartitionedSearch());
            // Setting a date range is what makes the search partitioned.
            plain.SetDateRange(DateTime.Today, DateTime.Today, "DESC");
            Assert.True(plain.IsPartitionedSearch());
        }
    }
}
