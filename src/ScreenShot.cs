/*
 * Lets the user drag out a rectangle over the image held in BackgroundImage at load time, then
 * copies that region of the screen to the clipboard. Load keeps that image as an untouched base
 * and creates a Graphics for the form. Every redraw clones the base, draws the frame and hint text
 * on the clone, and paints the clone onto the form. A left-button drag sets Rect from the anchor
 * in downPoint. Releasing the button sets blReady, after which mouse moves stop redrawing and
 * arrow keys move or resize the frame. Enter, or a double-click inside the frame, runs CopyScreen
 * and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FileTool
{
    public class ScreenShot : Form
    {
        private IContainer components = null;

        public ScreenShot()
        {
            //
            // Windows Form 设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Drawing surface from CreateGraphics that paints straight onto the form; what it draws is
        /// lost on the next repaint, and it is disposed in FormClosed.
        /// </summary>
        private Graphics MainPainter;
        private Pen pen;
        /// <summary>
        /// isDowned is true while the left button is held; blReady is true once a drag has ended,
        /// and it freezes the frame against mouse moves.
        /// </summary>
        private bool isDowned;
        private bool blReady = false;
        /// <summary>
        /// Kept unmodified so each redraw starts from a fresh clone and earlier frames or hints
        /// never pile up.
        /// </summary>
        private Image baseImage;
        /// <summary>
        /// Selection in client coordinates; downPoint is the corner where the drag began, and
        /// DrawScreen measures width and height from it. When the drag ends it moves to Rect's
        /// top-left corner, which the arrow keys rely on.
        /// </summary>
        private Rectangle Rect;
        private Point downPoint;

        /// <summary>
        /// Every other handler uses MainPainter and baseImage, so they all depend on this having
        /// run first.
        /// </summary>
        private void ScreenShot_Load(object sender, EventArgs e)
        {
            // CopyScreen passes Rect as screen coordinates, which line up with client coordinates
            // only while this borderless form fills the screen from its top-left corner.
            WindowState = FormWindowState.Maximized;
            MainPainter = CreateGraphics();
            pen = new Pen(Brushes.Blue);
            isDowned = false;
            baseImage = BackgroundImage;
            Rect = new Rectangle();
            blReady = false;
        }

        private void ScreenShot_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDowned = true;
                // A new anchor is taken only when no frame is finished; pressing inside a finished
                // frame sets isDowned but changes nothing else.
                if (!blReady)
                {
                    Rect.X = e.X;
                    Rect.Y = e.Y;
                    Rect.Size = Size.Empty;
                    downPoint = new Point(e.X, e.Y);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // With no finished frame a right-click closes the form; otherwise it repaints the
                // clean base image and clears blReady so a new drag can start.
                if (!blReady)
                {
                    Close();
                }
                else
                {
                    MainPainter.DrawImage(baseImage, 0, 0);
                    blReady = false;
                }
            }
        }

        private void ScreenShot_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDowned = false;
                blReady = true;
                downPoint = Rect.Location;
            }
        }

        private void ScreenShot_MouseMove(object sender, MouseEventArgs e)
        {
            // While dragging, the frame is redrawn from the anchor to the pointer.
            if (!blReady && isDowned)
            {
                //重新创建一张图像，所有js修改都在这个图像上
                Image tempimage = DrawScreen((Image)baseImage.Clone(), e.X, e.Y);
                //重绘背景为修该后的图像
                MainPainter.DrawImage(tempimage, 0, 0);
                tempimage.Dispose();
            }
            else if (!blReady)
            {
                // Before any drag, a hint box follows the cursor, drawn just above the pointer on
                // a fresh clone.
                Image temp = (Image)baseImage.Clone();
                Graphics g = Graphics.FromImage(temp);
                Font font = new Font("宋体", 10, FontStyle.Bold);
                g.FillRectangle(Brushes.White, new Rectangle(e.X, (e.Y - 18), 300, 18));
                g.DrawString(" 点击鼠标左键并拖动；Esc键或鼠标右键取消！",
                    font, Brushes.Blue, new Rectangle(e.X, (e.Y - 16), 1000, 100));
                font.Dispose();
                g.Dispose();
                MainPainter.DrawImage(temp, 0, 0);
                temp.Dispose();
            }
        }

        private void ScreenShot_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click inside the frame copies it; any other double-click closes
            // without copying.
            if (e.Button == MouseButtons.Left && Rect.Contains(e.X, e.Y))
            {
                CopyScreen();
                Close();
            }
            else
            {
                Close();
            }
        }

        private void ScreenShot_KeyDown(object sender, KeyEventArgs e)
        {
            bool blDo = false;
            // Enter copies only once a frame is finished; Escape, any Alt combination or either
            // Windows key closes at any time.
            if (e.KeyCode == Keys.Return && blReady)
            {
                CopyScreen();
                Close();
            }
            else if (e.KeyCode == Keys.Escape || e.Alt || e.KeyCode == Keys.RWin || e.KeyCode == Keys.LWin)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Left && blReady)
            {
                // Without Shift, the anchor and Rect move together by one pixel so DrawScreen
                // keeps the size; with Shift, only the width or height changes, so the frame grows
                // or shrinks from its top-left corner.
                if (!e.Shift)
                {
                    downPoint.X--;
                    Rect.X--;
                }
                else Rect.Width--;
                blDo = true;
            }
            else if (e.KeyCode == Keys.Right && blReady)
            {
                if (!e.Shift)
                {
                    downPoint.X++;
                    Rect.X++;
                }
                else Rect.Width++;
                blDo = true;
            }
            else if (e.KeyCode == Keys.Up && blReady)
            {
                if (!e.Shift)
                {
                    downPoint.Y--;
                    Rect.Y--;
                }
                else Rect.Height--;
                blDo = true;
            }
            else if (e.KeyCode == Keys.Down && blReady)
            {
                if (!e.Shift)
                {
                    downPoint.Y++;
                    Rect.Y++;
                }
                else Rect.Height++;
                blDo = true;
            }
            // The bottom-right corner is passed as the pointer position. For example, after a
            // rightward drag Rect is (100,50,40,30) and the anchor is (100,50); pressing Right
            // makes X 101, the corner 141, and the width 141−101=40.
            if (blDo)
            {
                //重新创建一张图像，所有js修改都在这个图像上
                Image tempimage = DrawScreen((Image)baseImage.Clone(), Rect.X + Rect.Width, Rect.Y + Rect.Height);
                //重绘背景为修该后的图像
                MainPainter.DrawImage(tempimage, 0, 0);
                tempimage.Dispose();
            }
        }

        private void ScreenShot_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the base image, the pen and the form Graphics created in Load.
            baseImage.Dispose();
            pen.Dispose();
            MainPainter.Dispose();
        }

        /// <summary>
        /// Rect starts at the anchor. When the corner lies above or left of the anchor, that edge
        /// moves to the corner and the size is measured back to the anchor; otherwise the size is
        /// the corner minus the anchor. For example, anchor (100,100) and pointer (60,130) give
        /// Rect (60,100,40,30). Rect is changed as a side effect, and the image passed in is drawn
        /// on and returned.
        /// </summary>
        private Image DrawScreen(Image back, int Mouse_x, int Mouse_y)
        {
            //新建一个图像，以便修改
            Graphics g = Graphics.FromImage(back);
            //确定选择无崖的宽和高
            int width = 0, height = 0;
            Rect.Location = downPoint;
            if (Mouse_y < downPoint.Y)
            {
                Rect.Y = Mouse_y;
                height = downPoint.Y - Mouse_y;
            }
            else height = Mouse_y - downPoint.Y;
            if (Mouse_x < downPoint.X)
            {
                Rect.X = Mouse_x;
                width = downPoint.X - Mouse_x;
            }
            else width = Mouse_x - downPoint.X;
            Rect.Size = new Size(width, height);
            Font font = new Font("宋体", 9, FontStyle.Bold);
            // The hint panel sits 38 px above the frame and shows its current size.
            g.FillRectangle(Brushes.White, new Rectangle(Rect.X, (Rect.Y - 38), 410, 36));
            g.DrawString(" 回车或框内双击进入[粘贴板]；Esc键或框外双击取消；鼠标右键重选！\n 方向键(←)移位置，Shift+方向键改大小！  (大小：" + width + " x " + height + " px)", font,
                Brushes.Green, new Rectangle(Rect.X, (Rect.Y - 34), 500, 50));
            //在新的图像上重绘截图框
            g.DrawRectangle(pen, Rect);
            font.Dispose();
            g.Dispose();
            return back;
        }

        private void CopyScreen()
        {
            // A frame narrower or lower than two pixels has no interior to copy.
            if (Rect.Width < 2 || Rect.Height < 2) return;
            // The one-pixel frame covers both edges, so shrinking by one and offsetting by one
            // copies only the interior. For example, X=10 and Width=20 draw lines at 10 and 30,
            // and the copy takes the 19 pixels from 11 to 29 off the live screen.
            Rect.Width -= 1;
            Rect.Height -= 1;
            Image img = new Bitmap(Rect.Width, Rect.Height);
            Graphics g = Graphics.FromImage(img);
            g.CopyFromScreen(Rect.X + 1, Rect.Y + 1, 0, 0, Rect.Size);
            // The clipboard keeps img itself (Mono hands it out only when asked), so it is not disposed.
            Clipboard.SetImage(img);
            g.Dispose();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.SuspendLayout();
            // 
            // ScreenShot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ScreenShot";
            this.ShowInTaskbar = false;
            this.Text = "ScreenShot";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScreenShot_FormClosed);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ScreenShot_MouseDoubleClick);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ScreenShot_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScreenShot_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScreenShot_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScreenShot_MouseDown);
            this.Load += new System.EventHandler(this.ScreenShot_Load);
            this.ResumeLayout(false);
        }
    }
}
