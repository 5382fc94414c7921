/*
 * xUnit tests build the tokenizer with its default whitespace delimiters, with a custom delimiter
 * set, or in a mode that also returns the delimiters. They read the tokens back through a helper
 * that joins them with "|". They cover both the property and the method forms of the cursor, the
 * counts once the tokens run out, and the console output of Main.
 */
namespace StringTokenizer.Tests {

    using System;
    using System.Collections.Generic;
    using System.IO;
    using Xunit;

    public class StringTokenizerTests {

        /// <summary>
        /// Reads from the tokenizer's current position to the end, so the tokens are used up; "|"
        /// works as a separator here because no test text contains it.
        /// </summary>
        static string Read(StringTokenizer t) {
            List<string> read = new List<string>();
            while (t.HasMoreTokens) read.Add(t.NextToken);
            return string.Join("|", read);
        }

        [Fact]
        public void MainPrintsThePiecesOfItsSampleAndTheirCount() {
            StringWriter output = new StringWriter();
            // Standard input and output are redirected before Main runs, so the test supplies a
            // newline as input and captures every line Main prints.
            Console.SetIn(new StringReader("\n"));
            Console.SetOut(output);
            StringTokenizer.Main();
            string[] expected = { ",", " ", ",", "Four", ",", " ", "s", ":", ",", "ore", ",", "and", " ", "se", ":",
                "en", ",", "years", " ", "ago;", ",", " ", "Size is 22" };
            // Every printed line, including the final count line, ends with Environment.NewLine.
            Assert.Equal(string.Join(Environment.NewLine, expected) + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void DefaultDelimitersGiveNoEmptyTokens() {
            Assert.Equal("a|b|c|d", Read(new StringTokenizer("  a \t b\n\r\fc\t\nd ")));
        }

        [Fact]
        public void SplitsOnGivenDelimitersOnly() {
            // The two semicolons in a row give no empty token, and the space is not a delimiter,
            // so "c d" stays one token.
            Assert.Equal("a|b|c d", Read(new StringTokenizer("a,b;;c d", ",;")));
        }

        [Fact]
        public void ReturnedDelimitersComeBackOneCharacterEachInOrder() {
            // Each delimiter character comes back as its own token, even the comma and space that
            // sit side by side.
            Assert.Equal(",|a|,| |b|;", Read(new StringTokenizer(",a, b;", ", ;", true)));
        }

        [Fact]
        public void CursorAdvancesThroughTheTokens() {
            StringTokenizer t = new StringTokenizer("x y z");
            Assert.Equal(3, t.CountTokens);
            Assert.Equal("x", t.NextToken);
            Assert.Equal(2, t.countTokens());
            Assert.True(t.hasMoreTokens());
            Assert.Equal("y", t.nextToken());
            Assert.Equal(1, t.CountTokens);
            Assert.Equal("z", t.NextToken);
            Assert.False(t.HasMoreTokens);
            Assert.False(t.hasMoreTokens());
            Assert.Equal(0, t.CountTokens);
            // After the last token, CountTokens falls to 0 but Count still reports the total of 3.
            Assert.Equal(3, t.Count);
            Assert.Throws<IndexOutOfRangeException>(() => t.NextToken);
        }

        /// <summary>
        /// Cases cover empty text, delimiters only, a leading delimiter, no delimiter, and a
        /// delimiter between words.
        /// </summary>
        [Theory]
        [InlineData("", "")]
        [InlineData(",,", ",|,")]
        [InlineData(",a", ",|a")]
        [InlineData("abc", "abc")]
        [InlineData("a,b", "a|,|b")]
        public void ReturningDelimitersHandlesEachBranch(string text, string expected) {
            Assert.Equal(expected, Read(new StringTokenizer(text, ",", true)));
        }

    }
}
