// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): the Jet-style
// filters that Items.Restrict takes, as OutlookSyncronizer writes them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// One comparison of a filter, such as [Start] &gt;= '24/03/05 0:00 AM': a date property (Start or
    /// End, in any case), an operator (=, &lt;&gt;, &lt;, &lt;=, &gt;, &gt;=) and a date in quotes.
    /// A filter joins comparisons with AND.
    /// </summary>
    internal sealed class JetCondition
    {
        private static readonly Regex ConditionPattern = new Regex(
            @"\G\s*\[(?<property>[^\]]+)\]\s*(?<op><=|>=|<>|=|<|>)\s*(?:'(?<value>[^']*)'|""(?<value>[^""]*)"")\s*",
            RegexOptions.CultureInvariant);

        private static readonly Regex AndPattern = new Regex(
            @"\GAND\s", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        // Year first, as the program writes dates (yy/MM/dd, or yyyy/MM/dd), then an optional time
        // h:mm[:ss] with an optional AM/PM.
        private static readonly Regex DatePattern = new Regex(
            @"^\s*(?<year>\d{4}|\d{2})/(?<month>\d{1,2})/(?<day>\d{1,2})(?:\s+(?<hour>\d{1,2}):(?<minute>\d{2})(?::(?<second>\d{2}))?\s*(?<half>AM|PM)?)?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private readonly bool isStart;
        private readonly string op;
        private readonly DateTime value;

        private JetCondition(bool isStart, string op, DateTime value)
        {
            this.isStart = isStart;
            this.op = op;
            this.value = value;
        }

        /// <summary>
        /// Parses "[Start] &gt;= '24/03/05 0:00 AM' AND [END] &lt;= '24/04/05 0:00 AM'" into its
        /// comparisons; throws for anything else.
        /// </summary>
        internal static List<JetCondition> ParseFilter(string filter)
        {
            var result = new List<JetCondition>();
            var position = 0;
            while (true)
            {
                var match = ConditionPattern.Match(filter, position);
                if (!match.Success)
                {
                    throw new COMException("Cannot parse condition: " + filter.Substring(position));
                }
                result.Add(Create(match.Groups["property"].Value.Trim(), match.Groups["op"].Value, match.Groups["value"].Value));
                position = match.Index + match.Length;
                if (position == filter.Length)
                {
                    return result;
                }
                var and = AndPattern.Match(filter, position);
                if (!and.Success)
                {
                    throw new COMException("Cannot parse condition: " + filter.Substring(position));
                }
                position = and.Index + and.Length;
            }
        }

        /// <summary>
        /// The latest start an item meeting all the conditions can have (an end bound also bounds the
        /// start), or null when they set none.
        /// </summary>
        internal static DateTime? LatestStart(List<JetCondition> conditions)
        {
            DateTime? latest = null;
            foreach (var condition in conditions)
            {
                if (condition.op == "<" || condition.op == "<=" || condition.op == "=")
                {
                    if (latest == null || condition.value < latest.Value)
                    {
                        latest = condition.value;
                    }
                }
            }
            return latest;
        }

        /// <summary>Whether the appointment's Start or End compares to the date as the operator says.</summary>
        internal bool Matches(AppointmentItem item)
        {
            var comparison = (isStart ? item.Start : item.End).CompareTo(value);
            switch (op)
            {
                case "=":
                    return comparison == 0;
                case "<>":
                    return comparison != 0;
                case "<":
                    return comparison < 0;
                case "<=":
                    return comparison <= 0;
                case ">":
                    return comparison > 0;
                default:
                    return comparison >= 0;
            }
        }

        private static JetCondition Create(string property, string op, string text)
        {
            bool isStart;
            if (string.Equals(property, "Start", StringComparison.OrdinalIgnoreCase))
            {
                isStart = true;
            }
            else if (string.Equals(property, "End", StringComparison.OrdinalIgnoreCase))
            {
                isStart = false;
            }
            else
            {
                throw new COMException("The stand-in filters by [Start] and [End] only, not by [" + property + "]");
            }
            return new JetCondition(isStart, op, ParseDate(text));
        }

        private static DateTime ParseDate(string text)
        {
            var match = DatePattern.Match(text);
            if (!match.Success)
            {
                throw new COMException("Cannot parse the date in the condition: " + text);
            }
            var year = Number(match, "year");
            if (match.Groups["year"].Value.Length == 2)
            {
                year = CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(year);
            }
            var hour = Number(match, "hour");
            if (match.Groups["half"].Success)
            {
                // 12:00 AM is midnight and 12:00 PM noon; "0:00 AM" is midnight too.
                hour %= 12;
                if (string.Equals(match.Groups["half"].Value, "PM", StringComparison.OrdinalIgnoreCase))
                {
                    hour += 12;
                }
            }
            return new DateTime(year, Number(match, "month"), Number(match, "day"), hour, Number(match, "minute"), Number(match, "second"));
        }

        private static int Number(Match match, string group)
        {
            var g = match.Groups[group];
            return g.Success ? int.Parse(g.Value, CultureInfo.InvariantCulture) : 0;
        }
    }
}
