/*
 * Measures traced outlines, summarises them per name and for the whole set, and draws an averaged
 * idiogram, all in one click handler. Traces in g that share a name are grouped and copied from
 * points1 into homo1. Each is oriented by its point codes and split at the first point coded 1
 * into two summed lengths, the smaller in kol[0] and the larger in kol[1]. Later stages read those
 * lengths back from dataGridView2 and dataGridView1, so grid column positions must stay in step. A
 * second pass regroups the traces, merges each group's runs into one profile in tt and temp, and
 * paints it into eb.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Edu
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds everything from the traces g[0..index-1]. Arm lengths per trace go to
        /// dataGridView2, means, standard errors and classes per name to dataGridView1, and
        /// karyotype indices to dataGridView3; then the idiogram is drawn into eb. A name's
        /// last character is treated as its group letter.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            // i ends as the index of the last distinct name in array_num, so every later loop over
            // names runs from 0 to i, which is i + 1 names in all.
            int i = 0;
            int Num_p = 0;
            // -1 means no drawing scale yet; the scale check after the grids are filled replaces
            // it on each click, and every drawn length is divided by nesbat.
            nesbat = -1;
            dataGridView1.RowCount = 1;
            dataGridView2.RowCount = 1;
            dataGridView3.RowCount = 1;

            // Scratch buffer for reversing point lists and run lists; each use clears it first.
            int[,] ty = new int[3, 550];

            // Distinct names, first in first-seen order, then sorted by last character, then
            // regrouped by letter for drawing; room for 200.
            string[] array_num = new string[200];

            // The scroll position is reset because eb is rebuilt with a new size below.
            pictureBox3.Left = 0;
            hScrollBar2.Value = 0;

            if (index > 0)
            {
                init();
                // Seeds the distinct list with the first trace's name so the search below has
                // something to compare against.
                array_num[i] = g[0].name;

                // A linear search against the names found so far keeps each name once, in
                // first-seen order; traces 2A, 1A, 2A give array_num 2A, 1A and i = 1.
                for (int k = 1; k < index; k++)
                {
                    int found = 0;
                    for (int j1 = 0; j1 <= i; j1++)
                    {
                        if (g[k].name == array_num[j1])
                            found = 1;
                    }

                    if (found == 0)
                    {
                        i = i + 1;
                        array_num[i] = g[k].name;
                    }
                }

                int widestGroup = 0;

                for (int i1 = 0; i1 <= i; i1++)
                {
                    int number = 0;
                    for (int i2 = 0; i2 <= i; i2++)
                    {
                        // widestGroup becomes the largest number of distinct names sharing a last
                        // character, and it sets the idiogram width. Names 1A, 2A and 3B give
                        // widestGroup = 2.
                        if (array_num[i1][array_num[i1].Length - 1] == array_num[i2][array_num[i2].Length - 1])
                        {
                            number++;

                        }
                    }

                    if (widestGroup < number)
                        widestGroup = number;
                }

                string groupLetters = "";

                // groupLetters collects each distinct last character once, in first-seen order;
                // its length is the number of idiogram rows. Names 1A, 2A and 3B give "AB".
                for (int i1 = 0; i1 <= i; i1++)
                {
                    int number2 = 0;
                    for (int i2 = 0; i2 < groupLetters.Length; i2++)
                    {
                        if (array_num[i1][array_num[i1].Length - 1] != groupLetters[i2])
                        {
                            number2++;

                        }
                    }

                    if (number2 == groupLetters.Length)
                        groupLetters = groupLetters + array_num[i1][array_num[i1].Length - 1];
                }

                // Bubble sort keyed only on the last character: String.Compare with length 1
                // compares one character taken from each string's last index. Only a strictly
                // greater key swaps, so names sharing a letter keep their order; 2B, 1A, 3A become
                // 1A, 3A, 2B.
                for (int i1 = 0; i1 <= i; i1++)
                {
                    for (int i2 = 0; i2 <= i - i1 - 1; i2++)
                    {
                        if (String.Compare(array_num[i2], array_num[i2].Length - 1, array_num[i2 + 1], array_num[i2 + 1].Length - 1, 1) > 0)
                        {
                            String temp4 = array_num[i2];
                            array_num[i2] = array_num[i2 + 1];
                            array_num[i2 + 1] = temp4;
                        }
                    }
                }



                // One row per name plus one more; loops that stop at RowCount - 1 skip that extra
                // row.
                dataGridView1.RowCount = i + 2;
                dataGridView2.RowCount = 1;

                // ii is the next dataGridView2 row to fill and is1 the next array_kol row; both
                // advance in name order, which ties grid rows to name ranges.
                int ii = 0;
                int is1 = 0;

                // array_kol[n, 0] and array_kol[n, 1] are the half-open range of dataGridView2
                // rows for the n-th name. Names with 3 and 2 traces get 0 to 3 and 3 to 5, because
                // each end is copied as the next start.
                int[,] array_kol = new int[200, 2];

                for (int el = 0; el <= i; el++)
                {
                    // Row el of dataGridView1 belongs to array_num[el]; amar_kol.position stores
                    // this row so values land back here after amar_kol is re-sorted.
                    dataGridView1[0, el].Value = array_num[el];
                }

                // kol is indexed by arm, trace within name, then name; zeroing it matters because
                // the mean loop stops at the first trace whose two arms are both zero.
                for (int ik = 0; ik < 200; ik++)
                {
                    for (int ss2 = 0; ss2 < 100; ss2++)
                    {
                        kol[0, ik, ss2] = 0;
                        kol[1, ik, ss2] = 0;
                    }
                }

                // First pass: measures each name's traces and writes one dataGridView2 row per
                // trace.
                for (int iii = 0; iii <= i; iii++)
                {

                    init();
                    Num_p = 0;

                    // -5 marks the end of tt and temp; homo1 starts as zeros so a trace does not
                    // inherit points left from the previous name.
                    for (int ix1 = 0; ix1 < 200; ix1++)
                    {
                        tt[0, ix1] = -5;
                        tt[1, ix1] = -5;
                        tt[2, ix1] = -5;

                        temp[0, ix1] = -5;
                        temp[1, ix1] = -5;
                        temp[2, ix1] = -5;


                        for (int ixx1 = 0; ixx1 < 100; ixx1++)
                        {
                            homo1[0, ix1, ixx1] = 0;
                            homo1[1, ix1, ixx1] = 0;
                            homo1[2, ix1, ixx1] = 0;
                        }


                    }

                    // Each matching trace's 200 points are copied from points1 page g[ii1].p into
                    // homo1 page Num_p; rows 0 and 1 are what linlen receives as coordinates, and
                    // row 2 is the point code tested below.
                    for (int ii1 = 0; ii1 < index; ii1++)
                    {
                        if (g[ii1].name == array_num[iii])
                        {
                            for (int ii2 = 0; ii2 < 200; ii2++)
                            {

                                homo1[0, ii2, Num_p] = points1[0, ii2, g[ii1].p];
                                homo1[1, ii2, Num_p] = points1[1, ii2, g[ii1].p];
                                homo1[2, ii2, Num_p] = points1[2, ii2, g[ii1].p];
                            }

                            Num_p++;
                        }
                    }

                    // Closes this name's row range and opens the next name's at the same value.
                    array_kol[is1, 1] = array_kol[is1, 0] + Num_p;
                    array_kol[is1 + 1, 0] = array_kol[is1, 1];
                    is1 = is1 + 1;

                    for (int ix1 = 0; ix1 < Num_p; ix1++)
                    {
                        E = 0;
                        Num_H = 0;

                        int il1 = -1, il2 = -1, il4 = -1;

                        int n = 0;

                        // n counts points before the first code-5 entry, capped at 200; that entry
                        // marks the trace's end, and the loops below use n as the point count.
                        for (int pi = 0; pi < 200 && homo1[2, pi, ix1] != 5; pi++)
                        {
                            n = n + 1;
                        }


                        // Keeps the last index of each of codes 1, 3 and 4, or -1 when the code is
                        // absent.
                        for (int pi = 0; pi < n; pi++)
                        {
                            if (homo1[2, pi, ix1] == 1)
                                il1 = pi;
                            else if (homo1[2, pi, ix1] == 3)
                                il2 = pi;
                            else if (homo1[2, pi, ix1] == 4)
                                il4 = pi;

                        }


                        for (int pi = 0; pi < 550; pi++)
                        {
                            ty[0, pi] = 0;
                            ty[1, pi] = 0;
                            ty[2, pi] = 0;
                        }



                        // A code-3 point after the code-1 point, or with no code-1 point at all
                        // (il1 stays -1), reverses the first n points so the code-3 point comes
                        // first: codes 0, 1, 0, 3 become 3, 0, 1, 0. The end marker at index n
                        // stays in place.
                        if (il2 != -1 && il1 < il2)
                        {
                            int pu = 0;
                            for (int pi = n - 1; pi >= 0; pi--)
                            {
                                ty[0, pu] = homo1[0, pi, ix1];
                                ty[1, pu] = homo1[1, pi, ix1];
                                ty[2, pu] = homo1[2, pi, ix1];
                                pu = pu + 1;
                            }

                            for (int pi = 0; pi < n; pi++)
                            {
                                homo1[0, pi, ix1] = ty[0, pi];
                                homo1[1, pi, ix1] = ty[1, pi];
                                homo1[2, pi, ix1] = ty[2, pi];
                            }

                        }

                        else if (il2 == -1 && il4 != -1 && il1 < il4)
                        {
                            // The same reversal, driven by a code-4 point, used only when no
                            // code-3 point exists.
                            int pu = 0;
                            for (int pi = n - 1; pi >= 0; pi--)
                            {
                                ty[0, pu] = homo1[0, pi, ix1];
                                ty[1, pu] = homo1[1, pi, ix1];
                                ty[2, pu] = homo1[2, pi, ix1];
                                pu = pu + 1;
                            }

                            for (int pi = 0; pi < n; pi++)
                            {
                                homo1[0, pi, ix1] = ty[0, pi];
                                homo1[1, pi, ix1] = ty[1, pi];
                                homo1[2, pi, ix1] = ty[2, pi];
                            }

                        }

                        else if (il2 == -1 && il4 == -1)
                        {
                            // dSum1 sums linlen over the segments from point 0 up to the first
                            // code-1 point, and dSum2 over the rest of the trace.
                            int dSum1 = 0, dSum2 = 0;
                            int pd = 0;


                            // A trace with no point coded 1 is measured whole, as the first arm.
                            for (; pd < (n - 1) && homo1[2, pd, ix1] != 1; pd++)
                            {
                                dSum1 = dSum1 + Convert.ToInt32(linlen(homo1[0, pd, ix1], homo1[1, pd, ix1], homo1[0, pd + 1, ix1], homo1[1, pd + 1, ix1]));


                            }

                            for (; pd < (n - 1); pd++)
                            {
                                dSum2 = dSum2 + Convert.ToInt32(linlen(homo1[0, pd, ix1], homo1[1, pd, ix1], homo1[0, pd + 1, ix1], homo1[1, pd + 1, ix1]));

                            }

                            // When the second part is longer, the trace is reversed so the longer
                            // part comes first before the measurement below repeats on the new
                            // order.
                            if (dSum2 > dSum1)
                            {
                                kol[0, ix1, iii] = dSum1;
                                kol[1, ix1, iii] = dSum2;

                                amar_kol[iii].name = array_num[iii];
                                amar_kol[iii].position = iii;

                                int pu = 0;
                                for (int pi = n - 1; pi >= 0; pi--)
                                {
                                    ty[0, pu] = homo1[0, pi, ix1];
                                    ty[1, pu] = homo1[1, pi, ix1];
                                    ty[2, pu] = homo1[2, pi, ix1];
                                    pu = pu + 1;
                                }

                                for (int pi = 0; pi < n; pi++)
                                {
                                    homo1[0, pi, ix1] = ty[0, pi];
                                    homo1[1, pi, ix1] = ty[1, pi];
                                    homo1[2, pi, ix1] = ty[2, pi];
                                }

                            }

                            else
                            {
                                kol[0, ix1, iii] = dSum2;
                                kol[1, ix1, iii] = dSum1;

                                amar_kol[iii].name = array_num[iii];
                                amar_kol[iii].position = iii;

                            }


                        }

                        // The lengths are measured again on the possibly reversed list; this
                        // measurement is the one written to kol and dataGridView2 for every trace.
                        int dSum11 = 0, dSum22 = 0;
                        int pe = 0;


                        for (; pe < (n - 1) && homo1[2, pe, ix1] != 1; pe++)
                        {
                            dSum11 = dSum11 + Convert.ToInt32(linlen(homo1[0, pe, ix1], homo1[1, pe, ix1], homo1[0, pe + 1, ix1], homo1[1, pe + 1, ix1]));


                        }

                        for (; pe < (n - 1); pe++)
                        {
                            dSum22 = dSum22 + Convert.ToInt32(linlen(homo1[0, pe, ix1], homo1[1, pe, ix1], homo1[0, pe + 1, ix1], homo1[1, pe + 1, ix1]));

                        }

                        // The smaller sum goes to kol[0] and the larger to kol[1]; on a tie dSum22
                        // lands in kol[0]. With dSum11 = 40 and dSum22 = 100 the row reads 100, 40
                        // and 140, each divided by nesbate_calib.
                        if (dSum22 > dSum11)
                        {
                            kol[0, ix1, iii] = dSum11;
                            kol[1, ix1, iii] = dSum22;

                            amar_kol[iii].name = array_num[iii];
                            amar_kol[iii].position = iii;

                            // A row is added before row ii is filled, so the grid keeps one
                            // unfilled row after the last trace.
                            dataGridView2.RowCount = dataGridView2.RowCount + 1;

                            dataGridView2[0, ii].Value = array_num[iii];
                            dataGridView2[1, ii].Value = dSum22 / nesbate_calib;
                            dataGridView2[2, ii].Value = dSum11 / nesbate_calib;
                            dataGridView2[3, ii].Value = (dSum22 + dSum11) / nesbate_calib;

                            ii++;


                        }

                        else
                        {
                            // Mirror of the branch above with the two sums swapped, so column 1
                            // still holds the larger length and column 2 the smaller.
                            kol[0, ix1, iii] = dSum22;
                            kol[1, ix1, iii] = dSum11;

                            amar_kol[iii].name = array_num[iii];
                            amar_kol[iii].position = iii;

                            dataGridView2.RowCount = dataGridView2.RowCount + 1;

                            dataGridView2[0, ii].Value = array_num[iii];
                            dataGridView2[1, ii].Value = dSum11 / nesbate_calib;
                            dataGridView2[2, ii].Value = dSum22 / nesbate_calib;
                            dataGridView2[3, ii].Value = (dSum22 + dSum11) / nesbate_calib;

                            ii++;

                        }

                    }

                }

                // Per-name integer means of the two arms from kol; aves is the shorter-arm mean
                // and avel the longer.
                for (int el = 0; el <= i; el++)
                {
                    int sum = 0;
                    int count = 0;
                    int count2 = 0;

                    // Counting stops at the first trace whose two arms are both zero.
                    for (int ik = 0; ik < 200 && (kol[0, ik, el] > 0 || kol[1, ik, el] > 0); ik++)
                    {
                        count = count + kol[0, ik, el];
                        count2 = count2 + kol[1, ik, el];
                        sum++;
                    }

                    if (sum > 0)
                    {

                        // Integer division truncates: short arms of 40 and 41 give 81 / 2 = 40.
                        amar_kol[el].avel = (count2 / sum);
                        amar_kol[el].aves = (count / sum);

                    }
                }

                // Bubble sort of amar_kol by avel + aves, largest first; all four fields move
                // together so position still names the grid row. Totals 100 then 150 become 150,
                // 100.
                amar amp = new amar();

                for (int el = 0; el < i; el++)
                {

                    for (int el2 = 0; el2 < i - el; el2++)
                    {
                        int prev = amar_kol[el2].aves + amar_kol[el2].avel;
                        int next = amar_kol[el2 + 1].aves + amar_kol[el2 + 1].avel;

                        if (prev < next)
                        {

                            amp.avel = amar_kol[el2].avel;
                            amp.aves = amar_kol[el2].aves;
                            amp.name = amar_kol[el2].name;
                            amp.position = amar_kol[el2].position;

                            amar_kol[el2].avel = amar_kol[el2 + 1].avel;
                            amar_kol[el2].aves = amar_kol[el2 + 1].aves;
                            amar_kol[el2].name = amar_kol[el2 + 1].name;
                            amar_kol[el2].position = amar_kol[el2 + 1].position;

                            amar_kol[el2 + 1].avel = amp.avel;
                            amar_kol[el2 + 1].aves = amp.aves;
                            amar_kol[el2 + 1].name = amp.name;
                            amar_kol[el2 + 1].position = amp.position;
                        }
                    }
                }


                // Row 0 holds letters A to H, and row 1 marks with "1" each letter that has a
                // name.
                string[,] array_num2 = new string[2, 26];

                for (int h = 0; h < 26; h++)
                {
                    array_num2[1, h] = null;
                }

                array_num2[0, 0] = "A";
                array_num2[0, 1] = "B";
                array_num2[0, 2] = "C";
                array_num2[0, 3] = "D";
                array_num2[0, 4] = "E";
                array_num2[0, 5] = "F";
                array_num2[0, 6] = "G";
                array_num2[0, 7] = "H";

                // The loop below checks letters A, B and C and rewrites array_num from index 0:
                // first the names ending in A by descending total, then B, then C. Entries from
                // acc onward keep what they held, and the drawing pass reads array_num in this new
                // order.
                int acc = 0;

                for (int el1 = 0; el1 < 3; el1++)
                {
                    for (int el = 0; el <= i; el++)
                    {
                        // Compares the name's last character with the one-letter string,
                        // case-sensitively under culture rules.
                        if (String.Compare(amar_kol[el].name, amar_kol[el].name.Length - 1, array_num2[0, el1], 0, 1) == 0)
                        {
                            array_num2[1, el1] = "1";
                            array_num[acc] = amar_kol[el].name;
                            acc = acc + 1;
                        }
                    }
                }

                int counteracc = 0;

                for (int h = 0; h < 26; h++)
                {
                    if (array_num2[1, h] == "1")
                        counteracc = counteracc + 1;
                }

                // Writes integer means divided by nesbate_calib into the row given by position,
                // not by h. Column 1 is the longer arm, 3 the shorter, 5 their sum, 7 long over
                // short, 9 short over long.
                for (int h = 0; h <= i; h++)
                {
                    dataGridView1[1, amar_kol[h].position].Value = amar_kol[h].avel / nesbate_calib;
                    dataGridView1[3, amar_kol[h].position].Value = amar_kol[h].aves / nesbate_calib;
                    dataGridView1[5, amar_kol[h].position].Value = (amar_kol[h].avel + amar_kol[h].aves) / nesbate_calib;
                    // The * 1.0 forces double division; a zero short mean gives an infinite ratio
                    // here, and 0 / 0 gives NaN.
                    dataGridView1[7, amar_kol[h].position].Value = Convert.ToSingle((amar_kol[h].avel * 1.0) / (amar_kol[h].aves));
                    dataGridView1[9, amar_kol[h].position].Value = Convert.ToSingle((amar_kol[h].aves * 1.0) / (amar_kol[h].avel));
                }

                // Reads the calibrated means back and multiplies by nesbate_calib to get
                // pixel-sized values rounded by Convert.ToInt32; max_point1 tracks the largest
                // long-arm mean and max_point2 the largest short-arm mean.
                int max_point1 = Convert.ToInt32(Convert.ToInt32(dataGridView1[1, 0].Value) * nesbate_calib);
                int max_point2 = Convert.ToInt32(Convert.ToInt32(dataGridView1[3, 0].Value) * nesbate_calib);

                // Starts at row 1 because row 0 seeded both maxima, and stops before the extra
                // row.
                for (int h = 1; h < dataGridView1.RowCount - 1; h++)
                {
                    int temp_point1 = Convert.ToInt32(Convert.ToInt32(dataGridView1[1, h].Value) * nesbate_calib);
                    int temp_point2 = Convert.ToInt32(Convert.ToInt32(dataGridView1[3, h].Value) * nesbate_calib);

                    if (temp_point1 > max_point1)
                        max_point1 = temp_point1;
                    if (temp_point2 > max_point2)
                        max_point2 = temp_point2;

                }

                // One scale step per 180 pixels of the largest short-arm mean, plus one so it is
                // at least 1: 900 gives 6, and 179 gives 1.
                int max_value = max_point2 / 180 + 1;

                // nesbat was reset to -1 at the top of the handler, so this assigns it on each
                // click.
                if (nesbat==-1)
                { nesbat = max_value; }

                // Each row leaves room for the longest arm scaled by nesbat plus 275 pixels;
                // max_point1 = 1200 with nesbat = 6 gives 475.
                int rowHeight = max_point1 / nesbat + 200 + 75;

                // Releases the previous bitmap before the new one replaces it.
                eb?.Dispose();
                // 150 pixels per name in the widest group and one row per group letter, plus
                // margins: widestGroup 3, two letters and rowHeight 475 give 451 by 980.
                eb = new Bitmap(widestGroup * 150 + 1, groupLetters.Length * rowHeight + 30);


                pictureBox3.Image = eb;

                // The horizontal bar is shown when the image is wider than 400 pixels.
                if (eb.Width > 400)
                    hScrollBar2.Visible = true;
                else
                    hScrollBar2.Visible = false;

                vScrollBar2.Maximum = eb.Height;

                dataGridView3.RowCount = 2;

                hScrollBar2.Maximum = eb.Width;

                // d1 copies each trace row from dataGridView2: column 1 the longer arm, 2 the
                // shorter, 3 their sum, all calibrated; column 0 stays 0.
                double[,] d1 = new double[index, 4];

                for (int gi = 0; gi < index; gi++)
                {
                    d1[gi, 1] = Convert.ToDouble(dataGridView2[1, gi].Value);
                    d1[gi, 2] = Convert.ToDouble(dataGridView2[2, gi].Value);
                    d1[gi, 3] = Convert.ToDouble(dataGridView2[3, gi].Value);
                }

                // Cleared after use; the drawing pass below writes kol and amar_kol again for each
                // name.
                for (int ii1 = 0; ii1 < 200; ii1++)
                {
                    for (int ii2 = 0; ii2 < 100; ii2++)
                    {
                        kol[0, ii1, ii2] = 0;
                        kol[1, ii1, ii2] = 0;
                    }
                }

                for (int ii1 = 0; ii1 < 200; ii1++)
                {
                    amar_kol[ii1].avel = 0;
                    amar_kol[ii1].aves = 0;
                    amar_kol[ii1].position = 0;
                    amar_kol[ii1].name = null;
                }

                // Sum over names of the mean total length; the relative-length loop uses it as 100
                // percent.
                double sumMeanTotals = 0;


                // Per-name statistics over that name's trace rows in d1. traceCount is at least 1.
                for (int el3 = 0; el3 <= i; el3++)
                {
                    // Number of dataGridView2 rows for this name.
                    int traceCount = array_kol[el3, 1] - array_kol[el3, 0];

                    double meanShort = 0;
                    double meanTotal = 0;
                    double sumShort = 0;
                    double sumTotal = 0;
                    double meanShortTotal = 0;
                    double sumShortLong = 0;
                    double meanLong = 0;
                    double meanLongShort = 0;
                    double meanShortLong = 0;

                    for (int is4 = array_kol[el3, 0]; is4 < array_kol[el3, 1]; is4++)
                    {
                        meanLong = d1[is4, 1] + meanLong;
                        meanLongShort = (d1[is4, 1] / d1[is4, 2]) + meanLongShort;
                        sumShort = d1[is4, 2] + sumShort;
                        sumShortLong = (d1[is4, 2] / d1[is4, 1]) + sumShortLong;
                        sumTotal = d1[is4, 3] + sumTotal;
                        meanShortTotal = (d1[is4, 2] / d1[is4, 3]) + meanShortTotal;
                    }

                    // The ratio sums become means the same way as the lengths, so meanShortTotal
                    // is the mean of short over total per trace, not the ratio of the two means.
                    meanShort = (sumShort / traceCount);
                    meanLong = meanLong / (traceCount);
                    meanTotal = (sumTotal / traceCount);
                    meanLongShort = (meanLongShort) / (traceCount);
                    meanShortTotal = (meanShortTotal) / (traceCount);
                    meanShortLong = (sumShortLong) / (traceCount);
                    sumMeanTotals = sumMeanTotals + meanTotal;

                    if (traceCount > 1)
                    {
                        double seShort = 0;
                        double seLong = 0;
                        double seShortTotal = 0;
                        double seShortLong = 0;
                        double seTotal = 0;
                        double seLongShort = 0;

                        for (int is4 = array_kol[el3, 0]; is4 < array_kol[el3, 1]; is4++)
                        {
                            seLong = seLong + Math.Pow(d1[is4, 1] - meanLong, 2);
                            seShort = seShort + Math.Pow(d1[is4, 2] - meanShort, 2);
                            seTotal = seTotal + Math.Pow(d1[is4, 3] - meanTotal, 2);
                            seLongShort = seLongShort + Math.Pow((d1[is4, 1] / d1[is4, 2]) - meanLongShort, 2);
                            seShortLong = seShortLong + Math.Pow((d1[is4, 2] / d1[is4, 1]) - meanShortLong, 2);
                            seShortTotal = seShortTotal + Math.Pow((d1[is4, 2] / d1[is4, 3]) - meanShortTotal, 2);
                        }


                        // Standard error as sample standard deviation over sqrt(n): totals 10 and
                        // 14 give mean 12, squared deviations 8, sqrt(8 / 1) = 2.83, divided by
                        // sqrt(2) gives 2.0.
                        seShort = Math.Sqrt(seShort / (traceCount - 1)) / Math.Sqrt(traceCount);
                        seLong = Math.Sqrt(seLong / (traceCount - 1)) / Math.Sqrt(traceCount);
                        seTotal = Math.Sqrt(seTotal / (traceCount - 1)) / Math.Sqrt(traceCount);
                        seShortTotal = Math.Sqrt(seShortTotal / (traceCount - 1)) / Math.Sqrt(traceCount);
                        seLongShort = Math.Sqrt(seLongShort / (traceCount - 1)) / Math.Sqrt(traceCount);
                        seShortLong = Math.Sqrt(seShortLong / (traceCount - 1)) / Math.Sqrt(traceCount);

                        dataGridView1[2, el3].Value = seLong;
                        dataGridView1[4, el3].Value = seShort;
                        dataGridView1[6, el3].Value = seTotal;
                        dataGridView1[8, el3].Value = seLongShort;
                        dataGridView1[10, el3].Value = seShortLong;
                        dataGridView1[16, el3].Value = seShortTotal;

                        // These double means from d1 replace the integer-based values written
                        // earlier in columns 1, 3 and 5; columns 7 and 9 keep the integer-based
                        // ratios.
                        dataGridView1[3, el3].Value = (meanShort);
                        dataGridView1[1, el3].Value = (meanLong);
                        dataGridView1[5, el3].Value = (meanTotal);

                        // Placeholders; the relative-length loop below fills columns 11 and 13.
                        dataGridView1[11, el3].Value = 0d;
                        dataGridView1[13, el3].Value = 0d;
                        dataGridView1[15, el3].Value = (meanShortTotal);
                    }
                    else
                    {
                        // With one trace there is no spread, so every standard-error column,
                        // including 12 and 14 for relative lengths, shows N_A.
                        dataGridView1[2, el3].Value = ("N_A");
                        dataGridView1[4, el3].Value = ("N_A");
                        dataGridView1[6, el3].Value = ("N_A");
                        dataGridView1[8, el3].Value = ("N_A");
                        dataGridView1[10, el3].Value = ("N_A");
                        dataGridView1[12, el3].Value = ("N_A");
                        dataGridView1[14, el3].Value = ("N_A");
                        dataGridView1[16, el3].Value = ("N_A");

                        // Column 5 is not rewritten here and keeps the integer-based total from
                        // earlier.
                        dataGridView1[3, el3].Value = (meanShort);
                        dataGridView1[1, el3].Value = (meanLong);
                        dataGridView1[15, el3].Value = (meanShortTotal);
                    }
                }

                for (int el3 = 0; el3 <= i; el3++)
                {
                    int traceCount = array_kol[el3, 1] - array_kol[el3, 0];

                    double meanRelTotal = 0;
                    double meanRelShort = 0;

                    for (int is4 = array_kol[el3, 0]; is4 < array_kol[el3, 1]; is4++)
                    {
                        // Each trace's total and short arm as a percentage of sumMeanTotals;
                        // totals 30 and 34 with sumMeanTotals 200 give 15 and 17, and a mean of
                        // 16.
                        meanRelTotal = (d1[is4, 3] / sumMeanTotals * 100) + meanRelTotal;
                        meanRelShort = (d1[is4, 2] / sumMeanTotals * 100) + meanRelShort;
                    }

                    meanRelTotal = (meanRelTotal) / (traceCount);
                    meanRelShort = (meanRelShort) / (traceCount);

                    double seRelTotal = 0;
                    double seRelShort = 0;

                    for (int is4 = array_kol[el3, 0]; is4 < array_kol[el3, 1]; is4++)
                    {
                        seRelTotal = seRelTotal + Math.Pow(d1[is4, 3] / sumMeanTotals * 100 - meanRelTotal, 2);
                        seRelShort = seRelShort + Math.Pow(d1[is4, 2] / sumMeanTotals * 100 - meanRelShort, 2);
                    }

                    // For a single trace this is 0 / 0, which is NaN in double arithmetic; the
                    // guard below keeps it out of the grid.
                    seRelTotal = Math.Sqrt(seRelTotal / (traceCount - 1)) / Math.Sqrt(traceCount);
                    seRelShort = Math.Sqrt(seRelShort / (traceCount - 1)) / Math.Sqrt(traceCount);

                    dataGridView1[11, el3].Value = meanRelTotal;
                    dataGridView1[13, el3].Value = meanRelShort;
                    // A single trace keeps the N_A written above.
                    if (traceCount > 1)
                    {
                        dataGridView1[12, el3].Value = seRelTotal;
                        dataGridView1[14, el3].Value = seRelShort;
                    }
                }

                // Classes each name by the long-to-short ratio in column 7: exactly 1 gives M,
                // above 1 up to 1.7 m, up to 3 sm, up to 7 st, above 7 t, so 2.5 gives sm and an
                // infinite ratio gives t.
                for (int el3 = 0; el3 <= i; el3++)
                {
                    double longShortRatio = Convert.ToDouble(dataGridView1[7, el3].Value);

                    if (longShortRatio == 1)
                        dataGridView1[17, el3].Value = "M";
                    else if (longShortRatio > 1 && longShortRatio <= 1.7)
                        dataGridView1[17, el3].Value = "m";
                    else if (longShortRatio > 1.7 && longShortRatio <= 3)
                        dataGridView1[17, el3].Value = "sm";
                    else if (longShortRatio > 3 && longShortRatio <= 7)
                        dataGridView1[17, el3].Value = "st";
                    else if (longShortRatio > 7)
                        dataGridView1[17, el3].Value = "t";

                    // A zero short-arm mean overrides the class with T, whatever the ratio
                    // matched.
                    if (Convert.ToDouble(dataGridView1[3, el3].Value) == 0)
                        dataGridView1[17, el3].Value = "T";

                }

                // Both start from row 0, then widen to the shortest and longest mean total.
                double shortestTotal = Convert.ToDouble(dataGridView1[5, 0].Value);
                double longestTotal = Convert.ToDouble(dataGridView1[5, 0].Value);

                // Whole-set sums over the per-name means: HCL totals the lengths, and A collects
                // (L - S) / (L + S), which is 0 for equal arms and nears 1 as S shrinks.
                double HCL = 0;
                double sumShortArms = 0;
                double sumLongArms = 0;
                double sumCI = 0;
                double A = 0;
                double sumShortLongRatios = 0;



                for (int el3 = 0; el3 <= i; el3++)
                {
                    double total = Convert.ToDouble(dataGridView1[5, el3].Value);
                    double shortArm = Convert.ToDouble(dataGridView1[3, el3].Value);
                    double longArm = Convert.ToDouble(dataGridView1[1, el3].Value);
                    HCL = HCL + total;
                    sumShortArms = sumShortArms + shortArm;
                    sumLongArms = sumLongArms + longArm;
                    if (total > longestTotal)
                        longestTotal = total;
                    if (total < shortestTotal)
                        shortestTotal = total;

                    sumCI = sumCI + Convert.ToDouble(dataGridView1[15, el3].Value);
                    A = A + (longArm - shortArm) / (longArm + shortArm);
                    sumShortLongRatios = sumShortLongRatios + (shortArm / longArm);

                }

                // Xi is the mean total length per name and Xci the mean of column 15, short over
                // total.
                double Xi = HCL / (i + 1);
                double Xci = sumCI / (i + 1);

                double sumSqTotal = 0;
                double sumSqCI = 0;

                for (int el3 = 0; el3 <= i; el3++)
                {
                    sumSqTotal = sumSqTotal + Math.Pow(Convert.ToDouble(dataGridView1[5, el3].Value) - Xi, 2);
                    sumSqCI = sumSqCI + Math.Pow(Convert.ToDouble(dataGridView1[15, el3].Value) - Xci, 2);

                }

                // Short and long arms as percentages of HCL; short sums of 30 against long sums of
                // 70 give TF 30 and AsK% 70.
                double TF = sumShortArms / HCL * 100;
                double AskP = sumLongArms / HCL * 100;
                // Shortest over longest mean total as a percentage: 2.0 against 5.0 gives 40.
                double SPercent = shortestTotal / longestTotal * 100;
                A = A / (i + 1);
                double XCA = A * 100;
                // One minus the mean short-to-long ratio; a ratio of 0.5 for every name gives 0.5.
                double A1 = 1 - (sumShortLongRatios / (i + 1));

                double CVci;
                double CVcl;

                double AI;
                double sdTotal;
                double A2;

                // Sample standard deviation with i, the name count minus one, as divisor; with a
                // single name sumSqTotal is 0 and 0 / 0 gives NaN, which then flows into CVcl, AI
                // and A2.
                sdTotal = Math.Sqrt(sumSqTotal / i);
                CVcl = sdTotal / Xi * 100;

                CVci = Math.Sqrt(sumSqCI / i);
                CVci = CVci / Xci * 100;

                // AI multiplies the two coefficients of variation, each already in percent, then
                // scales back by 100.
                AI = CVcl * CVci / 100;
                A2 = sdTotal / Xi;

                // Counts names whose long-to-short ratio in column 7 exceeds 2; the extra row
                // converts to 0 and never counts.
                float procent_p = 0;

                for (int j_p = 0; j_p < dataGridView1.RowCount; j_p++)
                {
                    if (Convert.ToSingle(dataGridView1[7, j_p].Value) > 2)
                    {
                        procent_p++;
                    }
                }

                // Percentage over the named rows only: 3 of 6 gives 50 and the digit 2.
                float procent_asimetri = (procent_p / (dataGridView1.RowCount - 1) * 100);
                string stebins = "";

                if (procent_asimetri == 0)
                    stebins = "1";
                else if (procent_asimetri>0 && procent_asimetri<=50)
                    stebins = "2";
                else if (procent_asimetri > 50 && procent_asimetri <= 99)
                    stebins = "3";
                else if (procent_asimetri == 100)
                    stebins = "4";

                // Longest over shortest mean total picks the letter: 5.2 over 2.0 = 2.6 gives B,
                // so with 50 percent above the result reads 2B.
                float maxxmin = Convert.ToSingle(longestTotal / shortestTotal);

                if (maxxmin < 2)
                    stebins = stebins + "A";
                else if (maxxmin >= 2 && maxxmin <= 4)
                    stebins = stebins + "B";
                else if (maxxmin > 4)
                    stebins = stebins + "C";

                // dataGridView3 has one column per index: row 0 holds the label and row 1 the
                // value as text.
                dataGridView3[0,0].Value = "HCL";
                dataGridView3[0, 1].Value = HCL.ToString();

                dataGridView3[1, 0].Value = "TF";
                dataGridView3[1, 1].Value = TF.ToString();
                dataGridView3[2, 0].Value = "AsK%";
                dataGridView3[2, 1].Value = AskP.ToString();
                dataGridView3[3, 0].Value = "S%";
                dataGridView3[3, 1].Value = SPercent.ToString();
                dataGridView3[4, 0].Value = "Xci";
                dataGridView3[4, 1].Value = Xci.ToString();
                dataGridView3[5, 0].Value = "A";
                dataGridView3[5, 1].Value = A.ToString();
                dataGridView3[6, 0].Value = "XcA";
                dataGridView3[6, 1].Value = XCA.ToString();
                dataGridView3[7, 0].Value = "CVcl";
                dataGridView3[7, 1].Value = CVcl.ToString();
                dataGridView3[8, 0].Value = "CVci";
                dataGridView3[8, 1].Value = CVci.ToString();
                dataGridView3[9, 0].Value = "AI";
                dataGridView3[9, 1].Value = AI.ToString();
                dataGridView3[10, 0].Value = "Stebbins";
                dataGridView3[10, 1].Value = stebins;
                dataGridView3[11, 0].Value = "A1";
                dataGridView3[11, 1].Value = A1.ToString();
                dataGridView3[12, 0].Value = "A2";
                dataGridView3[12, 1].Value = A2.ToString();

                // move1 is the x of the current name and starts at -60 so the first +80 step gives
                // 20; move2 is the row's reference y, move3 the running y while drawing, and move4
                // the y that label bottoms sit on.
                int move1 = -60;
                int move2 = 180;
                int move3 = 30;
                int move4 = rowHeight;


                // Second pass: builds and draws one averaged idiogram per name, in the
                // letter-grouped order of array_num.
                for (int iio = 0; iio <= i; iio++)
                {
                    init();

                    move1 = move1 + 80;
                    Num_p = 0;

                    for (int ix1 = 0; ix1 < 200; ix1++)
                    {
                        tt[0, ix1] = -5;
                        tt[1, ix1] = -5;
                        tt[2, ix1] = -5;

                        temp[0, ix1] = -5;
                        temp[1, ix1] = -5;
                        temp[2, ix1] = -5;

                        for (int ixx1 = 0; ixx1 < 100; ixx1++)
                        {
                            homo1[0, ix1, ixx1] = 0;
                            homo1[1, ix1, ixx1] = 0;
                            homo1[1, ix1, ixx1] = 0;
                        }
                    }

                    // Same grouping and copy as in the first pass.
                    for (int ii1 = 0; ii1 < index; ii1++)
                    {
                        if (g[ii1].name == array_num[iio])
                        {
                            for (int ii2 = 0; ii2 < 200; ii2++)
                            {

                                homo1[0, ii2, Num_p] = points1[0, ii2, g[ii1].p];
                                homo1[1, ii2, Num_p] = points1[1, ii2, g[ii1].p];
                                homo1[2, ii2, Num_p] = points1[2, ii2, g[ii1].p];
                            }

                            Num_p++;
                        }
                    }

                    for (int ix1 = 0; ix1 < Num_p; ix1++)
                    {
                        E = 0;
                        Num_H = 0;

                        int il1 = -1, il2 = -1, il4 = -1;

                        int n = 0;

                        for (int pi = 0; homo1[2, pi, ix1] != 5; pi++)
                        {
                            n = n + 1;
                        }


                        for (int pi = 0; pi < n; pi++)
                        {
                            if (homo1[2, pi, ix1] == 1)
                                il1 = pi;
                            else if (homo1[2, pi, ix1] == 3)
                                il2 = pi;
                            else if (homo1[2, pi, ix1] == 4)
                                il4 = pi;

                        }

                        for (int pi = 0; pi < 550; pi++)
                        {
                            ty[0, pi] = 0;
                            ty[1, pi] = 0;
                            ty[2, pi] = 0;
                        }

                        if (il2 != -1 && il1 < il2)
                        {
                            int pu = 0;
                            for (int pi = n - 1; pi >= 0; pi--)
                            {
                                ty[0, pu] = homo1[0, pi, ix1];
                                ty[1, pu] = homo1[1, pi, ix1];
                                ty[2, pu] = homo1[2, pi, ix1];
                                pu = pu + 1;
                            }

                            for (int pi = 0; pi < n; pi++)
                            {
                                homo1[0, pi, ix1] = ty[0, pi];
                                homo1[1, pi, ix1] = ty[1, pi];
                                homo1[2, pi, ix1] = ty[2, pi];
                            }

                        }

                        else if (il2 == -1 && il4 != -1 && il1 < il4)
                        {
                            int pu = 0;
                            for (int pi = n - 1; pi >= 0; pi--)
                            {
                                ty[0, pu] = homo1[0, pi, ix1];
                                ty[1, pu] = homo1[1, pi, ix1];
                                ty[2, pu] = homo1[2, pi, ix1];
                                pu = pu + 1;
                            }

                            for (int pi = 0; pi < n; pi++)
                            {
                                homo1[0, pi, ix1] = ty[0, pi];
                                homo1[1, pi, ix1] = ty[1, pi];
                                homo1[2, pi, ix1] = ty[2, pi];
                            }

                        }

                        else if (il2 == -1 && il4 == -1)
                        {
                            int dSum1 = 0, dSum2 = 0;
                            int pd = 0;


                            for (; pd < (n - 1) && homo1[2, pd, ix1] != 1; pd++)
                            {
                                dSum1 = dSum1 + Convert.ToInt32(linlen(homo1[0, pd, ix1], homo1[1, pd, ix1], homo1[0, pd + 1, ix1], homo1[1, pd + 1, ix1]));


                            }

                            for (; pd < (n - 1); pd++)
                            {
                                dSum2 = dSum2 + Convert.ToInt32(linlen(homo1[0, pd, ix1], homo1[1, pd, ix1], homo1[0, pd + 1, ix1], homo1[1, pd + 1, ix1]));

                            }

                            if (dSum2 > dSum1)
                            {
                                kol[0, ix1, iio] = dSum1;
                                kol[1, ix1, iio] = dSum2;
                                amar_kol[iio].name = array_num[iio];
                                amar_kol[iio].position = iio;

                                int pu = 0;
                                for (int pi = n - 1; pi >= 0; pi--)
                                {
                                    ty[0, pu] = homo1[0, pi, ix1];
                                    ty[1, pu] = homo1[1, pi, ix1];
                                    ty[2, pu] = homo1[2, pi, ix1];
                                    pu = pu + 1;
                                }

                                for (int pi = 0; pi < n; pi++)
                                {
                                    homo1[0, pi, ix1] = ty[0, pi];
                                    homo1[1, pi, ix1] = ty[1, pi];
                                    homo1[2, pi, ix1] = ty[2, pi];
                                }

                            }

                            else
                            {
                                kol[0, ix1, iio] = dSum2;
                                kol[1, ix1, iio] = dSum1;
                                amar_kol[iio].name = array_num[iio];
                                amar_kol[iio].position = iio;

                            }


                        }

                        // For each point, entries one and two past the end marker are checked for
                        // codes 1 and 3; a match with the current point's code adds one to Num_H
                        // and zeroes that entry so later points do not count it again.
                        for (int p = 0; p < n; p++)
                        {
                            if (homo1[2, n + 1, ix1] == 1 && homo1[2, p, ix1] == 1)
                            {
                                Num_H++;
                                homo1[2, n + 1, ix1] = 0;
                            }

                            if (homo1[2, n + 2, ix1] == 3 && homo1[2, p, ix1] == 3)
                            {
                                Num_H++;
                                homo1[2, n + 2, ix1] = 0;

                            }

                            // coloring receives each point with its successor, including the
                            // end-marker point after the last one, both codes and the trace index.
                            coloring(homo1[0, p, ix1], homo1[1, p, ix1], homo1[0, p + 1, ix1], homo1[1, p + 1, ix1], homo1[2, p, ix1], homo1[2, p + 1, ix1], ix1);
                        }

                        // Collapses e_a into t_a for this trace: neighbouring entries with the
                        // same code in row 1 become one run whose row-0 length is their sum.
                        // Lengths 3, 4, 5 with codes 0, 0, -1 give runs 7/0 and 5/-1; a -5 length
                        // ends the input.
                        int u = 0;
                        int j = 0;
                        while (e_a[0, j, ix1] != -5)
                        {
                            int x1 = j;
                            int runLength = 0;
                            // The inner loop stops at a code change or at code -5, and j then
                            // jumps past the whole run.
                            while ((e_a[1, x1, ix1] == e_a[1, j, ix1]) && (e_a[1, x1, ix1] != -5))
                            {
                                runLength = runLength + e_a[0, x1, ix1];
                                x1 = x1 + 1;
                            }

                            t_a[0, u, ix1] = runLength;
                            t_a[1, u, ix1] = e_a[1, j, ix1];
                            j = x1;
                            u = u + 1;
                        }

                    }

                    // Orients each trace's run list before the traces are merged.
                    for (int jj1 = 0; jj1 < Num_p; jj1++)
                    {
                        int runBalance = 0;
                        int side = 1;
                        int j11 = 0;

                        // runBalance is the number of code-0 runs before the first code -1 entry
                        // minus the number after it. Codes 0, -1, 0, 0 give 1 - 2 = -1, and the
                        // list is then reversed so the side with more code-0 runs comes first.
                        while (t_a[1, j11, jj1] != -5)
                        {
                            if (t_a[1, j11, jj1] == -1)
                                side = -1;
                            if (t_a[1, j11, jj1] == 0)
                                runBalance = runBalance + side;
                            j11++;
                        }

                        // Reverses the runs in place through ty: tv counts the runs, then they are
                        // written back from last to first, so runs a, b, c become c, b, a.
                        if (runBalance < 0)
                        {
                            int tv = 0;
                            for (int d12 = 0; d12 < 550; d12++)
                            {
                                ty[0, d12] = 0;
                                ty[1, d12] = 0;
                                ty[2, d12] = 0;
                            }

                            // Copies runs into ty until the -5 code that ends the list.
                            for (int d12 = 0; t_a[1, d12, jj1] != -5; d12++)
                            {
                                ty[0, d12] = t_a[0, d12, jj1];
                                ty[1, d12] = t_a[1, d12, jj1];
                                tv = tv + 1;
                            }

                            tv = tv - 1;
                            for (int d12 = 0; tv >= 0; d12++)
                            {
                                t_a[0, d12, jj1] = ty[0, tv];
                                t_a[1, d12, jj1] = ty[1, tv];
                                tv = tv - 1;
                            }
                        }
                    }

                    // Any later trace whose first run code differs from trace 0's is reversed, so
                    // the merge compares all traces from the same end.
                    int first_end = t_a[1, 0, 0];

                    for (int jj1 = 1; jj1 < Num_p; jj1++)
                    {
                        if (t_a[1, 0, jj1] != first_end)
                        {
                            int tv = 0;
                            for (int d12 = 0; d12 < 550; d12++)
                            {
                                ty[0, d12] = 0;
                                ty[1, d12] = 0;
                                ty[2, d12] = 0;
                            }

                            for (int d12 = 0; t_a[1, d12, jj1] != -5; d12++)
                            {
                                ty[0, d12] = t_a[0, d12, jj1];
                                ty[1, d12] = t_a[1, d12, jj1];
                                tv = tv + 1;
                            }

                            tv = tv - 1;
                            for (int d12 = 0; tv >= 0; d12++)
                            {
                                t_a[0, d12, jj1] = ty[0, tv];
                                t_a[1, d12, jj1] = ty[1, tv];
                                tv = tv - 1;
                            }
                        }
                    }

                    // Trace 0's runs seed both the profile tt and the working copy temp.
                    for (int h = 0; t_a[0, h, 0] != -5; h++)
                    {
                        tt[0, h] = t_a[0, h, 0];
                        tt[1, h] = t_a[1, h, 0];
                        temp[0, h] = t_a[0, h, 0];
                        temp[1, h] = t_a[1, h, 0];
                    }

                    // Merges traces 1 to Num_p - 1 into tt one at a time. temph counts extra
                    // profile entries consumed and temps extra trace entries, so j11 + temph walks
                    // tt while j11 + temps walks the trace.
                    for (int jj1 = 1; jj1 < Num_p; jj1++)
                    {
                        int to = 0;
                        int temph = 0;
                        int temps = 0;
                        int j11 = 0;

                        for (int ee1 = 0; ee1 < 200; ee1++)
                        {
                            temp[0, ee1] = -5;
                            temp[1, ee1] = -5;
                            temp[2, ee1] = -5;
                        }

                        while (t_a[0, j11 + temps, jj1] != -5)
                        {
                            temp[1, j11 + temph + temps] = t_a[1, j11 + temps, jj1];
                            // Running mean with the profile weighted by the jj1 traces already in
                            // it: profile 10 and trace 14 at jj1 = 1 give 12; at jj1 = 2, profile
                            // 12 and trace 9 give (24 + 9) / 3 = 11 by integer division.
                            temp[0, j11 + temph + temps] = ((tt[0, j11 + temph] * jj1) + t_a[0, j11 + temps, jj1]) / (jj1 + 1);


                            // When the next three codes agree, the runs line up and only this
                            // averaged entry is kept for the step.
                            if (t_a[1, j11 + 1 + temps, jj1] == tt[1, j11 + temph + 1] && t_a[1, j11 + 2 + temps, jj1] == tt[1, j11 + temph + 2] && t_a[1, j11 + 3 + temps, jj1] == tt[1, j11 + temph + 3])
                            {
                                j11 = j11 + 1;
                            }

                            else if (t_a[1, j11 + 3 + temps, jj1] < 0 || t_a[1, j11 + 2 + temps, jj1] < 0)
                            {
                                // Here the profile's next three runs are kept, rescaled against
                                // one trace run as in the example below; a non-positive profile
                                // code at this step first gets its own averaged entry.
                                j11 = j11 + 1;

                                to = tt[1, j11 + temph];
                                if (to <= 0)
                                {
                                    temp[1, j11 + temph + temps] = t_a[1, j11 + temps, jj1];
                                    temp[0, j11 + temph + temps] = ((tt[0, j11 + temph] * jj1) + t_a[0, j11 + temps, jj1]) / (jj1 + 1);
                                    j11 = j11 + 1;
                                }

                                // Example: profile lengths 6, 2 and 4 (profileSum = 12) against a
                                // trace length of 8 give meanLength = 10. The three become 5, 2 and 3
                                // after Convert.ToInt16 rounds 1.67 and 3.33.
                                double profileSum = ((tt[0, j11 + temph]) + (tt[0, j11 + temph + 1]) + (tt[0, j11 + temph + 2]));

                                int traceLength = t_a[0, j11 + temps, jj1];

                                double meanLength = (profileSum + traceLength) / 2;

                                // Row 2 marks the middle of the three runs with its code plus 1;
                                // for a code-0 run that is 1, which the drawing step paints grey
                                // instead of black.
                                temp[1, j11 + temph + temps] = tt[1, j11 + temph];
                                temp[1, j11 + temph + temps + 1] = tt[1, j11 + temph + 1];
                                temp[2, j11 + temph + temps + 1] = tt[1, j11 + temph + 1] + 1;
                                temp[1, j11 + temph + temps + 2] = tt[1, j11 + temph + 2];

                                temp[0, j11 + temph + temps] = Convert.ToInt16((tt[0, j11 + temph] * meanLength / profileSum));
                                temp[0, j11 + temph + temps + 1] = Convert.ToInt16((tt[0, j11 + temph + 1] * meanLength / profileSum));
                                temp[0, j11 + temph + temps + 2] = Convert.ToInt16((tt[0, j11 + temph + 2] * meanLength / profileSum));

                                // The profile consumed two entries beyond the one matched, so
                                // temph moves on by two.
                                temph = temph + 2;

                                j11 = j11 + 1;

                            }
                            else
                            {
                                // Mirror case, where the trace's next three runs stand against one
                                // profile run.
                                j11 = j11 + 1;
                                to = tt[1, j11 + temph];
                                if (to <= 0)
                                {
                                    temp[1, j11 + temph + temps] = t_a[1, j11 + temps, jj1];
                                    temp[0, j11 + temph + temps] = ((tt[0, j11 + temph] * jj1) + t_a[0, j11 + temps, jj1]) / (jj1 + 1);
                                    j11 = j11 + 1;
                                }

                                // Mirror case: the trace's three lengths are kept and scaled by
                                // meanLength / traceSum, so they sum to the mean of their own sum and
                                // the profile's single length.
                                double traceSum = ((t_a[0, j11 + temps, jj1]) + (t_a[0, j11 + temps + 1, jj1]) + (t_a[0, j11 + temps + 2, jj1]));
                                double profileLength = tt[0, j11 + temph];
                                double meanLength = (traceSum + profileLength) / 2;

                                temp[1, j11 + temph + temps] = t_a[1, j11 + temps, jj1];
                                temp[1, j11 + temph + temps + 1] = t_a[1, j11 + temps + 1, jj1];
                                temp[2, j11 + temph + temps + 1] = t_a[1, j11 + temps + 1, jj1] + 1;
                                temp[1, j11 + temph + temps + 2] = t_a[1, j11 + temps + 2, jj1];

                                temp[0, j11 + temph + temps] = Convert.ToInt16((t_a[0, j11 + temps, jj1] * meanLength / traceSum));
                                temp[0, j11 + temph + temps + 1] = Convert.ToInt16((t_a[0, j11 + temps + 1, jj1] * meanLength / traceSum));
                                temp[0, j11 + temph + temps + 2] = Convert.ToInt16((t_a[0, j11 + temps + 2, jj1] * meanLength / traceSum));

                                // The trace consumed two extra entries, so temps moves on by two.
                                temps = temps + 2;
                                j11 = j11 + 1;
                            }
                        }

                        // The merged list becomes the profile that the next trace is merged into.
                        for (int ee1 = 0; ee1 < 200; ee1++)
                        {
                            tt[0, ee1] = -5;
                            tt[1, ee1] = -5;
                            tt[2, ee1] = -5;
                        }

                        for (int d12 = 0; d12 < 200; d12++)
                        {
                            tt[0, d12] = temp[0, d12];
                            tt[1, d12] = temp[1, d12];
                            tt[2, d12] = temp[2, d12];
                        }
                    }

                    // edu_g receives the final profile.
                    for (int ee1 = 0; ee1 < 200; ee1++)
                    {
                        edu_g[0, ee1] = -5;
                        edu_g[1, ee1] = -5;
                        edu_g[2, ee1] = -5;
                    }

                    int jj12;
                    // Stops at the first -5 length, leaving jj12 as the entry count; with a single
                    // trace, temp still holds trace 0's runs.
                    for (jj12 = 0; temp[0, jj12] != -5; jj12++)
                    {
                        edu_g[0, jj12] = temp[0, jj12];
                        edu_g[1, jj12] = temp[1, jj12];
                        edu_g[2, jj12] = temp[2, jj12];
                    }


                    // sum1 is the length before the first code -1 run, and n3_b the length from
                    // that run on.
                    int sum1 = 0, n_b = 0;
                    int n3_b = 0, n4_b = 0;

                    n_b = 0;
                    while (n_b < jj12 && edu_g[1, n_b] != -1)
                    {
                        sum1 = sum1 + edu_g[0, n_b];
                        n_b = n_b + 1;
                    }

                    // n4_b is the entry count, and the loop below sums from the code -1 run to the
                    // end.
                    n4_b = jj12;

                    for (; n_b < n4_b; n_b++)
                    {
                        n3_b = n3_b + edu_g[0, n_b];
                    }

                    max_value = sum1 / 180 + 1;

                    if (nesbat == (-1))
                        nesbat = max_value;

                    // Starts drawing so that the part before the code -1 run ends at move2: move2
                    // = 180, sum1 = 600 and nesbat = 6 give a start of 80.
                    move3 = move2 - (sum1 / nesbat);



                    // If the part after the code -1 run is shorter, the profile is reversed so the
                    // shorter part is drawn first, and the start is set from n3_b / nesbat
                    // instead.
                    if (n3_b < sum1)
                    {
                        move3 = move2 - (n3_b / nesbat);

                        for (int n2 = 0; n2 < n4_b; n2++)
                        {
                            ty[0, n2] = edu_g[0, n4_b - n2 - 1];
                            ty[1, n2] = edu_g[1, n4_b - n2 - 1];
                            ty[2, n2] = edu_g[2, n4_b - n2 - 1];

                        }

                        for (int n2 = 0; n2 < n4_b; n2++)
                        {
                            edu_g[0, n2] = ty[0, n2];
                            edu_g[1, n2] = ty[1, n2];
                            edu_g[2, n2] = ty[2, n2];
                        }
                    }

                    // Band width in pixels is read from trackBar1.
                    int bandWidth = trackBar1.Value;


                    // t_mo stores markers to draw after the bands: marker code, x and y, with room
                    // for 100.
                    int[,] t_mo = new int[3, 100];


                    int count_dar = 0;

                    // Negative values in the length row act as flags: -3 moves the start up 10
                    // pixels and -4 shortens the preceding entry by 3. The scan stops at a length
                    // of -1.
                    for (int nm = 0; nm < 200 && edu_g[0, nm] != -1; nm++)
                    {
                        if (edu_g[0, nm] == -3)
                        {
                            move3 = move3 - 10;
                        }
                        if (edu_g[0, nm] == -4)
                        {
                            edu_g[0, nm - 1] = edu_g[0, nm - 1] - 3;
                        }
                    }

                    // Walks the entries top to bottom until a -5 length. Code 9 goes to mostatil
                    // in the colour of eb's top-left pixel, a code-0 entry flagged 1 in grey, and
                    // other code-0 entries in black. Codes -1 and -3 record a marker and leave a
                    // 10-pixel gap, and code -4 records a marker with no gap.
                    n_b = 0;
                    while (edu_g[0, n_b] != -5)
                    {

                        if (edu_g[1, n_b] == 9)
                        {
                            mostatil(move1, move3, edu_g[0, n_b] / nesbat, bandWidth, eb.GetPixel(0, 0));

                        }
                        else
                        {
                            if (edu_g[1, n_b] == 0 && edu_g[2, n_b] == 1)
                            {
                                mostatil(move1, move3, edu_g[0, n_b] / nesbat, bandWidth, Color.FromArgb(111, 111, 111));
                            }
                            else
                            {
                                if (edu_g[1, n_b] == 0)
                                {
                                    mostatil(move1, move3, edu_g[0, n_b] / nesbat, bandWidth, Color.Black);
                                }
                                else
                                {
                                    if (edu_g[1, n_b] == -1)
                                    {
                                        t_mo[0, count_dar] = -1;
                                        t_mo[1, count_dar] = move1;
                                        t_mo[2, count_dar] = move3;

                                        count_dar++;

                                        move3 = move3 + 10;

                                    }
                                    else
                                    {
                                        if (edu_g[1, n_b] == -3)
                                        {
                                            t_mo[0, count_dar] = -3;
                                            t_mo[1, count_dar] = move1;
                                            t_mo[2, count_dar] = move3;

                                            count_dar++;
                                            move3 = move3 + 10;
                                        }
                                        else
                                        {
                                            if (edu_g[1, n_b] == -4)
                                            {
                                                t_mo[0, count_dar] = -4;
                                                t_mo[1, count_dar] = move1;
                                                t_mo[2, count_dar] = move3;
                                                count_dar++;

                                            }

                                        }

                                    }
                                }
                            }



                        }

                        // Only non-negative lengths advance y, scaled by nesbat, so flag entries
                        // take no space.
                        if (edu_g[0, n_b] >= 0)
                            move3 = move3 + (edu_g[0, n_b] / nesbat);

                        n_b = n_b + 1;
                    }

                    // For a code -4 marker, mostatil1 is called twice in red, offset bandWidth / 5
                    // and 3 * bandWidth / 5 right of the marker x and 5 above its y. The label
                    // images are drawn inside this loop, once per recorded marker, and not at all
                    // when count_dar is 0.
                    for (int o = 0; o < count_dar; o++)
                    {
                        if (t_mo[0, o] == -4)
                        {
                            mostatil1(t_mo[1, o] + bandWidth / 5, t_mo[2, o] - 5, 10, bandWidth / 5, Color.Red);
                            mostatil1(t_mo[1, o] + 3 * bandWidth / 5, t_mo[2, o] - 5, 10, bandWidth / 5, Color.Red);
                        }

                        // The label is split into the name without its last character and that
                        // last character, each loaded from a PNG in the alphabet folder under the
                        // working directory.
                        Bitmap alfab = new Bitmap("alphabet/" + array_num[iio].Substring(0, array_num[iio].Length - 1) + ".png");

                        for (int il = 0; il < alfab.Width; il++)
                        {
                            for (int ll = 0; ll < alfab.Height; ll++)
                            {
                                Color scolor = alfab.GetPixel(il, ll);

                                // Only pixels with green below 150 are copied, which leaves a
                                // light background out; the first image sits 2 pixels left of
                                // move1 with its bottom at move4.
                                if (scolor.G < 150)
                                    eb.SetPixel(move1 + il - 2, move4 + ll -alfab.Height, scolor);
                            }
                        }
                        alfab.Dispose();

                        // The last character's image goes 20 pixels right of the first one, on the
                        // same bottom line.
                        alfab = new Bitmap("alphabet/" + array_num[iio].Substring(array_num[iio].Length - 1, 1) + ".png");

                        for (int il = 0; il < alfab.Width; il++)
                        {
                            for (int ll = 0; ll < alfab.Height; ll++)
                            {
                                Color scolor = alfab.GetPixel(il, ll);

                                if (scolor.G < 150)
                                    eb.SetPixel(move1 + il + 18, move4 + ll - alfab.Height, scolor);
                            }
                        }
                        alfab.Dispose();

                    }

                    // When the next name's last character differs, drawing moves to a new row
                    // rowHeight pixels lower, and x restarts at 20 after the next step of 80.
                    if (iio < i && string.Compare(array_num[iio], array_num[iio].Length - 1, array_num[iio + 1], array_num[iio + 1].Length - 1, 1) != 0)
                    {
                        move2 = move2 + rowHeight;
                        move4 = move4 + rowHeight;
                        move1 = -60;
                    }

                    // Hands the updated bitmap back to pictureBox3 after each name.
                    pictureBox3.Image = eb;

                }
            }
            else
                pictureBox3.Image = new Bitmap(500, 500);




            // With textBox1 empty, the calibration bar is skipped and the message below is shown
            // instead.
            if (textBox1.Text != "")
            {
                // The bar is five calibration units long in drawn pixels: nesbate_calib = 20 and
                // nesbat = 6 give 100 / 6 = 16.67, rounded to 17.
                int len2 = Convert.ToInt32(nesbate_calib * 5f / nesbat);
                // With nothing traced there is no idiogram to draw the bar on.
                if (index > 0)
                    rasm_calib(len2, eb.Width, eb.Height);
            }
            else
                MessageBox.Show("please calibratre.");



        }
    }
}
