/*
 * Splits a string on any of a set of delimiter characters, optionally keeping each delimiter as
 * its own one-character token. The constructor tokenizes the whole string into an array up front,
 * and the properties and their lowercase twins read that array through a shared cursor.
 */
namespace StringTokenizer {

    using System;
    using System.Collections.Generic;

    public class StringTokenizer {
        
        public const string DefaultDelimiters = " \t\n\r\f";

        /// <summary>
        /// Each character is a separate delimiter; the two- and three-argument constructors replace
        /// this whitespace set.
        /// </summary>
        readonly string delims = DefaultDelimiters;

        string[] tokens = null;

        int index = 0;

        public StringTokenizer(string str) {
            Tokenize(str, false);
        }
        public StringTokenizer(string str, string delims) {
            this.delims = delims;
            Tokenize(str, false);
        }
        public StringTokenizer(string str, string delims, bool returnDelims) {
            this.delims = delims;
            Tokenize(str, returnDelims);
        }

        void Tokenize(string str, bool returnDelims) {
            // Runs of delimiters yield no empty tokens; without returnDelims this array is the
            // final result.
            tokens = str.Split(delims.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (returnDelims)
            {
                List<string> list_of_strings = new List<string>(Math.Max(0, (tokens.Length << 1) - 1));
                // k holds the previous delimiter index, so i == k + 1 means the delimiter run
                // continues; for "a,,b" with "," the result is "a", ",", ",", "b".
                int j = 0, i = str.IndexOfAny(delims.ToCharArray()), k = i - 1;
                if (i == 0) do
                {
                    list_of_strings.Add(new string(str[i], 1));
                    i = str.IndexOfAny(delims.ToCharArray(), (k = i) + 1);
                } while (i == k + 1);
                while (i > -1)
                {
                    list_of_strings.Add(tokens[j++]);
                    do
                    {
                        list_of_strings.Add(new string(str[i], 1));
                        i = str.IndexOfAny(delims.ToCharArray(), (k = i) + 1);
                    } while (i == k + 1);
                }
                // Adds a token after the last delimiter, or the sole token when the string has no
                // delimiters.
                if (j < tokens.Length) list_of_strings.Add(tokens[j++]);
                tokens = list_of_strings.ToArray();
            }
        }

        public bool HasMoreTokens { get { return index < tokens.Length; } }

        /// <summary>
        /// Throws once every token is read, so check HasMoreTokens first.
        /// </summary>
        public string NextToken { get { return tokens[index++]; } }

        public int CountTokens { get { return tokens.Length - index; } }

        /// <summary>
        /// Total tokens, unaffected by reading.
        /// </summary>
        public int Count { get { return tokens.Length; } }

        #region Java's style

        public bool hasMoreTokens() { return HasMoreTokens; }

        public string nextToken() { return NextToken; }

        public int countTokens() { return CountTokens; }

        #endregion
        
        public static void Main()
        {
            StringTokenizer testing = new StringTokenizer(", ,Four, s:,ore,and se:en,years ago;, ", " :,", true);
            while (testing.hasMoreTokens()) Console.WriteLine(testing.NextToken);
            Console.WriteLine("Size is {0}", testing.Count);
            Console.Read();
        }

    }
}
