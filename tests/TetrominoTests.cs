/*
 * Checks piece movement, rotation, spawning and row clearing on a fresh 16 by 9 GameBoard. Tiles
 * are marked settled by setting isEnvironment directly. Positions read as [row, column], with row
 * 0 at the top, and one Tetromino is reused across spawns through TrySpawn.
 */
using System.Drawing;
using System.Windows.Forms;
using Cengine;
using GameLogic;
using Tetris.Blocks;
using Xunit;

namespace Cengine.Tests
{
    public class TetrominoTests
    {
        private static readonly Color background = Color.FromArgb(20, 20, 20);

        // 16 rows of 9 columns, as Game builds its board.
        private static GameBoard NewBoard()
        {
            return new GameBoard(new Form().Controls, background, 16, 9, 32, 32);
        }

        [Fact]
        public void TryFallMovesDownOneRowAndStopsAtTheFloorOrASettledCell()
        {
            GameBoard board = NewBoard();
            Tetromino piece = new Tetromino(BlockType.fat, Color.Red, board, background);
            Assert.True(piece.TryFall());
            // The square spawns with its first cell at [0, 3], so one fall gives [1, 3].
            Assert.Equal(new[] { 1, 3 }, piece.positions[0]);
            while (piece.TryFall())
            {
            }
            Assert.Equal(new[] { 15, 4 }, piece.positions[3]);

            board.GetTiles()[6, 4].isEnvironment = true;
            Assert.True(piece.TrySpawn(BlockType.fat, Color.Red));
            while (piece.TryFall())
            {
            }
            // The settled cell at [6, 4] stops the respawned square one row above it.
            Assert.Equal(new[] { 5, 4 }, piece.positions[3]);
        }

        [Fact]
        public void MovesAreRefusedAtAWallOrBesideASettledCell()
        {
            GameBoard board = NewBoard();
            Tetromino piece = new Tetromino(BlockType.fat, Color.Red, board, background);
            Assert.True(piece.MoveRight());
            Assert.Equal(new[] { 0, 4 }, piece.positions[0]);
            for (int i = 0; i < 4; i++)
            {
                Assert.True(piece.MoveLeft());
            }
            // After four left moves the square touches column 0, so a fifth is refused.
            Assert.False(piece.MoveLeft());
            Assert.Equal(new[] { 0, 0 }, piece.positions[0]);

            board.GetTiles()[1, 2].isEnvironment = true;
            // The square fills rows 0 and 1 of columns 0 and 1, so moving right would put its cell
            // [1, 1] onto the settled [1, 2].
            Assert.False(piece.MoveRight());
            Assert.Equal(new[] { 1, 1 }, piece.positions[3]);
        }

        [Fact]
        public void RotateTurnsAboutThePivotAndIsUndoneWhereItCannot()
        {
            GameBoard board = NewBoard();
            Tetromino piece = new Tetromino(BlockType.thin, Color.Red, board, background);
            piece.Rotate(true);
            // Spawned as column 3, rows 0 to 3, the thin piece turns about its third cell [2, 3].
            // An offset (dr, dc) becomes (dc, -dr), so [0, 3], at (-2, 0), goes to [2, 5].
            Assert.Equal(new[] { new[] { 2, 5 }, new[] { 2, 4 }, new[] { 2, 3 }, new[] { 2, 2 } }, piece.positions);

            piece.TrySpawn(BlockType.thin, Color.Red);
            board.GetTiles()[2, 4].isEnvironment = true;
            piece.Rotate(true);
            // The turn would land on the settled [2, 4], so the spawn column is restored.
            Assert.Equal(new[] { new[] { 0, 3 }, new[] { 1, 3 }, new[] { 2, 3 }, new[] { 3, 3 } }, piece.positions);

            board.ClearEnvironment();
            for (int i = 0; i < 3; i++)
            {
                piece.MoveLeft();
            }
            piece.Rotate(true);
            // At column 0 the turn would reach column -1, off the board, so it is undone.
            Assert.Equal(new[] { new[] { 0, 0 }, new[] { 1, 0 }, new[] { 2, 0 }, new[] { 3, 0 } }, piece.positions);
        }

        [Fact]
        public void DropSettlesThePieceClearsFullRowsAndMovesTheRowsAboveDown()
        {
            GameBoard board = NewBoard();
            Tile[,] tiles = board.GetTiles();
            for (int j = 0; j < 9; j++)
            {
                // Rows 14 and 15 are settled except columns 3 and 4, leaving a gap the square's
                // size.
                tiles[14, j].isEnvironment = j < 3 || j > 4;
                tiles[15, j].isEnvironment = j < 3 || j > 4;
            }
            tiles[13, 0].isEnvironment = true;
            tiles[13, 0].label.BackColor = Color.Blue;
            Tetromino piece = new Tetromino(BlockType.fat, Color.Red, board, background);

            while (piece.MoveDown())
            {
            }
            // The square fills the gap and completes both rows, so two are cleared.
            Assert.Equal(2, board.ApplyEnvironmentCells(piece.positions));

            Assert.True(tiles[15, 0].isEnvironment);
            // The lone blue cell from row 13 drops two rows and keeps its colour.
            Assert.Equal(Color.Blue, tiles[15, 0].label.BackColor);
            Assert.False(tiles[13, 0].isEnvironment);
            Assert.False(tiles[14, 0].isEnvironment);
            Assert.False(tiles[15, 3].isEnvironment);
            Assert.False(tiles[15, 8].isEnvironment);
        }

        [Fact]
        public void TrySpawnFailsWhereSettledCellsBlockTheSpawnPlace()
        {
            GameBoard board = NewBoard();
            Tetromino piece = new Tetromino(BlockType.t, Color.Red, board, background);
            board.GetTiles()[1, 4].isEnvironment = true;
            // The T's spawn place includes [1, 4] and the thin piece's column 3 does not, so only
            // the second spawn succeeds.
            Assert.False(piece.TrySpawn(BlockType.t, Color.Red));
            Assert.True(piece.TrySpawn(BlockType.thin, Color.Red));
        }
    }
}
