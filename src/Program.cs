using System;

namespace Arkanoid
{
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The using block disposes the game when Run returns.
            using (Arkanoid game = new Arkanoid())
            {
                game.Run();
            }
        }
    }
}
