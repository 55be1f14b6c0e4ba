/*
 * Places two-glyph labels on the active bitmap, records segment entries in e_a, resets tables to
 * -5, draws filled or framed rectangles and a scale bar on eb, and sets a calibration ratio.
 * Labels and step lists share points1, index and pointer1: button8_Click writes the label into
 * column index, then advances index and resets pointer1, so button9_Click lists the steps of the
 * column still being built. coloring reads and advances the shared counters E and Num_H, so what
 * it stores for one m depends on the order of calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Edu
{
    public partial class Form1 : Form
    {
        private void button8_Click(object sender, EventArgs e)
        {

            // Slots 196 and 197 of column index hold label data: the textBox2 number, the anchor
            // position, and the character code of comboBox1. Convert.ToInt32 throws unless
            // textBox2 holds an integer, and Convert.ToChar throws unless comboBox1 holds exactly
            // one character.
            points1[0, 196, index] = Convert.ToInt32(textBox2.Text);
            points1[0, 197, index] = position_a_x;
            points1[1, 197, index] = position_a_y;
            char word_c = Convert.ToChar(comboBox1.Text);
            points1[1, 196, index] = Convert.ToInt32(word_c);
            // Each glyph is read from "alphabet/<text>.png", so textBox2 and comboBox1 text must
            // name an existing image there.
            Bitmap A = new Bitmap("alphabet/" + textBox2.Text + ".png");
            for (int i = 0; i < A.Width; i++)
                for (int j = 0; j < A.Height; j++)
                {
                    Color color1 = A.GetPixel(i, j);
                    // Only pixels with green below 150 are copied, so the glyph's light background
                    // leaves the bitmap unchanged. SetPixel throws if a glyph runs past the bitmap
                    // edge.
                    if (color1.G < 150)
                        b1[activetab].SetPixel(position_a_x + i, position_a_y + j, color1);
                }
            // The width is kept before disposal so the second glyph starts right after the first.
            // A 12-pixel first glyph placed at x=40 puts the second glyph at x=52.
            int firstWidth = A.Width;
            A.Dispose();
            A = new Bitmap("alphabet/" + comboBox1.Text + ".png");
            for (int i = 0; i < A.Width; i++)
                for (int j = 0; j < A.Height; j++)
                {
                    Color color1 = A.GetPixel(i, j);
                    if (color1.G < 150)
                        b1[activetab].SetPixel(position_a_x +firstWidth+ i, position_a_y + j, color1);
                }
            A.Dispose();
            pic_refresh();
            panel1.Visible = false;
            // num stores how many points were taken before pointer1 is reset, and index moves on
            // to the next column.
            g[index].name = textBox2.Text + comboBox1.Text;
            g[index].num = pointer1;
            g[index].p = index;
            index++;
            pointer1 = 0;


        }
        /// <summary>
        /// Stores segment entries for m, starting at slot E. A of 1, 3 or 4 first writes the marker
        /// -A in both rows, then advances E. A of 2 adds one to Num_H before anything else. The
        /// length then goes in row 0, with flag 0 in row 1 when Num_H is odd and 9 when it is even.
        /// Example: A=3, E=5, Num_H=1 gives slot 5 = -3 and slot 6 = (length, 0), and E ends at 7.
        /// </summary>
        public void coloring(int x1, int y1,int x2,int y2,int A,int B,int m)
        {
            if (A == 2)
            {
               
                Num_H++;
                          
            }
            if (A == 1)
            {
                e_a[0, E, m] = -1;
                e_a[1, E, m] = -1;
            }
            if (A == 3)
            {
                e_a[0, E, m] = -3;
                e_a[1, E, m] = -3;
            }
            if (A == 4 )
            {
                e_a[0, E, m] = -4;
                e_a[1, E, m] = -4;
            }
            if ((A ==1 || A == 3 || A == 4) && ((Num_H % 2) == 1))
            {
                // An end point of (0,0) adds no length, so only the marker is kept for that call.
                if (!((x2 == 0) && (y2 == 0)))
                {
                    E++;
                    e_a[0, E, m] = Convert.ToInt32(linlen(x1, y1, x2, y2));
                    e_a[1, E, m] = 0;
                }

            }
            else if((A == 1 || A == 3 || A == 4) && ((Num_H % 2) == 0))
            {
                if (!((x2 == 0) && (y2 == 0)))
                {
                     E++;
                     e_a[0, E, m] = Convert.ToInt32(linlen(x1, y1, x2, y2));
                     e_a[1, E, m] = 9;
                }
            }
            if (A == 2  && ((Num_H % 2) == 1))
            {
                if (!((x2 == 0) && (y2 == 0)))
                {

                    e_a[0, E, m] = Convert.ToInt32(linlen(x1, y1, x2, y2));
                    e_a[1, E, m] = 0;
                }

            }
            else if (A == 2 && ((Num_H % 2) == 0))
            {
                if (!((x2 == 0) && (y2 == 0)))
                {
                  
                        e_a[0, E, m] = Convert.ToInt32(linlen(x1, y1, x2, y2));
                        e_a[1, E, m] = 9;
                    
                }
            }
            if (A == 0 && ((Num_H % 2) == 1))
            {
                if (!((x2 == 0) && (y2 == 0)))
                {
                    e_a[0, E, m] = Convert.ToInt32(linlen(x1, y1, x2, y2));
                    e_a[1, E, m] = 0;
                }

            }
            else if (A == 0 && ((Num_H % 2) == 0))
            {
                if (!((x2 == 0) && (y2 == 0)))
                {
                   
                        e_a[0, E, m] = Convert.ToInt32(linlen(x1, y1, x2, y2));
                        e_a[1, E, m] = 9;
                   
                }
            }
            // E always ends one past the last slot this call wrote.
            E++;

        }
        public void init()
        {
            // Fills each covered cell with -5, which differs from the -1, -3 and -4 markers and
            // the 0 and 9 flags that coloring writes.
            for (int i = 0; i < 200; i++)
            {
                edu_g[0,i] = -5;
                edu_g[1, i] = -5;
            }
            for (int i = 0; i < 200; i++)
                for (int j = 0; j < 100; j++)
                
           
                {
                    e_a[0, i, j] = -5;
                    e_a[1, i, j] = -5;
                    t_a[0, i, j] = -5;
                    t_a[1, i, j] = -5;
                }
        }
       
        private void mostatil1(int x, int y, int h , int w, Color color1)
        {
            for(int i =0;i<w;i++)
                for(int j=0;j<h;j++)
                {
                    // Fills a solid w-by-h rectangle. SetPixel throws if it extends past eb.
                    eb.SetPixel(x + i, y + j, color1);
                }
        }

        private void mostatil(int x, int y, int h, int w, Color color1)
        {
            for (int i = 0; i < w; i++)
                for (int j = 0; j < h; j++)
                {
                    // Paints a 2-pixel black frame. With w=10, i % 8 < 2 holds for columns 0, 1, 8
                    // and 9. w and h must exceed 2, because w-2 and h-2 are used as moduli.
                    if (i % (w - 2) < 2 || j % (h - 2) < 2)
                        eb.SetPixel(x + i, y + j, Color.Black);
                    else
                        eb.SetPixel(x + i, y + j, color1);
                }
        }
        /// <summary>
        /// Takes the real length of the calibration line: pixels per unit, by which Analyze
        /// divides every length.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            // Example: 200 and 50 give a ratio of 4. Convert.ToSingle throws on non-numeric text.
            nesbate_calib = Convert.ToSingle(textBox1.Text) / Convert.ToSingle(textBox4.Text);
            panel3.Visible = false;
        }

        private void hScrollBar2_Scroll(object sender, ScrollEventArgs e)
        {
            // A negative offset slides the picture left as the scroll value grows, so the visible
            // part moves across the image.
            pictureBox3.Left = -hScrollBar2.Value;
        }

        private void vScrollBar2_Scroll(object sender, ScrollEventArgs e)
        {
            pictureBox3.Top = -vScrollBar2.Value;
        }

        private void button9_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            for (int i = 0; i < pointer1; i++)
            {
                // Maps each step code from 0 to 4 to its label. Codes outside that range add no
                // item.
                if (points1[2, i, index] == 0)
                    listBox1.Items.Add("click");
                else if (points1[2, i, index] == 1)
                    listBox1.Items.Add("C");
                else if (points1[2, i, index] == 2)
                    listBox1.Items.Add("H");
                else if (points1[2, i, index] == 3)
                    listBox1.Items.Add("N");
                else if (points1[2, i, index] == 4)
                    listBox1.Items.Add("S");

            }
            // Code 5 in the slot at pointer1 marks the finishing step.
            if (points1[2, pointer1, index] == 5)
                listBox1.Items.Add("F");
        }

        public void rasm_calib(int tol, int width, int height)
        {

            // Draws a tol-pixel scale bar, 15 pixels in from the edges. The bar is horizontal at
            // the top when tol fits the width, and vertical at the right when it fits only the
            // height. Otherwise nothing is drawn. Example: width 400 and tol 100 give a line over
            // x 285 to 384, with ticks at x 285 and 385.
            if (tol < width)
            {
                for (int i = 0; i < tol; i++)
                {
                    eb.SetPixel(width - tol - 15 + i, 15, Color.Black);
                    eb.SetPixel(width - tol - 15 + i, 14, Color.Black);
                }
                for (int i = 0; i < 8; i++)
                {
                    eb.SetPixel(width - 15, 11 + i, Color.Black);
                    eb.SetPixel(width - tol - 15, 11 + i, Color.Black);
                }
            }
            else if (tol < height)
            {
                for (int i = 0; i < tol; i++)
                {
                    eb.SetPixel(width - 15, height - tol - 15 + i, Color.Black);
                    eb.SetPixel(width - 14, height - tol - 15 + i, Color.Black);
                }
                for (int i = 0; i < 8; i++)
                {
                    eb.SetPixel(width - 19 + i, height - 15, Color.Black);
                    eb.SetPixel(width - 19 + i, height - tol - 15, Color.Black);
                }
            }
        }

    }
}
