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

        public void SetTiles(Tile[,] l)
        {
            tiles = l;
        }

        public GameBoard(Control.ControlCollection l, Color o, int s, int t, int w, int x)
        {
            rowCount = s;
            columnCount = t;
            backColor = o;
            SetTiles(new Tile[s, t]);
            for (int i = 0; i < s; i++)
            {
                for (int j = 0; j < t; j++)
                {
                    GetTiles()[i, j].label = new Label();
                    GetTiles()[i, j].label.AutoSize = false;
                    GetTiles()[i, j].label.BorderStyle = BorderStyle.FixedSingle;
                    GetTiles()[i, j].label.Location = new Point(j * w, i * x);
                    GetTiles()[i, j].label.Size = new Size(w, x);
                    l.Add(GetTiles()[i, j].label);
                }
            }
        }

        public void PaintFilledTiles()
        {
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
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

        public int ApplyEnvironmentCells(int[][] l)
        {
            foreach (int[] array in l)
            {
                GetTiles()[array[0], array[1]].isEnvironment = true;
            }
            return ClearFullRows(l);
        }

        public int ClearFullRows(int[][] l)
        {
            List<int> list = new List<int>();
            bool flag;
            int num = rowCount + 1;
            int num2 = -1;
            for (int i = 0; i <= l.GetUpperBound(0); i++)
            {
                if (l[i][0] > num2)
                {
                    num2 = l[i][0];
                }
                if (l[i][0] < num)
                {
                    num = l[i][0];
                }
            }
            for (int j = num; j <= num2; j++)
            {
                flag = true;
                for (int k = 0; k < columnCount; k++)
                {
                    if (!GetTiles()[j, k].isEnvironment)
                    {
                        flag = false;
                        break;
                    }
                }
                if (flag)
                {
                    list.Add(j);
                }
            }
            foreach (int item in list)
            {
                Helper.DeleteRow(GetTiles(), item, backColor);
            }
            return list.Count;
        }
    }
}
