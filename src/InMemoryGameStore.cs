/*
 * Keeps player names and gold coin counts in memory, each keyed by player index; saving to an
 * existing index overwrites it.
 */
using System.Collections.Generic;

namespace UglyTrivia
{
    public class InMemoryGameStore
    {
        private readonly Dictionary<int, string> userNames = new Dictionary<int, string>();
        private readonly Dictionary<int, int> goldCoins = new Dictionary<int, int>();

        public void SaveUserName(int index, string name)
        {
            userNames[index] = name;
        }

        public string GetUserName(int index)
        {
            // Throws KeyNotFoundException for an index with no saved name.
            return userNames[index];
        }

        public int UserCount()
        {
            return userNames.Count;
        }

        public void SaveGoldCoins(int index, int coins)
        {
            goldCoins[index] = coins;
        }

        public int GetGoldCoins(int index)
        {
            // An index with no coins saved yet reads as 0.
            return goldCoins.GetValueOrDefault(index);
        }
    }
}
