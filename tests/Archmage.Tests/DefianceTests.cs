/*
 * Checks two helpers: Take removes each item it returns from the list, and RandomRange with a step
 * returns only values on that step from the lower bound.
 */
using System.Collections.Generic;
using System.Linq;
using Defiance;
using Xunit;

namespace Archmage.Tests
{
    public class DefianceTests
    {
        [Fact]
        public void TakeDrawsWithoutReplacement()
        {
            List<int> list = Enumerable.Range(1, 20).ToList();
            List<int> drawn = new List<int>();
            for (int i = 0; i < 20; i++) drawn.Add(list.Take<int>());
            Assert.Empty(list);
            Assert.Equal(Enumerable.Range(1, 20), drawn.OrderBy(n => n));
        }

        [Fact]
        public void RandomRangeWithAStepGivesOnlyTheSteps()
        {
            HashSet<int> seen = new HashSet<int>();
            // From 10 up to 27 in steps of 5 only 10, 15, 20 and 25 fit, and all four must turn up
            // in 400 draws.
            for (int i = 0; i < 400; i++) seen.Add(utility.RandomRange(10, 27, 5));
            Assert.Equal(new[] { 10, 15, 20, 25 }, seen.OrderBy(n => n));
        }
    }
}
