/*
 * Turns collections of managed document artifacts and email artifacts into lists of Facets, each
 * carrying a Type, a display label, an Id, a Position used for ordering and a Count. Both builder
 * methods walk their input once to emit one raw facet per attribute value, substituting
 * placeholder labels such as "<No Categories>" where an attribute is null. They then collapse the
 * raw facets by their ToString result, so Count becomes the number of matching raw facets.
 * Afterward each method appends eight date-range facets whose counts come from separate passes
 * over the input using date extension methods such as IsToday, so the input sequence is enumerated
 * nine times. ContextComparare is an equality comparer for Context that compares the values a
 * supplied projection returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garnero.Services.ContextStore;
using ValvaLin.Extensions;
using Category = Garnero.Services.ContextStore.Category;
using User = Garnero.Services.ContextStore.User;

namespace ValvaLin.Model.Grid
{
    /// <summary>
    /// Neither method reads or writes fields, so one instance can be shared and the two methods can
    /// be called in any order.
    /// </summary>
    public class FacetBuilder
    {

        /// <summary>
        /// Per item, it emits one facet per container, author, category, context and distinct
        /// SubCode, plus exactly one facet each for extension, document type, primary language and
        /// confidentiality level, using a placeholder when the value is null. It also emits
        /// optional facets for last-modified-by, created-by and reference author. An empty input
        /// yields only the eight date facets, each with Count 0. The input must be safe to
        /// enumerate repeatedly, since the loop and each date count iterate it again.
        /// </summary>
        public IEnumerable<Facets> BuildFacestsFromManagedDocArtifacts(IEnumerable<ManagedDocArtifact> backingManagedDocArtifacts)
        {
            // Raw, unmerged facets from all items. Duplicates are expected here and are collapsed
            // into counts after the loop.
            var facetsList = new List<Facets>();

            foreach (var item in backingManagedDocArtifacts)
            {
                // Each item is wrapped separately, so one artifact that throws is logged and
                // skipped rather than ending the whole build. Facets already added for that item
                // before the exception stay in the list.
                try
                {

                    // A null Containers list adds nothing, unlike Authors below, so documents
                    // without containers get no location facet and no placeholder.
                    if (item.Containers != null)
                    {
                        facetsList.AddRange(item.Containers.Select(container => new Facets
                        {
                            Position = 3,
                            Type = "Containers",
                            DisplayType = "Locations",
                            Id = container.Id,
                            DisplayName = container.FolderPath
                        }));
                    }

                    // Every author yields its own facet, so a document with two authors
                    // contributes to two author counts.
                    if (item.Authors != null)
                    {
                        facetsList.AddRange(item.Authors.Select(author => new Facets
                        {
                            Position = 8,
                            Type = "Authors",
                            DisplayType = "Authors",
                            Id = author.Id,
                            DisplayName = author.DisplayName
                        }));
                    }
                    else
                    {
                        // A null Authors list becomes one facet with a null Id and the label "<No
                        // Author>", so documents without authors can still be counted. An empty,
                        // non-null list adds nothing.
                        var facet = new Facets
                        {
                            Position = 8,
                            Type = "Authors",
                            DisplayType = "Authors",
                            Id = null,
                            DisplayName = "<No Author>"
                        };

                        facetsList.Add(facet);
                    }

                    // The extension is lower-cased for both Id and label with culture-sensitive
                    // ToLower, so ".PDF" and ".pdf" yield identical facets before the grouping
                    // step. A null extension yields Id null with the label "<No Extension>".
                    var extensionFacet = new Facets
                    {
                        Position = 6,
                        Type = "Extension",
                        DisplayType = "Extension",
                        Id = item.Extension==null?null:item.Extension.ToLower(),
                        DisplayName = item.Extension==null? "<No Extension>":item.Extension.ToLower()
                    };

                    facetsList.Add(extensionFacet);

                    // Category facets use Name as the Id and DisplayName as the label.
                    if (item.Categories != null)
                    {
                        facetsList.AddRange(item.Categories.Select(catagory => new Facets
                        {
                            Position = 4,
                            Type = "Categories",
                            DisplayType = "Categories",
                            Id = catagory.Name,
                            DisplayName = catagory.DisplayName
                        }));
                    }
                    else
                    {
                        // Placeholder for a null Categories list. Position 4 matches the real
                        // category facets, so both carry the same ordering value.
                        facetsList.Add(new Facets
                        {
                            Type = "Categories",
                            DisplayType = "Categories",
                            Id = null,
                            DisplayName = "<No Categories>",
                            Position=4
                        });
                    }

                    if (item.Contexts != null)
                    {
                        // Keeps the first context for each distinct SubCode of this item, so the
                        // collection facet counts each document once per collection even when
                        // several of its contexts share that collection. Example: contexts A and B
                        // in SubCode X and C in SubCode Y give SubGroup facets X and Y, one
                        // occurrence each, while the Contexts facets below get A, B and C.
                        var gList = item.Contexts.GroupBy(a => a.SubCode).Select(g => g.First()).ToList();

                        // If SubCode and SubName are both blank, the label is "<Not in any
                        // Collection>". A blank SubCode alone gives SubName. Otherwise the label
                        // is "SubName [SubCode]", so SubName "Sales" with SubCode "S1" gives
                        // "Sales [S1]". Id stays the raw SubCode, which may be null or blank.
                        facetsList.AddRange(gList.Select(context => new Facets
                        {
                            Position = 1,
                            Type = "SubGroup",
                            DisplayType = "Workspace Collections",
                            Id = context.SubCode,
                            DisplayName = (string.IsNullOrWhiteSpace(context.SubCode) &&
                                           string.IsNullOrWhiteSpace(context.SubName))
                                ? "<Not in any Collection>"
                                : (string.IsNullOrWhiteSpace(context.SubCode)
                                    ? context.SubName
                                    : string.Format("{0} [{1}]", context.SubName, context.SubCode))
                        }));
                    }

                    // Document type uses Name as Id and DisplayName as label. A null type falls
                    // through to a placeholder with Id null at the same Position 5.
                    if (item.DocumentType != null)
                    {
                        var documentTypeFacet = new Facets
                        {
                            Position = 5,
                            Type = "DocumentType",
                            DisplayType = "Document Type",
                            Id = item.DocumentType.Name,
                            DisplayName = item.DocumentType.DisplayName
                        };

                        facetsList.Add(documentTypeFacet);
                    }
                    else
                    {
                        facetsList.Add(new Facets
                        {
                            Type = "DocumentType",
                            DisplayType = "Document Type",
                            Id = null,
                            DisplayName = "<No Document Type>",
                            Position=5
                        });
                    }

                    // Unlike the collection facets, every context of the item is emitted without
                    // deduplication, so each context contributes once per appearance in the list.
                    // The label rules mirror the SubGroup facets but use Code and Name, including
                    // the "<Not in any Collection>" text.
                    if (item.Contexts != null)
                    {
                        facetsList.AddRange(item.Contexts.Select(context => new Facets
                        {
                            Position = 2,
                            Type = "Contexts",
                            DisplayType = "Workspaces",
                            Id = context.Id,
                            DisplayName = (string.IsNullOrWhiteSpace(context.Code) &&
                                           string.IsNullOrWhiteSpace(context.Name))
                                ? "<Not in any Collection>"
                                : (string.IsNullOrWhiteSpace(context.Code)
                                    ? context.Name
                                    : string.Format("{0} [{1}]", context.Name, context.Code))
                        }));
                    }

                    

                    // Last-modified-by and created-by (below) have no placeholder. A null user
                    // adds nothing, so their counts cover only documents where that user is set.
                    if (item.LastModifiedBy != null)
                    {
                        var lastModifiedByFacet = new Facets
                        {
                            Position = 10,
                            Type = "LastModifiedBy",
                            DisplayType = "Last Modified By",
                            Id = item.LastModifiedBy.Id,
                            DisplayName = item.LastModifiedBy.DisplayName
                        };

                        facetsList.Add(lastModifiedByFacet);
                    }

                    if (item.CreatedBy != null)
                    {
                        var createdByFacet = new Facets
                        {
                            Position = 9,
                            Type = "CreatedBy",
                            DisplayType = "Created By",
                            Id = item.CreatedBy.Id,
                            DisplayName = item.CreatedBy.DisplayName
                        };

                        facetsList.Add(createdByFacet);
                    }

                    // Only a null ReferenceAuthor is skipped. An empty or whitespace value still
                    // adds a facet whose Id is that raw string and whose label is "<No Reference
                    // Author>". Because the value is a plain string, it serves as both Id and
                    // label.
                    if (item.ReferenceAuthor != null)
                    {
                        var refAuthorFacet = new Facets
                        {
                            Position = 11,
                            Type = "ReferenceAuthor",
                            DisplayType = "Reference Author",
                            Id = item.ReferenceAuthor,
                            DisplayName = string.IsNullOrWhiteSpace(item.ReferenceAuthor)
                                ? "<No Reference Author>"
                                : item.ReferenceAuthor
                        };

                        facetsList.Add(refAuthorFacet);
                    }

                    // Primary language uses Code as Id. A null language falls back to a "<No
                    // Primary Language>" placeholder at the same Position 7.
                    if (item.PrimaryLanguage != null)
                    {
                        var primaryLanguageFacet = new Facets
                        {
                            Position = 7,
                            Type = "PrimaryLanguage",
                            DisplayType = "Primary Language",
                            Id = item.PrimaryLanguage.Code,
                            DisplayName = item.PrimaryLanguage.DisplayName
                        };

                        facetsList.Add(primaryLanguageFacet);
                    }
                    else
                    {
                        facetsList.Add(new Facets
                        {
                            Type = "PrimaryLanguage",
                            DisplayType = "Primary Language",
                            Id = null,
                            DisplayName = "<No Primary Language>",
                            Position=7
                        });
                    }
                    // Confidentiality level follows the primary-language pattern, with Code as Id
                    // and a placeholder for null, at Position 12, the highest Position this method
                    // assigns.
                    if (item.ConfidentialityLevel != null)
                    {

                        var confidentialityLevelFacet = new Facets
                        {
                            Position = 12,
                            Type = "ConfidentialityLevel",
                            DisplayType = "Confidentiality Level",
                            Id = item.ConfidentialityLevel.Code,
                            DisplayName = item.ConfidentialityLevel.DisplayName
                        };

                        facetsList.Add(confidentialityLevelFacet);
                    }
                    else
                    {
                        facetsList.Add(new Facets
                        {
                            Type = "ConfidentialityLevel",
                            DisplayType = "Confidentiality Level",
                            Id = null,
                            DisplayName = "<No Confidentiality Level>",
                            Position=12
                        });
                    }
                    
                    
                }
                catch (Exception ex)
                {

                    // Logs and moves to the next item. The caller gets no signal that an item was
                    // skipped, so attribute counts can cover fewer documents than the input holds.
                    Logging.Log.Error("Error while building Facets for Managed Docs", ex);
                }

            }

            // Collapses raw facets whose ToString results are equal. Type, DisplayType, Id,
            // DisplayName and Position come from the first facet in each group, and Count is set
            // to the group size. ReferenceAuthor keys are lower-cased first, so reference authors
            // that differ only in case merge and the first spelling encountered supplies the
            // label. Count is occurrences, not distinct documents: a document listing the same
            // container twice adds 2. SubPosition is not copied.
            var temp = facetsList.GroupBy(f =>
                (f.Type == "ReferenceAuthor" ? f.ToString().ToLowerInvariant() : f.ToString()))
                .Select(g => new Facets
                {
                    Type = g.First().Type,
                    DisplayType = g.First().DisplayType,
                    Id = g.First().Id,
                    DisplayName = g.First().DisplayName,
                    Count = g.Count(),
                    Position = g.First().Position
                }).ToList();

            // Date facets are added after grouping, so they are never merged with each other or
            // with attribute facets, and each Count comes straight from a pass over the input. All
            // of them share Position 0 and are told apart by SubPosition.
            var todayFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Updated Date",
               
                Id = "Today",
                DisplayName = "Today",
                Position=0,
                SubPosition = 0
            };
            // These counts are independent of the try/catch above. A document whose attribute
            // facets failed is still counted here, and an exception thrown during these passes is
            // not caught.
            var scope = backingManagedDocArtifacts.Count(item => item.UDate.IsToday());
            todayFacet.Count = scope;

            var yesterdayFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Updated Date",
                Id = "Yesterday",
                DisplayName = "Yesterday",
                Position =0,
                SubPosition = 1
            };
            var udateDaySensitive = backingManagedDocArtifacts.Count(item => item.UDate.IsYesterday());
            yesterdayFacet.Count = udateDaySensitive;

            // SubPosition values do not follow the order in which the facets are appended. This
            // Week is 2, Last 7 Days 3, Last 30 Days 4 and Last Week 5, so ordering by SubPosition
            // gives a different sequence from list order.
            var thisWeekFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Updated Date",
                Id = "ThisWeek",
                DisplayName = "This Week",
                Position=0,
                SubPosition = 2,
                Count = backingManagedDocArtifacts.Count(item => item.UDate.IsThisWeek())
            };

            var lastWeekFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Updated Date",
                Id = "LastWeek",
                DisplayName = "Last Week",
                Position = 0,
                SubPosition = 5,
                Count = backingManagedDocArtifacts.Count(item => item.UDate.IsLastWeek())
            };

            // Each range is counted in its own pass and nothing makes the ranges exclusive, so a
            // document may appear in more than one date facet. The date counts therefore need not
            // sum to the input size.
            var last7DayFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Updated Date",
                Id = "Last7Days",
                DisplayName = "Last 7 Days",
                Position=0,
                SubPosition = 3,
                Count = backingManagedDocArtifacts.Count(item => item.UDate.IsLast7Days())
                
            };
            var last30DaysFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Updated Date",
                Id = "Last30Days",
                DisplayName = "Last 30 Days",
                Position =0,
                SubPosition = 4,
                Count = backingManagedDocArtifacts.Count(item => item.UDate.IsLast30Days())
                
            };
            
           

            var thisMonthFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Updated Date",
                Id = "ThisMonth",
                DisplayName = "This Month",
                Position =0,
                SubPosition = 6,
                Count = backingManagedDocArtifacts.Count(item => item.UDate.IsThisMonth()),
                
            };
            var lastMonthFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Updated Date",
                Id = "LastMonth",
                DisplayName = "Last Month",
                Position = 0,
                SubPosition = 7,
                Count = backingManagedDocArtifacts.Count(item => item.UDate.IsLastMonth())

            };

            // Appended in this order after the grouped facets, so callers receive the merged
            // attribute facets first and the eight date facets last.
            temp.Add(todayFacet);
            temp.Add(yesterdayFacet);
            temp.Add(thisWeekFacet);
            temp.Add(lastWeekFacet);
            temp.Add(last7DayFacet);
            temp.Add(last30DaysFacet);
            temp.Add(thisMonthFacet);
            temp.Add(lastMonthFacet);
            return temp;
        }

        /// <summary>
        /// Builds the email facet list the same way as the document builder: raw facets per item, a
        /// merge by ToString, then eight date facets counted from ReceivedDate. Only Categories and
        /// Email Categories get placeholders here; null domains, addresses, containers,
        /// attachments, users and contexts add nothing. Unlike the document version, the merge key
        /// is never lower-cased, and the date facets carry no SubPosition and use "Date" as their
        /// DisplayType.
        /// </summary>
        public IEnumerable<Facets> BuildFacestsFromEmailsArtifacts(IEnumerable<EmailArtifact> emailsArtifacts)
        {
            var facetsList = new List<Facets>();
            
            foreach (var item in emailsArtifacts)
            {
                try
                {

                    // Each SMTP domain is both Id and label. Domains and addresses are not
                    // case-normalized, so whether differently cased values merge depends on the
                    // ToString key alone.
                    if (item.EmailDomains != null)
                    {
                        facetsList.AddRange(item.EmailDomains.Select(domains => new Facets
                        {
                            Type = "EmailDomains",
                            DisplayType = "Email Domains",
                            Id = domains.SmtpDomain,
                            DisplayName = domains.SmtpDomain,
                            Position=5
                        }));
                    }
                    // Position 6 is shared with the Categories facets below, so Position alone
                    // does not separate these two groups; Type does.
                    if (item.EmailAddresses != null)
                    {
                        facetsList.AddRange(item.EmailAddresses.Select(address => new Facets
                        {
                            Type = "EmailAddresses",
                            DisplayType = "Email Addresses",
                            Id = address.SmtpAddress,
                            DisplayName = address.SmtpAddress,
                            Position=6
                        }));
                    }
                    if (item.Containers != null)
                    {
                        facetsList.AddRange(item.Containers.Select(container => new Facets
                        {
                            Type = "Containers",
                            DisplayType = "Locations",
                            Id = container.Id,
                            DisplayName = container.FolderPath,
                            Position = 3
                        }));
                    }
                    // Attachments yield one facet each, so an email with three attachments sharing
                    // one extension adds three occurrences to that extension's Count. A null
                    // extension keeps Id null and is labelled "<No Ext>". The extension is not
                    // lower-cased here, unlike in the document builder.
                    if (item.AttachedDocs != null)
                    {
                        facetsList.AddRange(item.AttachedDocs.Select(attached => new Facets
                        {
                            Type = "FileExtentions",
                            DisplayType = "Attachment File Extentions",
                            Id = attached.Extension,
                            DisplayName = attached.Extension??"<No Ext>",
                            Position = 8
                        }));
                    }

                    // Users are keyed by Id, with DisplayName as the label.
                    if (item.EmailUsers != null)
                    {
                        facetsList.AddRange(item.EmailUsers.Select(user => new Facets
                        {
                            Type = "EmailUsers",
                            DisplayType = "Users",
                            Id = user.Id,
                            DisplayName = user.DisplayName,
                            Position = 4
                        }));
                    }

                    // The placeholder logic matches the document builder, but at Position 6
                    // instead of 4.
                    if (item.Categories != null)
                    {
                        facetsList.AddRange(item.Categories.Select(catagory => new Facets
                        {
                            Type = "Categories",
                            DisplayType = "Categories",
                            Id = catagory.Name,
                            DisplayName = catagory.DisplayName,
                            Position = 6
                        }));
                    }
                    else
                    {
                        facetsList.Add(new Facets
                        {
                            Type = "Categories",
                            DisplayType = "Categories",
                            Id = null,
                            DisplayName = "<No Categories>",
                            Position = 6
                        });
                    }

                    // Email categories come only from the first string in item.Category, and any
                    // later entries are ignored. A null or empty list and a blank first entry all
                    // produce the single "<No Email Categories>" placeholder.
                    if (item.Category != null && item.Category.Count > 0)
                    {
                        if (!string.IsNullOrWhiteSpace(item.Category[0]))
                        {
                            var tempListCategory = new List<string>();
                            // Splits on commas without trimming, so "Red, Blue" yields "Red" and "
                            // Blue" with a leading space, and "Red,,Blue" adds an empty-string
                            // facet. Id is lower-cased with culture-sensitive ToLower, while
                            // DisplayName keeps the original text.
                            tempListCategory = item.Category[0].Split(',').ToList();

                            facetsList.AddRange(tempListCategory.Select(category => new Facets
                            {
                                Type = "Email Categories",
                                DisplayType = "Email Categories",
                                Id = category.ToLower(),
                                DisplayName = category,
                                Position = 7
                            }));
                        }
                        else
                        {
                            facetsList.Add(new Facets
                            {
                                Type = "Email Categories",
                                DisplayType = "Email Categories",
                                Id = null,
                                DisplayName = "<No Email Categories>",
                                Position = 7
                            });
                        }
                    }
                    else
                    {
                        facetsList.Add(new Facets
                        {
                            Type = "Email Categories",
                            DisplayType = "Email Categories",
                            Id = null,
                            DisplayName = "<No Email Categories>",
                            Position = 7
                        });
                    }

                    // Unlike the document builder, no placeholder label is used when both Code and
                    // Name are blank. A blank Code gives Name, which may itself be blank or null;
                    // otherwise the label is "Name [Code]".
                    if (item.Contexts != null)
                    {
                        facetsList.AddRange(item.Contexts.Select(context => new Facets
                        {
                            Type = "Contexts",
                            DisplayType = "Workspaces",
                            Id = context.Id,
                            DisplayName = string.IsNullOrWhiteSpace(context.Code)
                                ? context.Name
                                : string.Format("{0} [{1}]", context.Name, context.Code),
                            Position = 2
                        }));
                    }

                    // Uses the same first-per-SubCode deduplication per item and the same label
                    // rules as the document builder's collection facets.
                    if (item.Contexts != null)
                    {
                        var gList = item.Contexts.GroupBy(a => a.SubCode).Select(g => g.First()).ToList();

                        facetsList.AddRange(gList.Select(context => new Facets
                        {
                            Position = 1,
                            Type = "SubGroup",
                            DisplayType = "Workspace Collections",
                            Id = context.SubCode,
                            DisplayName = (string.IsNullOrWhiteSpace(context.SubCode) &&
                                           string.IsNullOrWhiteSpace(context.SubName))
                                ? "<Not in any Collection>"
                                : (string.IsNullOrWhiteSpace(context.SubCode)
                                    ? context.SubName
                                    : string.Format("{0} [{1}]", context.SubName, context.SubCode))
                        }));
                    }
                }
                catch (Exception ex)
                {

                    // The failing email is logged and skipped, and facets already added for it
                    // remain in the list.
                    Logging.Log.Error("Error while building Facets for Emails", ex);
                }

            }

           

            // Date facets are built before the merge but appended after it, so they still bypass
            // grouping. They use ReceivedDate rather than an update date. SubPosition is never
            // assigned, so all eight share Position 0 and the same SubPosition.
            var todayFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Date",
                Id = "Today",
                DisplayName = "Today",
                Position=0
            };
            // Each Count call enumerates emailsArtifacts again, and exceptions from these passes
            // are not caught.
            var todayEmail = emailsArtifacts.Count(item => item.ReceivedDate.IsToday());
            todayFacet.Count = todayEmail;

            var yesterdayFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Date",
                Id = "Yesterday",
                DisplayName = "Yesterday",
                Position=0
            };
            var emailDaySensitive = emailsArtifacts.Count(item => item.ReceivedDate.IsYesterday());
            yesterdayFacet.Count = emailDaySensitive;

            var thisWeekFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Date",
                Id = "ThisWeek",
                DisplayName = "This Week",
                Position=0,
                Count = emailsArtifacts.Count(item => item.ReceivedDate.IsThisWeek())
            };

            var lastWeekFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Date",
                Id = "LastWeek",
                DisplayName = "Last Week",
                Position = 0,
                Count = emailsArtifacts.Count(item => item.ReceivedDate.IsLastWeek())
            };

            var last7DayFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Date",
                Id = "Last7Days",
                DisplayName = "Last 7 Days",
                Position=0,
                Count = emailsArtifacts.Count(item => item.ReceivedDate.IsLast7Days())

            };
            var last30DaysFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Date",
                Id = "Last30Days",
                DisplayName = "Last 30 Days",
                Position=0,
                Count = emailsArtifacts.Count(item => item.ReceivedDate.IsLast30Days())

            };
            
            var thisMonthFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Date",
                Id = "ThisMonth",
                DisplayName = "This Month",
                Position=0,
                Count = emailsArtifacts.Count(item => item.ReceivedDate.IsThisMonth()),

            };
            var lastMonthFacet = new Facets
            {
                Type = "Date",
                DisplayType = "Date",
                Id = "LastMonth",
                DisplayName = "Last Month",
                Position = 0,
                Count = emailsArtifacts.Count(item => item.ReceivedDate.IsLastMonth())

            };


            // Merges by the unmodified ToString result. Count is the number of raw occurrences,
            // and the first facet of each group supplies every other field.
            var temp = facetsList.GroupBy(f => f.ToString())
                .Select(g => new Facets
                {
                    Type = g.First().Type,
                    DisplayType = g.First().DisplayType,
                    Id = g.First().Id,
                    DisplayName = g.First().DisplayName,
                    Count = g.Count(),
                    Position = g.First().Position
                }).ToList();

            // Appended after the merged facets in the same order as the document builder uses.
            temp.Add(todayFacet);
            temp.Add(yesterdayFacet);
            temp.Add(thisWeekFacet);
            temp.Add(lastWeekFacet);
            temp.Add(last7DayFacet);
            temp.Add(last30DaysFacet);
            temp.Add(thisMonthFacet);
            temp.Add(lastMonthFacet);
            return temp;
        }
        
    }
    /// <summary>
    /// Treats two contexts as equal when the values returned by the supplied projection are equal;
    /// for example, a projection returning SubCode makes contexts sharing a SubCode equal. The
    /// projection must not return null, because Equals and GetHashCode are called on its result.
    /// Since the result's own Equals is used, boxed values such as ints compare by value.
    /// </summary>
    class ContextComparare : IEqualityComparer<Context>
    {
        /// <summary>
        /// The projection is set at construction, and the same function feeds both Equals and
        /// GetHashCode, which keeps the two consistent as IEqualityComparer requires.
        /// </summary>
        private readonly Func<Context, object> _funcDistinct;
        public ContextComparare(Func<Context, object> funcDistinct)
        {
            this._funcDistinct = funcDistinct;
        }

        public bool Equals(Context x, Context y)
        {
            return _funcDistinct.Invoke(x).Equals(_funcDistinct.Invoke(y));
        }

        public int GetHashCode(Context obj)
        {
            return _funcDistinct.Invoke(obj).GetHashCode();
        }
    }
}
