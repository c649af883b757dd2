/*
 * Grid utilities: one adds one integer array into another element by element, the other removes a
 * row from a tile grid by shifting every row above it down one and blanking the top row.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cengine
{
    public static class Helper
    {
        public static void AddToArray(int[] arrayA, int[] arrayB)
        {
            for (int i = 0; i < arrayA.Length && i < arrayB.Length; i++)
            {
                arrayA[i] += arrayB[i];
            }
        }

        public static void DeleteRow(Tile[,] tiles, int row, Color backColor)
        {
            // Walks upward from the removed row so each row copies its upper neighbour before that
            // neighbour is overwritten.
            for (int row2 = row; row2 > 0; row2--)
            {
                for (int i = 0; i <= tiles.GetUpperBound(1); i++)
                {
                    tiles[row2, i].isEnvironment = tiles[row2 - 1, i].isEnvironment;
                    tiles[row2, i].label.BackColor = tiles[row2 - 1, i].label.BackColor;
                }
            }
            for (int j = 0; j <= tiles.GetUpperBound(1); j++)
            {
                tiles[0, j].isEnvironment = false;
                tiles[0, j].label.BackColor = backColor;
            }
        }
    }
}
