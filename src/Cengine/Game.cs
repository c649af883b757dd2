using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;

namespace Cengine
{
    public class Game : Form
    {
        int rows = 32, cols = 32, boxSize = 16;
        int blockMapSize = 9;

        Color background = Color.FromArgb(20, 20, 20);
        int speed = 500;
        private Tetris.Blocks.Tetromino controlBlock;
        private GameLogic.GameBoard blockMap;
        private Random random = new Random();
        private int score = 0;
        private IContainer components = null;
        private System.Windows.Forms.Timer socketInterval;
        private System.Windows.Forms.Timer testInterval;

        public Game()
        {
            InitializeComponent();

            ClientSize = new Size(cols * blockMapSize, rows * boxSize);
            this.BackColor = background;

            socketInterval.Interval = speed;
            socketInterval.Start(); 
            testInterval.Start(); 

            blockMap = new GameLogic.GameBoard(Controls, background, boxSize, blockMapSize, cols, rows);
            controlBlock = new Tetris.Blocks.Tetromino((BlockType)random.Next(7), CreateRandomBlockColor(), blockMap, background);
        }
        private void testInterval_Tick(object sender, EventArgs e)
        {
            blockMap.PaintFilledTiles();
            controlBlock.Paint();
            if (socketInterval.Interval > 400)
                this.Text = "Chill Vibes";
            else if (socketInterval.Interval > 300)
                this.Text = "Okii okiii";
            else if (socketInterval.Interval > 200)
                this.Text = "Ulikba natin to mga anak ni ze";
            else this.Text = "Ultra instincts";
        }
        private void socketInterval_Tick(object sender, EventArgs e)
        {
            bool collided = controlBlock.TryFall();
            score += 10;
            if (!collided)
            {
                FinishBlock();   
            }
        }
        public void FinishBlock()
        {
            while (controlBlock.MoveDown())
            { 
                      
            }
            controlBlock.Paint();
            int completedLines = blockMap.ApplyEnvironmentCells(controlBlock.initialPositions); //Calc kung ilang lines

            socketInterval.Interval = Math.Max(socketInterval.Interval - 10 * completedLines, 10);
            score += 100 * completedLines * completedLines;

            CreateNewBlock();
        }
        private void CreateNewBlock()
        {
            bool isValidBlock = controlBlock.TrySpawn((BlockType)random.Next(7), CreateRandomBlockColor());
            if(!isValidBlock)
            {
                controlBlock.Paint();
                socketInterval.Stop();
                testInterval.Stop();
                DialogResult dialog = MessageBox.Show("Gusto Mo magreplay?\n\tFINAL SCORE: " + score.ToString() + "\n   VUALON",
                    "Game Over!", MessageBoxButtons.YesNo);
                if (dialog == DialogResult.No)
                {
                    Close();
                    return;
                }
                blockMap.ClearEnvironment();
                blockMap.PaintFilledTiles();
                socketInterval.Start();
                testInterval.Start();
                socketInterval.Interval = speed;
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
                    if (socketInterval.Enabled)
                    {
                        socketInterval.Stop();
                        testInterval.Stop();
                    }
                    else
                    {
                        socketInterval.Start();
                        testInterval.Start();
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
            this.socketInterval = new System.Windows.Forms.Timer(this.components);
            this.testInterval = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // socketInterval
            // 
            this.socketInterval.Interval = 500;
            this.socketInterval.Tick += new System.EventHandler(this.socketInterval_Tick);
            // 
            // testInterval
            // 
            this.testInterval.Interval = 50;
            this.testInterval.Tick += new System.EventHandler(this.testInterval_Tick);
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
