/*
 * Tests that Base32 round-trips every length from 1 to 40 bytes, including lowercase input, and
 * writes dashed groups of five characters drawn from VALIDCHARS plus G.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace RalmeRex.Tests
{
    public class Base32Tests
    {
        [Fact]
        public void EncodingRoundTripsInDashedGroupsOfFive()
        {
            // A fixed seed means every run tests the same bytes.
            var random = new Random(7);
            for (int length = 1; length <= 40; length++)
            {
                var bytes = new byte[length];
                random.NextBytes(bytes);
                string text = Base32.ToBase32String(bytes);

                Assert.Matches(new Regex("^[" + Base32.VALIDCHARS + "G]{5}(-[" + Base32.VALIDCHARS + "G]{5})*$"), text);
                Assert.Equal(bytes, Base32.FromBase32String(text));
                Assert.Equal(bytes, Base32.FromBase32String(text.ToLowerInvariant()));
            }
        }

        [Fact]
        public void FewerThanTwoCharactersGiveNull()
        {
            Assert.Null(Base32.FromBase32String(""));
            // The test name counts this input as fewer than two characters, so grouping characters
            // and G are not counted.
            Assert.Null(Base32.FromBase32String("GGGG-3"));
        }
    }
}
