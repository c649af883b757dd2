/*
 * Runs the falling-block game: a fall timer moves the current Tetromino down one row per tick, and
 * a faster paint timer redraws the board tiles and then the active piece. When a piece cannot
 * fall, FinishBlock drops it, hands its cells to the GameBoard to count completed lines, speeds up
 * the fall timer and scores. It then respawns the same Tetromino object with a new shape, and a
 * blocked spawn ends the round with a replay prompt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;

namespace Cengine
{
    public class Game : Form
    {
        int rowHeight = 32, columnWidth = 32, rowCount = 16;
        int columnCount = 9;

        Color background = Color.FromArgb(20, 20, 20);
        int speed = 500;
        private Tetris.Blocks.Tetromino controlBlock;
        private GameLogic.GameBoard blockMap;
        private Random random = new Random();
        private int score = 0;
        private IContainer components = null;
        private System.Windows.Forms.Timer fallTimer;
        private System.Windows.Forms.Timer paintTimer;

        public Game()
        {
            InitializeComponent();

            // Replaces the designer size so the window fits the grid: 9 columns × 32 px = 288
            // wide, 16 rows × 32 px = 512 high.
            ClientSize = new Size(columnWidth * columnCount, rowHeight * rowCount);
            this.BackColor = background;

            fallTimer.Interval = speed;
            // Starting the timers before the board exists does no harm, because WinForms timers
            // raise Tick through the message loop, which cannot run until this constructor
            // returns.
            fallTimer.Start(); 
            paintTimer.Start(); 

            blockMap = new GameLogic.GameBoard(Controls, background, rowCount, columnCount, columnWidth, rowHeight);
            controlBlock = new Tetris.Blocks.Tetromino((BlockType)random.Next(7), CreateRandomBlockColor(), blockMap, background);
        }
        private void paintTimer_Tick(object sender, EventArgs e)
        {
            blockMap.PaintFilledTiles();
            controlBlock.Paint();
            // The title follows speed; from the starting 500 ms it takes ten cleared lines, at 10
            // ms each, to reach 400 and switch to the second text.
            if (fallTimer.Interval > 400)
                this.Text = "Chill Vibes";
            else if (fallTimer.Interval > 300)
                this.Text = "Okii okiii";
            else if (fallTimer.Interval > 200)
                this.Text = "Ulikba natin to mga anak ni ze";
            else this.Text = "Ultra instincts";
        }
        private void fallTimer_Tick(object sender, EventArgs e)
        {
            bool fell = controlBlock.TryFall();
            // Ten points are added on every fall tick, whether or not the piece moved.
            score += 10;
            if (!fell)
            {
                FinishBlock();   
            }
        }
        public void FinishBlock()
        {
            // MoveDown undoes a blocked step itself, so the loop leaves the piece on the lowest
            // row it can occupy.
            while (controlBlock.MoveDown())
            { 
                      
            }
            controlBlock.Paint();
            int completedLines = blockMap.ApplyEnvironmentCells(controlBlock.positions); //Calc kung ilang lines

            // Each completed line trims 10 ms, floored at 10 ms. Clearing 2 lines at 500 ms gives
            // 480 ms and adds 100 × 2 × 2 = 400 points.
            fallTimer.Interval = Math.Max(fallTimer.Interval - 10 * completedLines, 10);
            score += 100 * completedLines * completedLines;

            CreateNewBlock();
        }
        private void CreateNewBlock()
        {
            bool isValidBlock = controlBlock.TrySpawn((BlockType)random.Next(7), CreateRandomBlockColor());
            if(!isValidBlock)
            {
                // TrySpawn has already placed the cells on the clashing tiles, so painting them
                // shows where the new piece collided.
                controlBlock.Paint();
                fallTimer.Stop();
                paintTimer.Stop();
                DialogResult dialog = MessageBox.Show("Gusto Mo magreplay?\n\tFINAL SCORE: " + score.ToString() + "\n   VUALON",
                    "Game Over!", MessageBoxButtons.YesNo);
                if (dialog == DialogResult.No)
                {
                    Close();
                    return;
                }
                blockMap.ClearEnvironment();
                blockMap.PaintFilledTiles();
                fallTimer.Start();
                paintTimer.Start();
                fallTimer.Interval = speed;
                score = 0;
            }
        }

        private void Game_Load(object sender, EventArgs e)
        {

        }

        private void Game_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.Left:
                    controlBlock.MoveLeft();
                    break;
                case Keys.Right:
                    controlBlock.MoveRight();
                    break;
                case Keys.Down:
                    FinishBlock();
                    break;
                case Keys.P:
                    // fallTimer.Enabled serves as the running flag, and both timers toggle
                    // together so painting freezes too.
                    if (fallTimer.Enabled)
                    {
                        fallTimer.Stop();
                        paintTimer.Stop();
                    }
                    else
                    {
                        fallTimer.Start();
                        paintTimer.Start();
                    }
                    break;
                case Keys.Space:
                    controlBlock.Rotate(true);
                    break;
                case Keys.Up:
                    break;
            }
        }
        public Color CreateRandomBlockColor()
        {
            // Next(105) gives 0 to 104, so red and green fall in 150–254 and blue in 100–204, far
            // brighter than the (20, 20, 20) background.
            return Color.FromArgb(random.Next(105) + 150, random.Next(105) + 150, random.Next(105) + 100);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fallTimer = new System.Windows.Forms.Timer(this.components);
            this.paintTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // fallTimer
            // 
            this.fallTimer.Interval = 500;
            this.fallTimer.Tick += new System.EventHandler(this.fallTimer_Tick);
            // 
            // paintTimer
            // 
            this.paintTimer.Interval = 50;
            this.paintTimer.Tick += new System.EventHandler(this.paintTimer_Tick);
            // 
            // Game
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSeaGreen;
            this.ClientSize = new System.Drawing.Size(582, 414);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Game";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Game_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Game_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
