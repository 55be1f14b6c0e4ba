using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Edu.Tests
{
    public class AnalyzeTests
    {
        /// <summary>
        /// Traces a vertical chromosome at x through the given steps ("130C" is a click at y 130
        /// marked C from the context menu), then ends and labels it.
        /// </summary>
        static void Chromosome(FormDriver d, int x, string number, string letter, params string[] steps)
        {
            foreach (string step in steps)
            {
                char mark = step[step.Length - 1];
                d.Click("pictureBox1", x, int.Parse(step.TrimEnd('C', 'H', 'N', 'S')));
                if (mark == 'C')
                    d.Menu("cToolStripMenuItem");
                else if (mark == 'H')
                    d.Menu("hToolStripMenuItem");
                else if (mark == 'N')
                    d.Menu("nToolStripMenuItem");
                else if (mark == 'S')
                    d.Menu("sStripMenuItem1");
            }
            d.Label(number, letter);
        }

        /// <summary>
        /// Four names over letters A and B. 1A twice: long arm 90 px above C, short arms 60 and
        /// 62. 2A: long arm 100 with an H pair on it, short 50. 1B: N above C, long arm 80 below,
        /// short 70. 2B: S on the long arm of 150, short 50.
        /// </summary>
        static FormDriver Karyotype()
        {
            FormDriver d = FormDriver.OpenPage(800, 600);
            Chromosome(d, 50, "1", "A", "40", "130C", "190");
            Chromosome(d, 100, "1", "A", "40", "130C", "192");
            Chromosome(d, 200, "2", "A", "50", "80H", "110H", "150C", "200");
            Chromosome(d, 300, "1", "B", "50", "90N", "120C", "200");
            Chromosome(d, 400, "2", "B", "50", "100C", "230S", "250");
            return d;
        }

        /// <summary>Calibrate, a line from (500,100) to (500,200), given as 10 units.</summary>
        static void Calibrate(FormDriver d)
        {
            d.Press("button2");
            d.Click("pictureBox1", 500, 100);
            d.Click("pictureBox1", 500, 200);
            d.Get<TextBox>("textBox4").Text = "10";
            d.Press("button17");
        }

        static double Cell(FormDriver d, string grid, int column, int row)
        {
            return Convert.ToDouble(d.Get<DataGridView>(grid)[column, row].Value);
        }

        [Fact]
        public void CalibrateSetsPixelsPerUnit()
        {
            using (FormDriver d = FormDriver.OpenPage(800, 600))
            {
                d.Press("button2");
                d.Click("pictureBox1", 500, 100);
                d.Click("pictureBox1", 500, 200);
                Assert.Equal("100", d.Get<TextBox>("textBox1").Text);
                Assert.True(d.Get<Panel>("panel3").Visible);
                Assert.Equal(0, d.Get<int>("pointer1"));

                d.Get<TextBox>("textBox4").Text = "10";
                d.Press("button17");

                Assert.False(d.Get<Panel>("panel3").Visible);
                Assert.Equal(10f, d.Get<float>("nesbate_calib"));

                // Analyze with nothing traced yet shows an empty idiogram.
                d.Press("button10");
                Assert.Equal(new Size(500, 500), d.Get<PictureBox>("pictureBox3").Image.Size);
            }
        }

        [Fact]
        public void AnalyzeFillsTheGridsAndDrawsTheIdiogram()
        {
            using (FormDriver d = Karyotype())
            {
                Calibrate(d);
                d.Press("button10");

                // One row per trace, in units: name, longer arm, shorter arm, total.
                DataGridView perTrace = d.Get<DataGridView>("dataGridView2");
                Assert.Equal(6, perTrace.RowCount);
                Assert.Equal("1A", perTrace[0, 1].Value);
                Assert.Equal(new[] { 9, 6.2, 15.2 }, new[] { Cell(d, "dataGridView2", 1, 1), Cell(d, "dataGridView2", 2, 1), Cell(d, "dataGridView2", 3, 1) }, new Close());
                Assert.Equal("1B", perTrace[0, 3].Value);
                Assert.Equal(new[] { 8, 7.0, 15 }, new[] { Cell(d, "dataGridView2", 1, 3), Cell(d, "dataGridView2", 2, 3), Cell(d, "dataGridView2", 3, 3) }, new Close());

                // One row per name: 1A's means and standard errors over its two traces.
                DataGridView perName = d.Get<DataGridView>("dataGridView1");
                Assert.Equal(new object[] { "1A", "2A", "1B", "2B" }, new[] { perName[0, 0].Value, perName[0, 1].Value, perName[0, 2].Value, perName[0, 3].Value });
                Assert.Equal(new[] { 9, 0, 6.1, 0.1, 15.1, 0.1 }, new[] { 1, 2, 3, 4, 5, 6 }.Select(c => Cell(d, "dataGridView1", c, 0)), new Close());
                // L/S of the whole-pixel mean arms 90 / 61; relative length 15.1 of 65.1; S/T.
                Assert.Equal(new[] { 90 / 61.0, 61 / 90.0, 15.1 / 65.1 * 100, 6.1 / 65.1 * 100, (6 / 15.0 + 6.2 / 15.2) / 2 }, new[] { 7, 9, 11, 13, 15 }.Select(c => Cell(d, "dataGridView1", c, 0)), new Close());
                Assert.Equal("N_A", perName[2, 1].Value);
                Assert.Equal(new object[] { "m", "sm", "m", "sm" }, new[] { perName[17, 0].Value, perName[17, 1].Value, perName[17, 2].Value, perName[17, 3].Value });

                // Karyotype indices: names in row 0, values in row 1.
                DataGridView indices = d.Get<DataGridView>("dataGridView3");
                Assert.Equal("HCL", indices[0, 0].Value);
                Assert.Equal("A2", indices[12, 0].Value);
                Assert.Equal(new[] { 65.1, 23.1 / 65.1 * 100, 42 / 65.1 * 100, 75 }, new[] { 0, 1, 2, 3 }.Select(c => Cell(d, "dataGridView3", c, 1)), new Close());
                Assert.Equal("2A", indices[10, 1].Value);
                Assert.Equal(Cell(d, "dataGridView3", 7, 1) * Cell(d, "dataGridView3", 8, 1) / 100, Cell(d, "dataGridView3", 9, 1), 4);
                Assert.Equal(1 - (6.1 / 9 + 0.5 + 7 / 8.0 + 5 / 15.0) / 4, Cell(d, "dataGridView3", 11, 1), 4);

                // Idiogram: 2 names wide and 2 letter rows of 150 + 275 px, at 1 px per px.
                Bitmap idiogram = (Bitmap)d.Get<PictureBox>("pictureBox3").Image;
                Assert.Same(d.Get<Bitmap>("eb"), idiogram);
                Assert.Equal(new Size(301, 880), idiogram.Size);
                Assert.True(FormDriver.Is(Color.Black, idiogram.GetPixel(35, 120)));
                Assert.False(FormDriver.Is(Color.Black, idiogram.GetPixel(35, 150)));
                // 2A's H band is filled; 1A has none at that height.
                Assert.True(FormDriver.Is(Color.Black, idiogram.GetPixel(115, 245)));
                Assert.False(FormDriver.Is(Color.Black, idiogram.GetPixel(35, 245)));
                // 2B's 5S marks, the labels of row A, and the 5-unit scale bar (50 px).
                Assert.True(FormDriver.Is(Color.Red, idiogram.GetPixel(27, 741)));
                Assert.NotEqual(0, FormDriver.Dark(idiogram, 18, 405, 16, 20));
                Assert.NotEqual(0, FormDriver.Dark(idiogram, 38, 405, 16, 20));
                Assert.True(FormDriver.Is(Color.Black, idiogram.GetPixel(260, 15)));
                Assert.False(FormDriver.Is(Color.Black, idiogram.GetPixel(230, 15)));
            }
        }

        [Fact]
        public void AnalyzeBeforeCalibratingAsksForItAndWorksInPixels()
        {
            using (FormDriver d = Karyotype())
            {
                Timer message = FormDriver.Answer("OK");
                d.Press("button10");

                Assert.False(message.Enabled);
                Assert.Equal(90, Cell(d, "dataGridView1", 1, 0), 4);
                Assert.Equal(61, Cell(d, "dataGridView1", 3, 0), 4);
                Assert.Equal("2A", d.Get<DataGridView>("dataGridView3")[10, 1].Value);
                Bitmap idiogram = (Bitmap)d.Get<PictureBox>("pictureBox3").Image;
                Assert.Equal(new Size(301, 880), idiogram.Size);
                Assert.False(FormDriver.Is(Color.Black, idiogram.GetPixel(260, 15)));
            }
        }

        [Fact]
        public void ClassesFollowTheArmRatio()
        {
            using (FormDriver d = FormDriver.OpenPage(800, 600))
            {
                Chromosome(d, 50, "1", "A", "50", "100C", "150");
                Chromosome(d, 150, "2", "A", "50", "130C", "150");
                Chromosome(d, 250, "1", "B", "20", "180C", "200");
                Chromosome(d, 350, "2", "B", "50", "150C");
                Calibrate(d);
                d.Press("button10");

                DataGridView perName = d.Get<DataGridView>("dataGridView1");
                Assert.Equal(new object[] { "M", "st", "t", "T" }, new[] { perName[17, 0].Value, perName[17, 1].Value, perName[17, 2].Value, perName[17, 3].Value });
                // Three of four have L/S above 2; longest over shortest total is 18 / 10.
                Assert.Equal("3A", d.Get<DataGridView>("dataGridView3")[10, 1].Value);
            }
        }

        [Fact]
        public void ATraceWithoutCentromereIsMeasuredAsOneArm()
        {
            using (FormDriver d = FormDriver.OpenPage(800, 600))
            {
                // 1A has an N point and no C; 2A has no mark at all.
                Chromosome(d, 50, "1", "A", "40", "100N", "160");
                Chromosome(d, 150, "2", "A", "40", "140");
                Calibrate(d);
                d.Press("button10");

                Assert.Equal(new[] { 12, 0, 12.0 }, new[] { 1, 2, 3 }.Select(c => Cell(d, "dataGridView2", c, 0)), new Close());
                Assert.Equal(new[] { 10, 0, 10.0 }, new[] { 1, 2, 3 }.Select(c => Cell(d, "dataGridView2", c, 1)), new Close());
                DataGridView perName = d.Get<DataGridView>("dataGridView1");
                Assert.Equal(new object[] { "T", "T" }, new[] { perName[17, 0].Value, perName[17, 1].Value });
            }
        }

        [Fact]
        public void TracesOfOneNameMergeBandByBand()
        {
            using (FormDriver d = FormDriver.OpenPage(800, 600))
            {
                // Both: 90 px to C, then 110 px with N 70 px past C. The first has an H band on
                // each side of C.
                Chromosome(d, 50, "1", "A", "40", "60H", "80H", "130C", "150H", "170H", "200N", "240");
                Chromosome(d, 150, "1", "A", "40", "130C", "200N", "240");
                Calibrate(d);
                d.Press("button10");

                // The merged profile keeps the lengths both traces share: 200 px in all.
                int[,] merged = d.Get<int[,]>("edu_g");
                int total = 0;
                for (int band = 0; merged[0, band] != -5; band++)
                    total += Math.Max(merged[0, band], 0);
                Assert.Equal(200, total);
            }
        }

        [Fact]
        public void IdiogramScrollBarsMoveThePicture()
        {
            using (FormDriver d = new FormDriver())
            {
                HScrollBar h = d.Get<HScrollBar>("hScrollBar2");
                VScrollBar v = d.Get<VScrollBar>("vScrollBar2");
                h.Value = 50;
                FormDriver.Raise(h, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 50));
                v.Value = 40;
                FormDriver.Raise(v, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 40));

                Assert.Equal(new Point(-50, -40), d.Get<PictureBox>("pictureBox3").Location);
            }
        }

        /// <summary>Compares figures to four decimals: the grids hold float arithmetic.</summary>
        class Close : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double x, double y)
            {
                return Math.Abs(x - y) < 1e-4;
            }

            public int GetHashCode(double x)
            {
                return 0;
            }
        }
    }
}
