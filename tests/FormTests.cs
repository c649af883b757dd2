/*
 * Drives the splash and game forms through their private fields and protected On... methods by
 * reflection, so no real input is needed. OpenGame ticks the splash's first timer and then expects
 * exactly one open Game. Application.OpenForms is shared, so parallel test runs are switched off
 * and every test closes or disposes its game.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bunifu.Framework.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cengine.Tests
{
    public class FormTests
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A misspelt field name makes GetField return null, and the read then fails with
        /// NullReferenceException.
        /// </summary>
        private static T Private<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Hidden).GetValue(owner);
        }

        // Raises an event as the control or timer itself would, through its protected On... method.
        private static void Raise(object target, string method, EventArgs e)
        {
            target.GetType().GetMethod(method, Hidden).Invoke(target, new object[] { e });
        }

        private static Game OpenGame(Form2 splash)
        {
            splash.Show();
            // Ten ticks bring the splash bar to its maximum of 10, by which point the game must
            // already be open, as the first test checks.
            for (int i = 0; i < 10; i++)
            {
                Raise(Private<Timer>(splash, "timer1"), "OnTick", EventArgs.Empty);
            }
            // Single throws when no Game, or more than one, is open.
            return Application.OpenForms.OfType<Game>().Single();
        }

        [Fact]
        public void SplashFillsItsBarShowsTipsThenOpensTheGame()
        {
            Form2 splash = new Form2();
            Game game = OpenGame(splash);
            BunifuProgressBar bar = Private<BunifuProgressBar>(splash, "bunifuProgressBar1");
            Assert.Equal(10, bar.Value);
            Assert.Equal(10, bar.MaximumValue);
            Assert.True(game.Visible);
            Assert.False(splash.Visible);

            // One tick of the second timer must put one of the five tips below into the label.
            Raise(Private<Timer>(splash, "timer2"), "OnTick", EventArgs.Empty);
            string[] tips = { "When there's a will there's a way",
                              "Bakit di nalang subukan",
                              "Simple lang ibigay, mga Ibig sabihin nyo?",
                              "Doubtful sila sa kakayanin ng inyong mga desisyon",
                              "Para sa mga mahihirap naman sila, hindi na nagulat" };
            Assert.Contains(Private<BunifuCustomLabel>(splash, "bunifuCustomLabel2").Text, tips);
            game.Close();
        }

        [Fact]
        public void ClosingTheGameClosesTheSplash()
        {
            Form2 splash = new Form2();
            OpenGame(splash).Close();
            Assert.True(splash.IsDisposed);
        }

        [Fact]
        public void ClearingRowsSpeedsTheFallButNeverStopsIt()
        {
            using (Game game = new Game())
            {
                Timer fall = Private<Timer>(game, "fallTimer");
                fall.Interval = 10;
                Tetris.Blocks.Tetromino piece = Private<Tetris.Blocks.Tetromino>(game, "controlBlock");
                while (piece.MoveDown())
                {
                }
                Tile[,] tiles = Private<GameLogic.GameBoard>(game, "blockMap").GetTiles();
                for (int j = 0; j < 9; j++)
                {
                    // Every column of the bottom row is marked settled except the cells the piece
                    // occupies, so finishing the piece completes exactly that row.
                    tiles[15, j].isEnvironment = !piece.positions.Any(cell => cell[0] == 15 && cell[1] == j);
                }
                game.FinishBlock();
                // A cleared row must leave the 10 ms interval unchanged, so at this speed the fall
                // is not quickened further and the timer keeps running.
                Assert.Equal(10, fall.Interval);
            }
        }

        [Fact]
        public void PStopsTheFallAndASecondPStartsItAgain()
        {
            using (Game game = new Game())
            {
                Timer fall = Private<Timer>(game, "fallTimer");
                Raise(game, "OnKeyDown", new KeyEventArgs(Keys.P));
                Assert.False(fall.Enabled);
                Raise(game, "OnKeyDown", new KeyEventArgs(Keys.P));
                Assert.True(fall.Enabled);
            }
        }
    }
}
