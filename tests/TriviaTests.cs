/*
 * Tests a trivia Game through its console text. Most tests redirect Console.Out into a
 * StringWriter and then search the captured text for expected phrases. Several tests build a
 * second Game over the same InMemoryGameStore, or seed the store directly, and expect players and
 * coin counts to be read back from the store rather than kept only in the discarded Game.
 * Console.SetOut affects the whole process, so each test sets it again before the calls whose
 * output it checks.
 */
using System;
using System.IO;
using NUnit.Framework;
using UglyTrivia;

namespace Trivia.Tests
{
    [TestFixture]
    public class TriviaTests
    {
        [Test]
        public void Given_PlayerNotInBox_WhenPlayerAnswersCorrectly_ThenTheResponseContainsNoTypo()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            var game = new Game(new InMemoryGameStore());
            game.add("Chet");
            game.wasCorrectlyAnswered();
            // The assertion fails if the captured text contains the misspelling "corrent".
            Assert.That(output.GetStringBuilder().ToString(),
                Is.Not.StringContaining("corrent"));
        }

        [Test]
        public void
            Given_NewInstanceOfGame_When_IPassStoreWithUsers_ThenTheGameContainsUsers()
        {
            var gameStore = new InMemoryGameStore();
            var game = new Game(gameStore);
            game.add("Peter");
            game = null;
            var newGame = new Game(gameStore);
            // Output is redirected only after add, so the captured text holds just what newGame
            // prints. Finding Peter there means the name came through gameStore.
            var output = new StringWriter();
            Console.SetOut(output);
            newGame.wasCorrectlyAnswered();
            Assert.That(output.GetStringBuilder().ToString(),
                Is.StringContaining("Peter"));
        }

        [Test]
        public void
            Given_IHaveNewGameWithStoreContainingUsers_WhenICallCorrectAnswer_ThenNoEceptionThrown()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            var gameStore = new InMemoryGameStore();
            // Seeds Peter at index 0 without calling add, so the test expects Game to load its
            // players from the store when it is constructed.
            gameStore.SaveUserName(0, "Peter");
            var game = new Game(gameStore);
            game.wasCorrectlyAnswered();
            Assert.That(output.GetStringBuilder().ToString(),
                Is.StringContaining("Peter"));
        }

        [Test]
        public void
            Given_IhaveUserWhoAnsweredCorrectly_When_IRecreateTheGameAndAnswerCorrectlyAgain_ThenTheUserShouldAnsweredCorrectlyTwice()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            var gameStore = new InMemoryGameStore();
            var game = new Game(gameStore);
            game.add("Peter");
            game.wasCorrectlyAnswered();
            game = null;
            var game2 = new Game(gameStore);
            game2.wasCorrectlyAnswered();
            // Two coins are expected, one from game and one from game2, so the count has to
            // persist in gameStore across instances.
            Assert.That(output.GetStringBuilder().ToString(),
                Is.StringContaining("Peter now has 2 Gold Coins."));
        }

        [Test]
        public void
            Given_IHaveNoUserAdded_When_IAddUser_Then_TheUserCountIsOne()
        {
            var game = new Game(new InMemoryGameStore());
            game.add("Jakub");
            Assert.That(game.howManyPlayers(), Is.EqualTo(1));
        }

        [Test]
        public void
            Given_TwoPlayers_When_ThreeAnswersAreCorrect_Then_TheTurnPassesAndWrapsToTheFirst()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            var game = new Game(new InMemoryGameStore());
            game.add("Ann");
            game.add("Bob");
            game.wasCorrectlyAnswered();
            game.wasCorrectlyAnswered();
            game.wasCorrectlyAnswered();
            // With two players, the third correct answer returns to Ann, giving Ann 1, then Bob 1,
            // then Ann 2.
            Assert.That(output.GetStringBuilder().ToString(),
                Is.StringContaining("Ann now has 1 Gold Coins.").And.StringContaining("Bob now has 1 Gold Coins.")
                    .And.StringContaining("Ann now has 2 Gold Coins."));
        }
    }
}
