/*
 * Tests a flash card model: answers for each operator on a fixed card, subtraction going below
 * zero, and the range of numbers a shuffle draws.
 */
using vbFlashCards;
using System.Linq;
using Xunit;

namespace vbFlashCards.Tests
{
    public class FlashCardClassTests
    {
        [Theory]
        [InlineData("+", 6)]
        [InlineData("x", 9)]
        [InlineData("*", 9)]
        [InlineData("/", 0)]
        public void AnswerWorksTheOperator(string Op, int Expected)
        {
            FlashCardClass FlashCard = new FlashCardClass();
            // With equal bounds the shuffle can draw only 3 for both numbers, so each expected
            // value follows from 3 and 3 alone.
            FlashCard.Shuffle(3, 3);
            FlashCard.Operation = Op;
            Assert.Equal(Expected, FlashCard.Answer());
        }

        [Fact]
        public void SubtractionCanGoNegative()
        {
            FlashCardClass FlashCard = new FlashCardClass();
            FlashCard.Operation = "-";
            // Reshuffle until the first number is smaller than the second, for example 4 and 9,
            // which gives -5.
            do
            {
                FlashCard.Shuffle(1, 12);
            } while ((int)FlashCard.FirstNumber >= (int)FlashCard.SecondNumber);
            Assert.Equal((int)FlashCard.FirstNumber - (int)FlashCard.SecondNumber, FlashCard.Answer());
            Assert.True(FlashCard.Answer() < 0);
        }

        [Fact]
        public void ShuffleDrawsBothBoundsAndNothingOutside()
        {
            FlashCardClass FlashCard = new FlashCardClass();
            var Seen = new System.Collections.Generic.HashSet<string>();
            // 300 draws between 1 and 2 make it very unlikely that either bound is never drawn.
            // The set drops repeats and the sorted comparison then demands exactly those four
            // entries.
            for (int i = 0; i < 300; i++)
            {
                FlashCard.Shuffle(1, 2);
                Seen.Add("first " + FlashCard.FirstNumber);
                Seen.Add("second " + FlashCard.SecondNumber);
            }
            Assert.Equal(new[] { "first 1", "first 2", "second 1", "second 2" }, Seen.OrderBy(s => s));
        }
    }
}
