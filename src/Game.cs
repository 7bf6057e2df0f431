/*
 * Keeps only the turn index; names and gold coins live in the given store, so games sharing one
 * store share players and coins.
 */
using System;

namespace UglyTrivia
{
    public class Game
    {
        private readonly InMemoryGameStore store;
        private int currentPlayer;

        public Game(InMemoryGameStore store)
        {
            this.store = store;
        }

        public void add(string playerName)
        {
            // Saves at the current count, so names fill indexes 0, 1, 2, and the number printed
            // after saving is one-based.
            store.SaveUserName(howManyPlayers(), playerName);
            Console.WriteLine(playerName + " was added as player number " + howManyPlayers());
        }

        public int howManyPlayers()
        {
            return store.UserCount();
        }

        public void wasCorrectlyAnswered()
        {
            Console.WriteLine("Answer was correct!!!!");
            var coins = store.GetGoldCoins(currentPlayer) + 1;
            store.SaveGoldCoins(currentPlayer, coins);
            Console.WriteLine(store.GetUserName(currentPlayer) + " now has " + coins + " Gold Coins.");
            // Wraps the turn: with three players, index 2 goes back to 0.
            currentPlayer = (currentPlayer + 1) % howManyPlayers();
        }
    }
}
