/*
 * Lets the user trace polylines on several page bitmaps and redraws them from a shared point
 * store. Each page bitmap is shown in its own picture box. Mouse-enter handlers choose the active
 * page and its zoom. mouse_click turns each click into a stored point and a drawn segment, menu
 * items tag the last point with a type code or close the shape, and refresh rebuilds every page
 * from its pristine copy by replaying all stored shapes. points1 holds, per shape, x and y in rows
 * 0 and 1 and a type code in row 2, with slots 196–199 holding label glyph keys, label position,
 * point count and page. The third page is stored at index 9 and drawn in pictureBox9.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace Edu
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Draws a two-pixel-thick segment from (x1,y1) to (x2,y2) in the current colour l on b1,
        /// then shows b1 in the active page's box. It sweeps once along x, computing y from the
        /// slope, and once along y, computing x, so both shallow and steep segments get a pixel per
        /// step.
        /// </summary>
        public void line1(int x1, int y1, int x2, int y2, Bitmap b1)
        {
            double z = (x2 - x1);
            // A vertical segment would divide by zero here; 0.001 gives a huge slope instead. For
            // (5,0)-(5,10), m is 10000, the x sweep touches only x=5, and the y sweep gives n = 5
            // + i/10000, which rounds to 5 for every i.
            if (z == 0)
                z = 0.001;
            double m = (y2 - y1) / z, o = 0, n = 0;
            // Sweeping from the smaller x to the larger lets the loop work whichever way the
            // endpoints are ordered; the y sweep below does the same.
            if (x1 >= x2)
            {
                for (int i = x2; i <= x1; i++)
                {
                    // Point-slope form y = m(i - x1) + y1. For (0,0)-(10,5), m is 0.5 and i=4
                    // gives o=2; the second SetPixel thickens the line one pixel downward.
                    o = m * i - m * x1 + y1;
                    b1.SetPixel(i, System.Convert.ToInt32(o), l);
                    b1.SetPixel(i, System.Convert.ToInt32(o) + 1, l);
                }
            }
            else
            {
                for (int i = x1; i <= x2; i++)
                {
                    o = m * i - m * x1 + y1;
                    b1.SetPixel(i, System.Convert.ToInt32(o), l);
                    b1.SetPixel(i, System.Convert.ToInt32(o) + 1, l);
                }
            }
            // A horizontal segment has m=0 and the y sweep divides by m; 0.001 keeps the result
            // finite and the single row i=y1 maps back to x1.
            if (m == 0)
                m = 0.001;
            if (y1 >= y2)
            {
                for (int i = y2; i <= y1; i++)
                {
                    // Inverse of the line equation, x = (y - y1)/m + x1. For (0,0)-(10,5), i=3
                    // gives n=6.
                    n = (i + m * x1 - y1) / m;
                    b1.SetPixel(System.Convert.ToInt32(n), i, l);
                    b1.SetPixel(System.Convert.ToInt32(n) + 1, i, l);
                }
            }
            else
            {
                for (int i = y1; i <= y2; i++)
                {
                    n = (i + m * x1 - y1) / m;
                    b1.SetPixel(System.Convert.ToInt32(n), i, l);
                    b1.SetPixel(System.Convert.ToInt32(n) + 1, i, l);
                }
            }

            // Page 3's box is pictureBox9, so activetab uses 9 rather than 3 throughout the form.
            if (activetab == 1)
                pictureBox1.Image = b1;
            else if (activetab == 2)
                pictureBox2.Image = b1;
            else if (activetab == 9)
                pictureBox9.Image = b1;
            else if (activetab == 4)
                pictureBox4.Image = b1;
            else if (activetab == 5)
                pictureBox5.Image = b1;
            else if (activetab == 6)
                pictureBox6.Image = b1;
            else if (activetab == 7)
                pictureBox7.Image = b1;
            else if (activetab == 8)
                pictureBox8.Image = b1;
        }
        
        /// <summary>
        /// Rebuilds each page from its pristine copy in b and replays stored shapes 0..index-1,
        /// plus the in-progress shape index when n is 1. With n=1 it also removes that shape's last
        /// point, acting as undo. With n=0 it replays only finished shapes and then resets pointer1
        /// so the next click starts a new shape.
        /// </summary>
        public void refresh(int n, int n_page)
        {
            // Each old drawn bitmap is disposed before being replaced by a fresh copy; page 3
            // lives in slot 9, so that slot is reset instead of slot 3.
            for (int i = 1; i <= page; i++)
            {
                if (i != 3)
                {
                    b1[i].Dispose();
                    b1[i] = new Bitmap(b[i]);
                }
                else
                {
                    b1[9].Dispose();
                    b1[9] = new Bitmap(b[9]);
                }
            }
            int p = 0, e = 0, o;
            // With n=0 this covers shapes 0 to index-1; with n=1 the bound rises to index, the
            // shape still being drawn.
            for (int z = 0; z <= index - 1 + n; z++)
            {
                o = 0;
                // Slot 199 of the type row holds the page this shape was drawn on, and slot 198
                // holds its point count.
                e = points1[2, 199, z];
                if (z < index)
                {
                    pointer1 = points1[2, 198, z];
                }
                else
                {
                    // For the in-progress shape with points, n=1 drops the count by one in both
                    // pointer1 and slot 198 and zeroes the removed point's x, y and type, so the
                    // next click overwrites that slot.
                    pointer1 = points1[2, 198, z];
                    if (pointer1 > 0)
                    {
                        pointer1 -= n;
                        points1[2, 198, z] -= n;
                        points1[0, pointer1, index] = 0;
                        points1[1, pointer1, index] = 0;
                        points1[2, pointer1, index] = 0;
                    }
                }
                // Segments run from point i to i+1, so the loop stops one short of the count: 4
                // points give p=3 and segments 0-1, 1-2, 2-3. One point gives p=0, raised to 1 so
                // it still gets a marker; zero points give p=-1 and nothing is drawn.
                p = pointer1 - 1;
                if (p == 0) p = 1;
                int i;
                for (i = 0; i < p; i++)
                {
                    // o counts type-2 points seen so far in this shape, plus type-1 and type-3
                    // points when fToolStripMenuItem stored the matching flag at slot pointer1+1
                    // or pointer1+2. It is not reset per point, so the colour parity carries along
                    // the shape.
                    if (points1[2, i, z] == 2)
                        o++;
                    if (points1[2, pointer1 + 1, z] == 1 && points1[2, i, z] == 1)
                        o++;
                    if (points1[2, pointer1 + 2, z] == 3 && points1[2, i, z] == 3)
                        o++;




                    // l is the colour segment drawing uses: an even count gives Aqua and an odd
                    // count Red, so each counted point flips the colour of the segments after it.
                    if (o % 2 == 0)
                    {
                        l = Color.Aqua;
                    }
                    else
                    {
                        l = Color.Red;
                    }
                    // A 6x6 square at offsets -2..3 around the point, minus its four corners.
                    for (int w = -2; w < 4; w++)
                    {
                        for (int q = -2; q < 4; q++)
                        {
                            if (!(((w == -2 && q == 3) || (w == 3 && q == -2) || (w == -2 && q == -2) || (w == 3 && q == 3))))
                            {
                                b1[e].SetPixel(points1[0, i, z] + w, points1[1, i, z] + q, Color.YellowGreen);
                            }
                        }
                    }
                    // Type 1 and type 3 points get a full square in their own colour over the
                    // plain marker.
                    if (points1[2, i, z] == 1)
                    {
                        for (int w = -2; w < 4; w++)
                        {
                            for (int q = -2; q < 4; q++)
                            {
                                b1[e].SetPixel(points1[0, i, z] + w, points1[1, i, z] + q, Color.Fuchsia);
                            }
                        }
                    }
                    if (points1[2, i, z] == 3)
                    {
                        for (int w = -2; w < 4; w++)
                        {
                            for (int q = -2; q < 4; q++)
                            {
                                b1[e].SetPixel(points1[0, i, z] + w, points1[1, i, z] + q, Color.MediumBlue);
                            }
                        }
                    }
                    // Draws the segment to the next point on the shape's own page e, then that
                    // point's marker so it sits above the line.
                    if (pointer1 > 1)
                    {
                        line(points1[0, i, z], points1[1, i, z], points1[0, i + 1, z], points1[1, i + 1, z], e);
                        for (int w = -2; w < 4; w++)
                        {
                            for (int q = -2; q < 4; q++)
                            {
                                if (!(((w == -2 && q == 3) || (w == 3 && q == -2) || (w == -2 && q == -2) || (w == 3 && q == 3))))
                                {
                                    b1[e].SetPixel(points1[0, i + 1, z] + w, points1[1, i + 1, z] + q, Color.YellowGreen);
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int w = -2; w < 4; w++)
                        {
                            for (int q = -2; q < 4; q++)
                            {
                                if (!(((w == -2 && q == 3) || (w == 3 && q == -2) || (w == -2 && q == -2) || (w == 3 && q == 3))))
                                {
                                    b1[e].SetPixel(points1[0, i, z] + w, points1[1, i, z] + q, Color.YellowGreen);
                                }
                            }
                        }
                    }

                }

                // For n=1 this leaves out the in-progress shape, which has no label yet; for n=0
                // every replayed shape gets one.
                if (z <= index - n)
                {

                    position_a_x = points1[0, 197, z];
                    position_a_y = points1[1, 197, z];
                    int firstWidth;

                    // The label is two glyph images from the alphabet folder placed side by side
                    // at the position stored in slot 197. The first is named by row 0 of slot 196.
                    // The second comes from _alpha, indexed by the character code in row 1 of slot
                    // 196 minus 65, so 'A' maps to element 0. Only pixels with green below 150 are
                    // copied; lighter pixels count as background.
                    Bitmap btm = new Bitmap("alphabet/" + points1[0, 196, z] + ".png");
                    for (int w = 0; w < btm.Width; w++)
                    {
                        for (int q = 0; q < btm.Height; q++)
                        {
                            Color color1 = btm.GetPixel(w, q);
                            if (color1.G < 150)
                                b1[e].SetPixel(position_a_x + w, position_a_y + q, color1);
                        }
                    }
                    firstWidth = btm.Width;
                    btm.Dispose();
                    btm = new Bitmap("alphabet/" + _alpha[points1[1, 196, z] - 65] + ".png");
                    for (int w = 0; w < btm.Width; w++)
                    {
                        for (int q = 0; q < btm.Height; q++)
                        {
                            Color color1 = btm.GetPixel(w, q);
                            if (color1.G < 150)
                                b1[e].SetPixel(position_a_x + firstWidth + w, position_a_y + q, color1);
                        }
                    }
                    btm.Dispose();
                }

                // For a shape of two or more points, i now equals p, the last point, which the
                // loop reached only as a line endpoint, so its type-1 square is drawn here.
                if (points1[2, i, z] == 1)
                {
                    for (int w = -2; w < 4; w++)
                    {
                        for (int q = -2; q < 4; q++)
                        {
                            b1[e].SetPixel(points1[0, i, z] + w, points1[1, i, z] + q, Color.Fuchsia);
                        }
                    }
                }

                // h counts all type-2 points of the shape. Its parity picks the colour for the
                // next segment (lb when even, lh when odd), which button5 shows. The count is
                // saved in hh so hToolStripMenuItem continues from it; the last shape replayed
                // decides.
                int h = 0;
                for (i = 0; i <= pointer1 - 1; i++)
                {
                    if (points1[2, i, z] == 2)
                        h++;
                }
                if (h % 2 == 0)
                    l = lb;
                else
                    l = lh;

                button5.BackColor = l;
                hh = h;


            }




            // Reattaches each page's bitmap to its box, since the bitmaps the boxes held were
            // disposed and replaced above.
            for (int i = 1; i <= page; i++)
            {
                if (i == 1)
                    pictureBox1.Image = b1[1];
                else if (i == 2)
                    pictureBox2.Image = b1[2];
                else if (i == 3)
                    pictureBox9.Image = b1[9];
                else if (i == 4)
                    pictureBox4.Image = b1[4];
                else if (i == 5)
                    pictureBox5.Image = b1[5];
                else if (i == 6)
                    pictureBox6.Image = b1[6];
                else if (i == 7)
                    pictureBox7.Image = b1[7];
                else if (i == 8)
                    pictureBox8.Image = b1[8];

            }
            // With n=0 the next click starts a fresh shape at slot 0.
            if (n == 0)
                pointer1 = 0;
        }


        private void button3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Undo: removes the last point of the current shape and redraws all pages.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            refresh(1, activetab);
            pic_refresh();
        }



        /// <summary>
        /// Marks the most recent point (pointer1-1) as type 1 with a full fuchsia square; pointer1
        /// must be at least 1 for that index to exist.
        /// </summary>
        private void cToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int q = -2; q < 4; q++)
            {
                for (int h = -2; h < 4; h++)
                {
                    b1[activetab].SetPixel(points1[0, pointer1 - 1, index] + q, points1[1, pointer1 - 1, index] + h, Color.Fuchsia);
                }
            }
            pic_refresh();
            points1[2, pointer1 - 1, index] = 1;
            button5.BackColor = l;
        }

        /// <summary>
        /// Flips the colour parity kept in hh and shows the new colour on button5. If the last
        /// point is type 1 or 3, it keeps its type and the avaz or avaz3 flag is raised instead,
        /// which fToolStripMenuItem later stores past the shape's end. Any other point becomes type
        /// 2, the type refresh counts for colour changes.
        /// </summary>
        private void hToolStripMenuItem_Click(object sender, EventArgs e)
        {
            hh++;
            // Clears the type of the slot the next click will fill.
            points1[2, pointer1, index] = 0;
            if (hh % 2 == 1)
            {
                l = lh;
            }
            else
            {
                l = lb;
            }
            button5.BackColor = l;
            if (points1[2, pointer1 - 1, index] == 1)
                avaz = 1;
            else if (points1[2, pointer1 - 1, index] == 3)
                avaz3 = 3;
            else
                points1[2, pointer1 - 1, index] = 2;

        }

        /// <summary>
        /// Moves the active page's box up by how far the scroll value moved since the last event on
        /// that page, tracked per page in pre1–pre8. Scrolling from 0 to 30 moves the box up 30
        /// pixels; going back to 10 moves it down 20.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            if (activetab == 1)
            {
                pictureBox1.Top -= (vScrollBar1.Value - pre1);
                pre1 = vScrollBar1.Value;
            }
            else if (activetab == 2)
            {
                pictureBox2.Top -= (vScrollBar1.Value - pre2);
                pre2 = vScrollBar1.Value;
            }
            else if (activetab == 9)
            {
                pictureBox9.Top -= (vScrollBar1.Value - pre3);
                pre3 = vScrollBar1.Value;
            }
            else if (activetab == 4)
            {
                pictureBox4.Top -= (vScrollBar1.Value - pre4);
                pre4 = vScrollBar1.Value;
            }
            else if (activetab == 5)
            {
                pictureBox5.Top -= (vScrollBar1.Value - pre5);
                pre5 = vScrollBar1.Value;
            }
            else if (activetab == 6)
            {
                pictureBox6.Top -= (vScrollBar1.Value - pre6);
                pre6 = vScrollBar1.Value;
            }
            else if (activetab == 7)
            {
                pictureBox7.Top -= (vScrollBar1.Value - pre7);
                pre7 = vScrollBar1.Value;
            }
            else if (activetab == 8)
            {
                pictureBox8.Top -= (vScrollBar1.Value - pre8);
                pre8 = vScrollBar1.Value;
            }
        }

        /// <summary>
        /// Same scheme horizontally, with the previous values kept in pre11–pre18.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            if (activetab == 1)
            {
                pictureBox1.Left -= (hScrollBar1.Value - pre11);
                pre11 = hScrollBar1.Value;
            }
            else if (activetab == 2)
            {
                pictureBox2.Left -= (hScrollBar1.Value - pre12);
                pre12 = hScrollBar1.Value;
            }
            else if (activetab == 9)
            {
                pictureBox9.Left -= (hScrollBar1.Value - pre13);
                pre13 = hScrollBar1.Value;
            }
            else if (activetab == 4)
            {
                pictureBox4.Left -= (hScrollBar1.Value - pre14);
                pre14 = hScrollBar1.Value;
            }
            else if (activetab == 5)
            {
                pictureBox5.Left -= (hScrollBar1.Value - pre15);
                pre15 = hScrollBar1.Value;
            }
            else if (activetab == 6)
            {
                pictureBox6.Left -= (hScrollBar1.Value - pre16);
                pre16 = hScrollBar1.Value;
            }
            else if (activetab == 7)
            {
                pictureBox7.Left -= (hScrollBar1.Value - pre17);
                pre17 = hScrollBar1.Value;
            }
            else if (activetab == 8)
            {
                pictureBox8.Left -= (hScrollBar1.Value - pre18);
                pre18 = hScrollBar1.Value;
            }
        }
        /// <summary>
        /// Reassigns the active page's bitmap to its box so pixels set directly on b1 become
        /// visible.
        /// </summary>
        public void pic_refresh()
        {
            if (activetab == 1)
                pictureBox1.Image = b1[1];
            else if (activetab == 2)
                pictureBox2.Image = b1[2];
            else if (activetab == 9)
                pictureBox9.Image = b1[9];
            else if (activetab == 4)
                pictureBox4.Image = b1[4];
            else if (activetab == 5)
                pictureBox5.Image = b1[5];
            else if (activetab == 6)
                pictureBox6.Image = b1[6];
            else if (activetab == 7)
                pictureBox7.Image = b1[7];
            else if (activetab == 8)
                pictureBox8.Image = b1[8];
        }
        /// <summary>
        /// Multiplies the active page's zoom by factor and sizes its picture box to match.
        /// </summary>
        public void pic_zoom(double factor)
        {
            // Page 3 is routed through pictureBox9, so its zoom lives in m_zoom[9].
            if (activetab == 1)
                zoom_box(pictureBox1, factor);
            else if (activetab == 2)
                zoom_box(pictureBox2, factor);
            else if (activetab == 9)
                zoom_box(pictureBox9, factor);
            else if (activetab == 4)
                zoom_box(pictureBox4, factor);
            else if (activetab == 5)
                zoom_box(pictureBox5, factor);
            else if (activetab == 6)
                zoom_box(pictureBox6, factor);
            else if (activetab == 7)
                zoom_box(pictureBox7, factor);
            else if (activetab == 8)
                zoom_box(pictureBox8, factor);
        }
        /// <summary>
        /// Zoom is cumulative per page: two zoom-ins from 1 give 4, and a zoom-out then gives 2. A
        /// 1000x800 page at zoom 2 becomes a 2000x1600 box, and the scroll maxima become 1100 and
        /// 1000, the box size minus 900 and 600. zooom caches the page's zoom for converting mouse
        /// coordinates.
        /// </summary>
        private void zoom_box(PictureBox box, double factor)
        {
            m_zoom[activetab] = m_zoom[activetab] * factor;
            zooom = m_zoom[activetab];
            box.Size = new Size(System.Convert.ToInt32(b1[activetab].Width * zooom), System.Convert.ToInt32(b1[activetab].Height * zooom));
            hScrollBar1.Maximum = box.Width - 900;
            vScrollBar1.Maximum = box.Height - 600;
        }
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pic_zoom(2);
        }
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pic_zoom(0.5);
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Returns 1 when (x,y), already in bitmap coordinates, is below the bitmap's width and
        /// height, else 0.
        /// </summary>
        public int test_location(int activ_tabb, int x, int y)
        {
            if (y < b1[activ_tabb].Height && x < b1[activ_tabb].Width) { return 1; } else { return 0; }
        }
        /// <summary>
        /// Handles a click on the active page, given in screen coordinates, and divides by zooom to
        /// get bitmap coordinates: a click at 300 at zoom 2 lands on 150. In calibration mode two
        /// clicks measure a distance. Otherwise the click appends a point to shape index and draws
        /// the segment from the previous point.
        /// </summary>
        public void mouse_click(int x, int y)
        {
            if (test_location(activetab, System.Convert.ToInt32(x / zooom), System.Convert.ToInt32(y / zooom)) == 1)
            {
                // Clears the type codes of the slot being filled and the next four, because
                // refresh reads slots pointer1+1 and pointer1+2 as shape flags and leftover codes
                // there would change the colouring.
                for (int i = pointer1; i < pointer1 + 5 && i < 200; i++)
                {
                    points1[2, i, index] = 0;
                }
                if (calib == 1)
                {
                    // fx and fy both zero mean no first calibration point yet, so a first click
                    // exactly at (0,0) leaves the next click treated as the first again.
                    if (fx == 0 && fy == 0)
                    {
                        fx = System.Convert.ToInt16(x / zooom);
                        fy = System.Convert.ToInt16(y / zooom);
                        for (int q = -2; q < 4; q++)
                        {
                            for (int h = -2; h < 4; h++)
                            {
                                if (!(q == 0 && h == 3) && !(q == 3 && h == 0))
                                    b1[activetab].SetPixel(fx + q, fy + h, Color.Purple);
                            }
                        }
                        pic_refresh();
                    }
                    else
                    {
                        lx = System.Convert.ToInt16(x / zooom);
                        ly = System.Convert.ToInt16(y / zooom);
                        // Shows the distance between the two calibration points and opens panel3;
                        // calib, fx and fy are then cleared so the next click adds points again.
                        textBox1.Text = linlen(fx, fy, lx, ly).ToString();
                        for (int q = -2; q < 4; q++)
                        {
                            for (int h = -2; h < 4; h++)
                            {
                                if (!(q == 0 && h == 3) && !(q == 3 && h == 0))
                                    b1[activetab].SetPixel(lx + q, ly + h, Color.Purple);
                            }
                        }
                        panel3.Left = 200;
                        panel3.Top = 300;
                        panel3.Visible = true;
                        calib = 0;
                        fx = 0;
                        fy = 0;
                        pic_refresh();
                    }
                }
                else
                {
                    // x1,y1 and x2,y2 keep the last two clicked points. The new point goes into
                    // slot pointer1, and label8 shows the new segment's length rounded to an
                    // integer.
                    if (pointer1 > 1)
                    {
                        x1 = x2;
                        y1 = y2;
                        x2 = System.Convert.ToInt16(x / zooom);
                        y2 = System.Convert.ToInt16(y / zooom);
                        points1[0, pointer1, index] = x2;
                        points1[1, pointer1, index] = y2;
                        line(points1[0, pointer1 - 1, index], points1[1, pointer1 - 1, index], points1[0, pointer1, index], points1[1, pointer1, index], activetab);
                        label8.Text = System.Convert.ToInt32(linlen(points1[0, pointer1 - 1, index], points1[1, pointer1 - 1, index], points1[0, pointer1, index], points1[1, pointer1, index])).ToString();

                    }
                    else if (pointer1 == 1)
                    {
                        x2 = System.Convert.ToInt16(x / zooom);
                        y2 = System.Convert.ToInt16(y / zooom);
                        points1[0, pointer1, index] = x2;
                        points1[1, pointer1, index] = y2;
                        line(points1[0, pointer1 - 1, index], points1[1, pointer1 - 1, index], points1[0, pointer1, index], points1[1, pointer1, index], activetab);
                        label8.Text = System.Convert.ToInt32(linlen(points1[0, pointer1 - 1, index], points1[1, pointer1 - 1, index], points1[0, pointer1, index], points1[1, pointer1, index])).ToString();

                    }
                    else if (pointer1 == 0)
                    {
                        // The first point of a shape has no segment to draw, so it gets a 2x2 blue
                        // dot instead.
                        x1 = System.Convert.ToInt16(x / zooom);
                        y1 = System.Convert.ToInt16(y / zooom);
                        points1[0, pointer1, index] = x1;
                        points1[1, pointer1, index] = y1;
                        b1[activetab].SetPixel(points1[0, pointer1, index], points1[1, pointer1, index], Color.Blue);
                        b1[activetab].SetPixel(points1[0, pointer1, index] + 1, points1[1, pointer1, index], Color.Blue);
                        b1[activetab].SetPixel(points1[0, pointer1, index], points1[1, pointer1, index] + 1, Color.Blue);
                        b1[activetab].SetPixel(points1[0, pointer1, index] + 1, points1[1, pointer1, index] + 1, Color.Blue);

                        pic_refresh();
                        for (int q = -2; q < 4; q++)
                        {
                            for (int h = -2; h < 4; h++)
                            {
                                if (!(((q == -2 && h == 3) || (q == 3 && h == -2) || (q == -2 && h == -2) || (q == 3 && h == 3))))
                                {
                                    b1[activetab].SetPixel(points1[0, pointer1, index] + q, points1[1, pointer1, index] + h, Color.YellowGreen);
                                }
                            }
                        }
                    }
                    // Every new point, the first included, gets the cornerless marker on top of
                    // its segment.
                    for (int q = -2; q < 4; q++)
                    {
                        for (int h = -2; h < 4; h++)
                        {
                            if (!(((q == -2 && h == 3) || (q == 3 && h == -2) || (q == -2 && h == -2) || (q == 3 && h == 3))))
                            {
                                b1[activetab].SetPixel(points1[0, pointer1, index] + q, points1[1, pointer1, index] + h, Color.YellowGreen);
                            }
                        }
                    }
                    pic_refresh();
                    pointer1++;
                    // Count and page are stored after every click so refresh can replay the shape
                    // before it is closed.
                    points1[2, 198, index] = pointer1;

                    points1[2, 199, index] = activetab;

                }
            }
        }
        /// <summary>
        /// Each box forwards its click and reattaches its page's bitmap so the drawing shows;
        /// activetab was already set by that box's MouseEnter.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            mouse_click(e.X, e.Y);
            pictureBox1.Image = b1[1];
        }

        private void pictureBox2_MouseClick(object sender, MouseEventArgs e)
        {

            mouse_click(e.X, e.Y);

            pictureBox2.Image = b1[2];
        }

        private void pictureBox9_MouseClick(object sender, MouseEventArgs e)
        {
            mouse_click(e.X, e.Y);
            pictureBox9.Image = b1[9];
        }

        private void pictureBox4_MouseClick(object sender, MouseEventArgs e)
        {
            mouse_click(e.X, e.Y);
            pictureBox4.Image = b1[4];
        }

        private void pictureBox5_MouseClick(object sender, MouseEventArgs e)
        {
            mouse_click(e.X, e.Y);
            pictureBox5.Image = b1[5];
        }

        private void pictureBox6_MouseClick(object sender, MouseEventArgs e)
        {
            mouse_click(e.X, e.Y);
            pictureBox6.Image = b1[6];
        }

        private void pictureBox7_MouseClick(object sender, MouseEventArgs e)
        {
            mouse_click(e.X, e.Y);
            pictureBox7.Image = b1[7];
        }

        private void pictureBox8_MouseClick(object sender, MouseEventArgs e)
        {
            mouse_click(e.X, e.Y);
            pictureBox8.Image = b1[8];
        }

        /// <summary>
        /// Saves the active page's drawn bitmap, shapes included, to the chosen file; a cancelled
        /// dialog or an empty name saves nothing.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Other Files | *.* | image(png) | *.png";
            DialogResult answer = saveFileDialog1.ShowDialog();
            if (answer == DialogResult.OK && saveFileDialog1.FileName != "")
                b1[activetab].Save(saveFileDialog1.FileName);
        }

        /// <summary>
        /// Entering a box makes its page the target of every other handler and loads that page's
        /// zoom into zooom for coordinate conversion.
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            activetab = 1;
            pictureBox1.Image = b1[activetab];
            zooom = m_zoom[activetab];
        }

        /// <summary>
        /// label4 and label6 hold the raw, unzoomed mouse position; fToolStripMenuItem reads them
        /// back and divides by zooom.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            label4.Text = e.X.ToString();
            label6.Text = e.Y.ToString();
        }

        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            label4.Text = e.X.ToString();
            label6.Text = e.Y.ToString();
        }

        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            activetab = 2;
            pictureBox2.Image = b1[activetab];
            zooom = m_zoom[activetab];
        }

        private void pictureBox9_MouseEnter(object sender, EventArgs e)
        {
            activetab = 9;
            pictureBox9.Image = b1[activetab];
            zooom = m_zoom[activetab];
        }

        private void pictureBox9_MouseMove(object sender, MouseEventArgs e)
        {
            label4.Text = e.X.ToString();
            label6.Text = e.Y.ToString();
        }

        private void pictureBox4_MouseEnter(object sender, EventArgs e)
        {
            activetab = 4;
            pictureBox4.Image = b1[activetab];
            zooom = m_zoom[activetab];
        }

        private void pictureBox4_MouseMove(object sender, MouseEventArgs e)
        {
            label4.Text = e.X.ToString();
            label6.Text = e.Y.ToString();
        }

        private void pictureBox5_MouseEnter(object sender, EventArgs e)
        {
            activetab = 5;
            pictureBox5.Image = b1[activetab];
            zooom = m_zoom[activetab];
        }

        private void pictureBox5_MouseMove(object sender, MouseEventArgs e)
        {
            label4.Text = e.X.ToString();
            label6.Text = e.Y.ToString();
        }

        private void pictureBox6_MouseEnter(object sender, EventArgs e)
        {
            activetab = 6;
            pictureBox6.Image = b1[activetab];
            zooom = m_zoom[activetab];
        }

        private void pictureBox6_MouseMove(object sender, MouseEventArgs e)
        {
            label4.Text = e.X.ToString();
            label6.Text = e.Y.ToString();
        }

        private void pictureBox7_MouseEnter(object sender, EventArgs e)
        {
            activetab = 7;
            pictureBox7.Image = b1[activetab];
            zooom = m_zoom[activetab];
        }

        private void pictureBox7_MouseMove(object sender, MouseEventArgs e)
        {
            label4.Text = e.X.ToString();
            label6.Text = e.Y.ToString();
        }

        private void pictureBox8_MouseEnter(object sender, EventArgs e)
        {
            activetab = 8;
            pictureBox8.Image = b1[activetab];
            zooom = m_zoom[activetab];
        }

        private void pictureBox8_MouseMove(object sender, MouseEventArgs e)
        {
            label4.Text = e.X.ToString();
            label6.Text = e.Y.ToString();
        }

        private void button7_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marks the most recent point as type 3 with a full blue square; the box shows it only
        /// after its image is next reassigned.
        /// </summary>
        private void nToolStripMenuItem_Click(object sender, EventArgs e)
        {
            points1[2, pointer1 - 1, index] = 3;
            for (int q = -2; q < 4; q++)
            {
                for (int h = -2; h < 4; h++)
                {
                    b1[activetab].SetPixel(points1[0, pointer1 - 1, index] + q, points1[1, pointer1 - 1, index] + h, Color.MediumBlue);
                }
            }


        }

        /// <summary>
        /// Sets type 4 on the most recent point; refresh draws no special marker for that type.
        /// </summary>
        private void sStripMenuItem1_Click(object sender, EventArgs e)
        {
            points1[2, pointer1 - 1, index] = 4;
        }

        /// <summary>
        /// Closes the current shape. Slot pointer1 gets type 5 after the last point and the count
        /// is saved. The avaz and avaz3 flags go to pointer1+1 and pointer1+2, where refresh reads
        /// them, and are then reset. panel1 opens, and the label position is the last mouse
        /// position divided by the zoom.
        /// </summary>
        private void fToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel1.Left = 200;
            panel1.Top = 300;
            points1[2, pointer1, index] = 5;
            points1[2, 198, index] = pointer1;
            if (avaz == 1)
                points1[2, pointer1 + 1, index] = avaz;

            if (avaz3 == 3)
                points1[2, pointer1 + 2, index] = avaz3;
            avaz = 0;
            avaz3 = 0;

            panel1.Visible = true;
            position_a_x = System.Convert.ToInt16(System.Convert.ToInt32(label4.Text) / zooom);
            position_a_y = System.Convert.ToInt16(System.Convert.ToInt32(label6.Text) / zooom);
            // Clamps so a 160-pixel label area stays inside the page: on a 1000-pixel-wide page, x
            // 950 becomes 840.
            if (position_a_x > b1[activetab].Width - 160) position_a_x = b1[activetab].Width - 160;
            if (position_a_y > b1[activetab].Height - 160) position_a_y = b1[activetab].Height - 160;
        }
    }

}
