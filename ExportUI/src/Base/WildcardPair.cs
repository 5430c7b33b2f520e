/*
 * Pair of wildcard patterns, where * matches any run of characters and ? matches one character.
 * The constructor compiles both into anchored regular expressions once, and IsMatch tests two
 * strings against them together. Private setters keep the patterns and regexes fixed after
 * construction.
 */
using System.Text.RegularExpressions;

namespace ExportUI.Base
{
    public class WildcardPair : VeoUIBase
    {
        private string _wildcardStringA;

        public string WildcardStringA
        {
            get
            {
                return this._wildcardStringA;
            }

            private set
            {
                this._wildcardStringA = value;
                OnPropertyChanged("WildcardStringA");
            }
        }

        private string _wildcardStringB;

        public string WildcardStringB
        {
            get
            {
                return this._wildcardStringB;
            }

            private set
            {
                this._wildcardStringB = value;
                OnPropertyChanged("WildcardStringB");
            }
        }

        private Regex _regexA;

        public Regex RegexA
        {
            get
            {
                return this._regexA;
            }

            private set
            {
                this._regexA = value;
                OnPropertyChanged("RegexA");
            }
        }

        private Regex _regexB;

        public Regex RegexB
        {
            get
            {
                return this._regexB;
            }

            private set
            {
                this._regexB = value;
                OnPropertyChanged("RegexB");
            }
        }

        public WildcardPair(string a, string b)
            : this(a, b, RegexOptions.None)
        {
        }

        /// <summary>
        /// options, such as IgnoreCase, apply to both regexes.
        /// </summary>
        public WildcardPair(string a, string b, RegexOptions options)
        {
            WildcardStringA = a;
            WildcardStringB = b;
            RegexA = new Regex(WildcardToRegex(WildcardStringA), options);
            RegexB = new Regex(WildcardToRegex(WildcardStringB), options);
        }

        /// <summary>
        /// Forces a leading *, so matching works by suffix. For example, "Level?" becomes
        /// "*Level?", then "^.*Level.$", which matches "Main Level1". An empty pattern throws
        /// IndexOutOfRangeException at pattern[0], and null throws NullReferenceException.
        /// </summary>
        public static string WildcardToRegex(string pattern)
        {
            if (pattern[0] != '*')
            {
                pattern = '*' + pattern;
            }
            return "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        }

        /// <summary>
        /// Both must match: str1 against A and str2 against B, so the argument order matters.
        /// </summary>
        public bool IsMatch(string str1, string str2)
        {
            return RegexA.IsMatch(str1) && RegexB.IsMatch(str2);
        }
    }
}
