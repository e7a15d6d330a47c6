/*
 * Defines a case-insensitive comparer that orders file paths by file name alone, ignoring folder
 * and extension. It also defines a group box that paints its own black border and a caption on a
 * wheat-colored strip. The two types do not interact.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace LumaView
{
    //Image filename sorting code for image list
    public class ImageNameSortClass : System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(object obj1, object obj2)
        {
            // Arguments that are not strings throw InvalidCastException here.
            string sName1 = (string)obj1;
            string sName2 = (string)obj2;
            // Because the folder and extension are dropped, "C:\a\Img2.png" and "D:\b\img2.jpg"
            // compare as equal (0).
            sName1 = System.IO.Path.GetFileNameWithoutExtension(sName1);
            sName2 = System.IO.Path.GetFileNameWithoutExtension(sName2);
            return new System.Collections.CaseInsensitiveComparer().Compare(sName1, sName2);
        }
    }

    //Custom group box that draws its own border and caption
    class myGroupBox : System.Windows.Forms.GroupBox
    {
        private Color backColor = Color.Transparent;

        public myGroupBox()
        {
            base.BackColor = Color.Transparent;
        }

        /// <summary>
        /// This keeps the property out of the designer grid.
        /// </summary>
        [Browsable(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        public Color ActualBackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The border starts 4 px down so that the caption strip covers its top line. Width -2
            // and height -6 keep the right and bottom edges visible.
            Rectangle clip = this.ClientRectangle;
            //draw the box
            Rectangle borderRect = new Rectangle(clip.Left, clip.Top + 4, clip.Width - 2, clip.Height - 6);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddRectangle(borderRect);
            path.CloseFigure();
            e.Graphics.DrawPath(Pens.Black, path);
            //draw caption, shift to the right by 7 pix
            if (this.Text.Length > 0)
            {
                Size cap = TextRenderer.MeasureText(this.Text, this.Font);
                Rectangle textRect = new Rectangle(clip.Left + 7, clip.Top, cap.Width, cap.Height);
                // The wheat fill hides the border line behind the caption text.
                e.Graphics.FillRectangle(new SolidBrush(Color.Wheat), textRect);
                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), textRect);
            }
        }
    }

}
