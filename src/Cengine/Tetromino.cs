/*
 * Holds the player's active piece as four [row, column] cells on a GameBoard and moves, rotates
 * and respawns it in place, so one object serves every piece. Each move shifts all cells, then
 * checks them against the board bounds and environment tiles, and undoes a blocked shift with the
 * opposite move. Rotation turns the cells around a pivot cell and falls back to the other
 * direction when blocked. Paint only colors the labels of the tiles under the cells.
 */
using System.Drawing;
using Cengine;

namespace Tetris.Blocks
{
    class Tetromino
    {
        BlockType type;
        /// <summary>
        /// Four cells, each an array whose index 0 is the row (growing downward) and index 1 the
        /// column, as AddToBlock and InBounds use them.
        /// </summary>
        public int[][] positions;
        public Color BlockColor { get; set; }
        public GameLogic.GameBoard Board;
        public Color OutlineColor;
        public Tetromino(BlockType type, Color color, GameLogic.GameBoard map, Color envColor)
        {
            this.BlockColor = color;
            this.OutlineColor = envColor;
            this.Board = map;
            positions = new int[4][];
            // TrySpawn fills the four cell slots allocated above; the constructor does not use its
            // validity result.
            TrySpawn(type, color);
        }
        public bool TrySpawn(BlockType type, Color color)
        {
            bool valid = true;
            this.type = type;
            this.BlockColor = color;
            // Each case builds fresh arrays with the shape's cells measured from the top-left of
            // its box, replacing the cells of the previous piece.
            switch (type)
            {
                    
                case BlockType.fat:
                    {
                        positions[0] = new int[] { 0, 0 };
                        positions[1] = new int[] { 0, 1 };
                        positions[2] = new int[] { 1, 0 };
                        positions[3] = new int[] { 1, 1 };
                        break;
                    }
                case BlockType.thin:
                    {
                        positions[0] = new int[]{ 0,0 };
                        positions[1] = new int[] { 1, 0 };
                        positions[2] = new int[] { 2, 0 };
                        positions[3] = new int[] { 3, 0 };
                        break;
                    }
                case BlockType.s:
                    {
                        positions[0] = new int[] { 0, 1 };
                        positions[1] = new int[] { 0, 2 };
                        positions[2] = new int[] { 1, 0 };
                        positions[3] = new int[] { 1, 1 };
                        break;
                    }
                case BlockType.reverseS:
                    {
                        positions[0] = new int[] { 0, 0 };
                        positions[1] = new int[] { 0, 1 };
                        positions[2] = new int[] { 1, 1 };
                        positions[3] = new int[] { 1, 2 };
                        break;
                    }
                case BlockType.l:
                    {
                        positions[0] = new int[] { 0, 0 };
                        positions[1] = new int[] { 1, 0 };
                        positions[2] = new int[] { 2, 0 };
                        positions[3] = new int[] { 2, 1 };
                        break;
                    }
                case BlockType.reverseL:
                    {
                        positions[0] = new int[] { 0, 1 };
                        positions[1] = new int[] { 1, 1 };
                        positions[2] = new int[] { 2, 1 };
                        positions[3] = new int[] { 2, 0 };
                        break;
                    }
                case BlockType.t:
                    {
                        positions[0] = new int[] { 0, 0 };
                        positions[1] = new int[] { 0, 1 };
                        positions[2] = new int[] { 0, 2 };
                        positions[3] = new int[] { 1, 1 };
                        break;
                    }
            }
            // Shifts every fresh cell three columns right, so the fat block lands on columns 3–4
            // of rows 0–1. The spawn is marked invalid if any cell leaves the board or sits on an
            // environment tile, and the cells keep their new place either way, which lets Game
            // paint a clashing piece on game over.
            foreach(int[] item in positions)
            {
                item[0] += 0;
                item[1] += 3;
                if(!InBounds(item[0] , item[1]) || Board.GetTiles()[item[0], item[1]].isEnvironment)
                    valid = false;
            }
            return valid;
        }
        public void Rotate(bool direction)
        {
            // Each shape names the index of the cell it pivots around; the square has no pivot and
            // never turns. A blocked turn is undone by turning the other way around the same
            // pivot, which is its exact inverse, and the result of that second turn is not
            // checked.
            switch(type)
            {
                case BlockType.fat:
                    {
                        break;
                    }
                case BlockType.thin:
                    {
                        if(!RotateAround(2, direction))
                            RotateAround(2, !direction);
                        break;
                    }
                case BlockType.s:
                    {
                        if (!RotateAround(3, direction))
                            RotateAround(3, !direction);
                        break;
                    }
                case BlockType.reverseS:
                    {
                        if (!RotateAround(2, direction))
                            RotateAround(2, !direction);
                        break;
                    }
                case BlockType.l:
                    {
                        if (!RotateAround(1, direction))
                            RotateAround(1, !direction);
                        break;
                    }
                case BlockType.reverseL:
                    {
                        if (!RotateAround(1, direction))
                            RotateAround(1, !direction);
                        break;
                    }
                case BlockType.t:
                    {
                        if (!RotateAround(1, direction))
                            RotateAround(1, !direction);
                        break;
                    }
            }
  
        }
        
        /// <summary>
        /// For each non-pivot cell, takes its offset from the pivot, swaps row and column, negates
        /// the column when direction is true or the row otherwise, then adds the pivot back.
        /// Example: a t piece at spawn pivots on (0,4); turning true sends (0,3) to (-1,4), off the
        /// board, so false is returned, and turning false maps (-1,4) back to (0,3). Cells are
        /// changed even when the result is false.
        /// </summary>
        public bool RotateAround(int root, bool direction)
        {
            bool valid = true;
            for (int i = 0; i <= positions.GetUpperBound(0); i++)
            {
                if(i != root)
                {
                    // A new array is made for each turned cell, while the pivot cell is never
                    // rewritten and stays the fixed reference for every other cell.
                    positions[i] = new int[] { positions[i][0] - positions[root][0], positions[i][1] - positions[root][1] };
                    // coordinates are now relative to the root cell
                    int buffer = positions[i][1];
                    positions[i][1] = positions[i][0];
                    positions[i][0] = buffer;

                    if (direction)
                    {
                        positions[i][1] *= -1;

                    }
                    else
                    {
                        positions[i][0] *= -1;
                    }
                    Helper.AddToArray(positions[i], positions[root]);    // brings them out to their real location

                    if (!InBounds(positions[i][0], positions[i][1]) || Board.GetTiles()[positions[i][0], positions[i][1]].isEnvironment)
                    {
                        valid = false;
                    }
                }
            }
            return valid;
        }
        /// <summary>
        /// Shifts every cell before reporting, with no early exit, so a failing shift moves the
        /// whole piece and one opposite shift can undo it. The first parameter moves columns and
        /// the second moves rows.
        /// </summary>
        bool AddToBlock(int xToAdd, int yToAdd)
        {
            bool valid = true;
            foreach (int[] item in positions)
            {
                item[0] += yToAdd;
                item[1] += xToAdd; 
                if (!InBounds(item[0], item[1]) || Board.GetTiles()[item[0], item[1]].isEnvironment)
                    valid = false;
            }
            return valid;
        }
        public bool MoveDown()
        {
            // On a blocked step, MoveUp shifts the cells back one row. The false result tells
            // FinishBlock's drop loop and the fall tick that the piece has landed.
            if (!AddToBlock(0, 1))
            {
                MoveUp();
                return false;
            }
            return true;
        }
        public bool MoveLeft()
        {
            if (!AddToBlock(-1, 0))
            {
                MoveRight();
                return false;
            }
            return true;
        }
        public bool MoveRight()
        {
            if (!AddToBlock(1, 0))
            {
                MoveLeft();
                return false;
            }
            return true;
        }

        public bool MoveUp()
        {
            if (!AddToBlock(0, -1))
            {
                MoveDown();
                return false;
            }
            return true;
        }
        public bool TryFall()
        {
            return MoveDown();
        }
        public void Paint()
        {
            foreach(int[] item in positions)
            {
                // Cells outside the grid are skipped, so painting never indexes past the tile
                // array.
                if(InBounds(item[0], item[1]))
                {
                    Board.GetTiles()[item[0], item[1]].label.BackColor = BlockColor;
                }
            }
        }
        public bool InBounds(int x, int y)
        {
            // x is checked against the first tile dimension and y against the second, so callers
            // pass a cell's row first and its column second.
            return (x <= Board.GetTiles().GetUpperBound(0) && y <= Board.GetTiles().GetUpperBound(1) && x >= 0 && y >= 0);
        }
    }
}
