using UglyTrivia;

namespace Trivia.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var gameStore = new InMemoryGameStore();
            var game = new Game(gameStore);
            foreach (var playerName in args)
            {
                game.add(playerName);
            }
            for (var i = 0; i < args.Length; i++)
            {
                game.wasCorrectlyAnswered();
            }
            // A second game over the same store takes up the players and their coins.
            new Game(gameStore).wasCorrectlyAnswered();
        }
    }
}
