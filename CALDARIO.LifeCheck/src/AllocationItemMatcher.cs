using System;
using System.Collections.Generic;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Represents a matched pair of AllocationItems.
    /// One item is from the source template (e.g. ATA X template),
    /// and the other is from the destination template (e.g. NSA X template).
    ///
    /// This class is used to compare or transfer data between two AllocationItems.
    /// Typically used during the reassignment of AllocationItems.
    /// </summary>
    public class AllocationItemMatch
    {
        /// <summary>
        /// The source AllocationItem, typically from the template being copied (ATA X).
        /// </summary>
        public AllocationItem Source { get; set; }

        /// <summary>
        /// The target AllocationItem, typically from the template being copied to (NSA X).
        /// </summary>
        public AllocationItem Target { get; set; }
    }

    /// <summary>
    /// Represents the result of matching process, containing both matched and unmatched items.
    /// </summary>
    public class AllocationItemMatchResult
    {
        /// <summary>
        /// The list of successfully matched AllocationItems.
        /// </summary>
        public List<AllocationItemMatch> Matches { get; set; } = [];

        /// <summary>
        /// The list of source AllocationItems that were not matched to any target.
        /// </summary>
        public List<AllocationItem> UnmatchedSource { get; set; } = [];
    }

    /// <summary>
    /// Provides functionality to match AllocationItems from two different templates.
    /// </summary>
    public static class AllocationItemMatcher
    {
        /// <summary>
        /// Calls the "onMatched" callback for each item that was successfully matched.
        /// Calls the "onUnmatched" callback for each item that could not be matched.
        /// </summary>
        /// <param name="sourceAI">The source template AllocationItems (from template being cloned).</param>
        /// <param name="targetAI">The target template AllocationItems (from template to be cloned to).</param>
        /// <param name="keySelector">Function used to generate a uniquely identifying key for each item (e.g. based on Description + Order).
        /// This allows the matcher to compare items from two different templates using their logical content rather than their unique IDs,
        /// enabling accurate pairing between templates that may have different IDs but equivalent structure or intent.</param>
        /// <param name="onMatch">Called with each matched pair (source, target).</param>
        /// <param name="onUnmatched">Called for each unmatched source.</param>
        public static void Process(
            IEnumerable<AllocationItem> sourceAI,
            IEnumerable<AllocationItem> targetAI,
            Func<AllocationItem, string> keySelector,
            Action<AllocationItem, AllocationItem> onMatch,
            Action<AllocationItem> onUnmatched)
        {
            // All matches are reported before any unmatched item. A null callback is skipped.
            AllocationItemMatchResult result = GetMatches(sourceAI, targetAI, keySelector);

            foreach(AllocationItemMatch match in result.Matches)
            {
                onMatch?.Invoke(match.Source, match.Target);
            }

            foreach(AllocationItem unmatched in result.UnmatchedSource)
            {
                onUnmatched?.Invoke(unmatched);
            }
        }

        /// <summary>
        /// Attempts to match AllocationItems from the target template to those from the source template
        /// using a logical key (e.g. Description or Name + Order) rather than their unique IDs.
        /// This ensures that structurally-equivalent items in different templates (which may have different IDs)
        /// can be correctly paired for operations like transfer or replacement.
        /// Items that cannot be matched (based on hierarchy), remain in the UnmatchedSource list.
        /// This method assumes that templates are highly similar in structure (as cloned by the consumer module), making matching reliable.
        /// </summary>
        public static AllocationItemMatchResult GetMatches(
            IEnumerable<AllocationItem> sourceAI,
            IEnumerable<AllocationItem> targetAI,
            Func<AllocationItem, string> keySelector)
        {
            AllocationItemMatchResult result = new AllocationItemMatchResult();
            // Both inputs are enumerated only once here.
            List<AllocationItem> sourceList = sourceAI.ToList();
            List<AllocationItem> targetList = targetAI.ToList();

            // Headings are left out of the groups. They are never matched and never listed as
            // unmatched.
            Dictionary<string, List<AllocationItem>> sourceByPath = GroupByPath(sourceList);
            Dictionary<string, List<AllocationItem>> targetByPath = GroupByPath(targetList);

            HashSet<int> matchedSourceIds = [];

            // Paths found only in the target produce no matches, and their targets are dropped.
            foreach(string path in sourceByPath.Keys.Union(targetByPath.Keys, StringComparer.OrdinalIgnoreCase).ToList())
            {
                List<AllocationItem> sourceGroup = sourceByPath.ContainsKey(path)
                    ? sourceByPath[path]
                    : [];
                List<AllocationItem> targetGroup = targetByPath.ContainsKey(path)
                    ? targetByPath[path]
                    : [];

                // keySelector must not return null, because ToDictionary throws
                // ArgumentNullException on a null key. Keys compare case-sensitively, while paths
                // do not.
                Dictionary<string, Queue<AllocationItem>> sourceMap = sourceGroup
                    .GroupBy(keySelector)
                    .ToDictionary(g => g.Key, g => new Queue<AllocationItem>(g));

                Dictionary<string, Queue<AllocationItem>> targetMap = targetGroup
                    .GroupBy(keySelector)
                    .ToDictionary(g => g.Key, g => new Queue<AllocationItem>(g));

                foreach(string key in sourceMap.Keys.Union(targetMap.Keys))
                {
                    Queue<AllocationItem> sourceQueue = sourceMap.ContainsKey(key) ? sourceMap[key] : new Queue<AllocationItem>();
                    Queue<AllocationItem> targetQueue = targetMap.ContainsKey(key) ? targetMap[key] : new Queue<AllocationItem>();

                    // Items pair up in list order. With 3 sources and 2 targets under one path and
                    // key, the first two of each pair up and the third source stays unmatched.
                    // Extra targets are discarded.
                    while(sourceQueue.Count > 0 && targetQueue.Count > 0)
                    {
                        AllocationItem src = sourceQueue.Dequeue();
                        AllocationItem tgt = targetQueue.Dequeue();
                        // Ids are recorded, so source items sharing an Id count as matched
                        // together.
                        matchedSourceIds.Add(src.Id);

                        result.Matches.Add(new AllocationItemMatch
                        {
                            Source = src,
                            Target = tgt
                        });
                    }
                }
            }

            foreach(AllocationItem ai in sourceList)
            {
                // Unmatched items are listed in source order.
                if(!ai.IsHeading && !matchedSourceIds.Contains(ai.Id))
                {
                    result.UnmatchedSource.Add(ai);
                }
            }

            return result;
        }

        /// <summary>
        /// Batches similar allocation items into logical groups for matching.
        /// </summary>
        private static Dictionary<string, List<AllocationItem>> GroupByPath(List<AllocationItem> items)
        {
            // Ids must be unique within each list, or ToDictionary throws ArgumentException.
            // Several unsaved items with Id 0 would break this.
            Dictionary<int, AllocationItem> byId = items.ToDictionary(x => x.Id);
            // Paths ignore case, so "Engine > Left" and "engine > left" fall into one group.
            Dictionary<string, List<AllocationItem>> byPath = new Dictionary<string, List<AllocationItem>>(StringComparer.OrdinalIgnoreCase);

            foreach(AllocationItem item in items)
            {
                if(!item.IsHeading)
                {
                    string path = BuildPath(item, byId);
                    if(!byPath.ContainsKey(path))
                    {
                        byPath[path] = new List<AllocationItem>();
                    }
                    byPath[path].Add(item);
                }
            }

            return byPath;
        }

        /// <summary>
        /// Builds the path of parent heading names above an allocation item.
        /// </summary>
        private static string BuildPath(AllocationItem item, Dictionary<int, AllocationItem> byId)
        {
            List<string> path = new List<string>();
            AllocationItem current = item;

            // The walk stops at the top level or at a parent missing from the list, which leaves a
            // partial path. ParentId chains must not loop.
            while(current.ParentId != 0 && byId.ContainsKey(current.ParentId))
            {
                AllocationItem parent = byId[current.ParentId];
                // Parents that are not headings are passed through but add no name.
                if(parent.IsHeading)
                {
                    path.Add(parent.Heading?.Trim() ?? "");
                }
                current = parent;
            }

            path.Reverse(); // Top-most parent to direct parent
            // For example, headings "Engine" then "Left" give "Engine > Left". An item with no
            // heading parents gets "".
            return string.Join(" > ", path);
        }
    }
}
