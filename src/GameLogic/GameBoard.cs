/*
 * Keeps a grid of tiles, each shown as a bordered label added to the given controls, and tracks
 * which tiles are environment. ApplyEnvironmentCells marks cells, then clears any rows they
 * complete and reports how many. ClearEnvironment unmarks every tile, and PaintFilledTiles
 * recolors every unmarked tile.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cengine;

namespace GameLogic
{
    internal class GameBoard
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Tile[,] tiles;

        private int rowCount;

        private int columnCount;

        private Color backColor;

        public Tile[,] GetTiles()
        {
            return tiles;
        }

        public void SetTiles(Tile[,] tiles)
        {
            this.tiles = tiles;
        }

        /// <summary>
        /// rowCount and columnCount should match the grid dimensions, since later loops use them
        /// rather than the array bounds.
        /// </summary>
        public GameBoard(Control.ControlCollection controls, Color backColor, int rowCount, int columnCount, int columnWidth, int rowHeight)
        {
            this.rowCount = rowCount;
            this.columnCount = columnCount;
            this.backColor = backColor;
            SetTiles(new Tile[rowCount, columnCount]);
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    GetTiles()[i, j].label = new Label();
                    GetTiles()[i, j].label.AutoSize = false;
                    GetTiles()[i, j].label.BorderStyle = BorderStyle.FixedSingle;
                    // Column sets x and row sets y. With 20-pixel cells, tile [3, 2] sits at (40,
                    // 60).
                    GetTiles()[i, j].label.Location = new Point(j * columnWidth, i * rowHeight);
                    GetTiles()[i, j].label.Size = new Size(columnWidth, rowHeight);
                    controls.Add(GetTiles()[i, j].label);
                }
            }
        }

        public void PaintFilledTiles()
        {
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    // Environment tiles keep their color, and every other tile is repainted with
                    // the board background.
                    if (!GetTiles()[i, j].isEnvironment)
                    {
                        GetTiles()[i, j].label.BackColor = backColor;
                    }
                }
            }
        }

        public void ClearEnvironment()
        {
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    GetTiles()[i, j].isEnvironment = false;
                }
            }
        }

        public int ApplyEnvironmentCells(int[][] positions)
        {
            foreach (int[] position in positions)
            {
                // Each position is a pair read as [row, column].
                GetTiles()[position[0], position[1]].isEnvironment = true;
            }
            return ClearFullRows(positions);
        }

        public int ClearFullRows(int[][] positions)
        {
            List<int> fullRows = new List<int>();
            bool isFull;
            // These start outside the grid, so an empty positions array leaves topRow above
            // bottomRow. Then no row is checked and 0 is returned.
            int topRow = rowCount + 1;
            int bottomRow = -1;
            for (int i = 0; i <= positions.GetUpperBound(0); i++)
            {
                if (positions[i][0] > bottomRow)
                {
                    bottomRow = positions[i][0];
                }
                if (positions[i][0] < topRow)
                {
                    topRow = positions[i][0];
                }
            }
            // Only rows touched by the positions can have become full. Cells on rows 5 and 7 check
            // rows 5, 6 and 7.
            for (int j = topRow; j <= bottomRow; j++)
            {
                isFull = true;
                for (int k = 0; k < columnCount; k++)
                {
                    if (!GetTiles()[j, k].isEnvironment)
                    {
                        isFull = false;
                        break;
                    }
                }
                if (isFull)
                {
                    fullRows.Add(j);
                }
            }
            // Rows are deleted in ascending order. Deleting row r changes only rows with index up
            // to r, so a larger full row later in the list is still in place.
            foreach (int row in fullRows)
            {
                Helper.DeleteRow(GetTiles(), row, backColor);
            }
            return fullRows.Count;
        }
    }
}
