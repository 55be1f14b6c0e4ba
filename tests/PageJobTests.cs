/*
 * Drives tracing on opened pages and checks both the stored state and the drawn bitmaps. Clicks
 * fill points1, indexed as row (0 for x, 1 for y), point slot and trace. Segments between points
 * are drawn in Aqua onto the b1 bitmap whose index matches the picture box number, and that box
 * shows the same bitmap. Context-menu items mark points, and F with panel1 labels and closes a
 * trace. Undo, save, scroll, zoom and exit each get their own test.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Edu.Tests
{
    public class PageJobTests
    {
        [Fact]
        public void TraceStoresPointsAndDrawsSegments()
        {
            using (FormDriver d = FormDriver.OpenPage())
            {
                d.Click("pictureBox1", 100, 100);
                d.Click("pictureBox1", 100, 130);

                // Slot 1 holds the second click; slot 0 holds the first point of trace 0.
                Assert.Equal(100, d.Point(0, 1, 0));
                Assert.Equal(130, d.Point(1, 1, 0));
                // label8 shows 30, the span from (100,100) to (100,130).
                Assert.Equal("30", d.Get<Label>("label8").Text);
                // (100,115) lies halfway along that segment on the slot 1 bitmap.
                Assert.True(FormDriver.Is(Color.Aqua, d.Page(1).GetPixel(100, 115)));
                Assert.Same(d.Page(1), d.Get<PictureBox>("pictureBox1").Image);

                // A move with no click still updates the position labels: label4 for x and label6
                // for y.
                FormDriver.Raise(d.Get<PictureBox>("pictureBox1"), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 120, 140, 0));
                Assert.Equal("120", d.Get<Label>("label4").Text);
                Assert.Equal("140", d.Get<Label>("label6").Text);
            }
        }

        [Fact]
        public void MarksAreStoredDrawnAndListed()
        {
            using (FormDriver d = FormDriver.OpenPage())
            {
                d.Click("pictureBox1", 50, 50);
                d.Click("pictureBox1", 50, 80, MouseButtons.Right);
                d.Menu("cToolStripMenuItem");
                d.Click("pictureBox1", 50, 110);
                // heteroChoromosome and secondaryCantrication4ssrDNA are further mark items,
                // listed below as H and N.
                d.Menu("heteroChoromosomeToolStripMenuItem");
                d.Click("pictureBox1", 50, 140);
                d.Menu("secondaryCantrication4ssrDNAToolStripMenuItem");
                d.Click("pictureBox1", 50, 170);
                d.Menu("sStripMenuItem1");

                // Marker corners, beside the segments drawn through the points.
                Assert.True(FormDriver.Is(Color.Fuchsia, d.Page(1).GetPixel(48, 78)));
                // N's marker is MediumBlue, with its corner 2 px up and left of the point
                // (50,140), as C's Fuchsia corner is for (50,80).
                Assert.True(FormDriver.Is(Color.MediumBlue, d.Page(1).GetPixel(48, 138)));
                // After the S mark, the field l holds Red.
                Assert.Equal(Color.Red, d.Get<Color>("l"));

                d.Menu("endOfChromosomeToolStripMenuItem");
                // button9 lists the trace in listBox1: the unmarked first point as "click", then
                // each mark letter, and F for the end.
                d.Press("button9");
                Assert.Equal(new[] { "click", "C", "H", "N", "S", "F" }, d.Get<ListBox>("listBox1").Items.Cast<string>());
            }
        }

        [Fact]
        public void EndAndLabelStoresTheTraceAndStartsTheNext()
        {
            using (FormDriver d = FormDriver.OpenPage())
            {
                d.Click("pictureBox1", 60, 60);
                d.Click("pictureBox1", 60, 120);
                d.Click("pictureBox1", 200, 150);
                d.Menu("fToolStripMenuItem");
                // F opens panel1, which asks for the trace's number and letter.
                Assert.True(d.Get<Panel>("panel1").Visible);

                d.Get<TextBox>("textBox2").Text = "1";
                d.Get<ComboBox>("comboBox1").Text = "A";
                d.Press("button8");

                Assert.False(d.Get<Panel>("panel1").Visible);
                // Labelling closes the trace: index moves on to the next trace and pointer1
                // returns to slot 0.
                Assert.Equal(1, d.Get<int>("index"));
                Assert.Equal(0, d.Get<int>("pointer1"));
                // g[0] holds the name as number then letter, and num is 3 for the three clicks.
                Form1.fat trace = d.Get<Form1.fat[]>("g")[0];
                Assert.Equal("1A", trace.name);
                Assert.Equal(3, trace.num);
                // The number glyph at the last mouse position (200,150), the letter glyph right of it.
                Assert.NotEqual(0, FormDriver.Dark(d.Page(1), 200, 150, 16, 20));
                Assert.NotEqual(0, FormDriver.Dark(d.Page(1), 216, 150, 16, 20));

                d.Click("pictureBox1", 300, 60);
                // The next click starts trace 1 at slot 0, while trace 0's first x, 60, stays
                // stored.
                Assert.Equal(300, d.Point(0, 0, 1));
                Assert.Equal(60, d.Point(0, 0, 0));
            }
        }

        [Fact]
        public void UndoRebuildsThePageLessTheLastPoint()
        {
            using (FormDriver d = FormDriver.OpenPage())
            {
                d.Click("pictureBox1", 60, 60);
                d.Click("pictureBox1", 60, 120);
                d.Click("pictureBox1", 200, 150);
                d.Label("1", "A");
                d.Click("pictureBox1", 300, 60);
                d.Click("pictureBox1", 300, 100);
                d.Click("pictureBox1", 300, 140);

                // button4 removes the last point of the open trace.
                d.Press("button4");

                // pointer1 drops from 3 to 2, and slot 2 of trace 1 is zeroed.
                Assert.Equal(2, d.Get<int>("pointer1"));
                Assert.Equal(0, d.Point(0, 2, 1));
                // The page is redrawn from what is stored: the removed segment's midpoint is white
                // again, while the first segment, trace 0 and its two label glyphs remain.
                Assert.True(FormDriver.Is(Color.White, d.Page(1).GetPixel(300, 125)));
                Assert.True(FormDriver.Is(Color.Aqua, d.Page(1).GetPixel(300, 80)));
                Assert.True(FormDriver.Is(Color.Aqua, d.Page(1).GetPixel(60, 90)));
                Assert.NotEqual(0, FormDriver.Dark(d.Page(1), 200, 150, 32, 20));
                Assert.Same(d.Page(1), d.Get<PictureBox>("pictureBox1").Image);

                d.Menu("undoSegmentToolStripMenuItem");
                d.Menu("undoSegmentToolStripMenuItem");
                d.Menu("undoSegmentToolStripMenuItem");
                Assert.Equal(0, d.Get<int>("pointer1"));
                // Three more undos stop pointer1 at 0 and leave the finished trace 0 untouched;
                // its row 2, slot 198 entry still reads 3.
                Assert.Equal(3, d.Point(2, 198, 0));
                Assert.True(FormDriver.Is(Color.Aqua, d.Page(1).GetPixel(60, 90)));
            }
        }

        [Fact]
        public void SaveWritesTheTracedPageAsPng()
        {
            using (FormDriver d = FormDriver.OpenPage())
            {
                d.Click("pictureBox1", 100, 100);
                d.Click("pictureBox1", 100, 130);
                string path = FormDriver.NewPath("saved.png");
                // A cancelled Save dialog writes no file.
                FormDriver.Answer("Cancel");
                d.Press("button6");
                Assert.False(File.Exists(path));

                FormDriver.Answer("Save", path);
                d.Press("button6");

                byte[] head = File.ReadAllBytes(path);
                // The first four bytes are the PNG signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, head.Take(4));
                using (Bitmap saved = new Bitmap(path))
                    Assert.True(FormDriver.Is(Color.Aqua, saved.GetPixel(100, 115)));

                // A cancel after a save writes nothing to the file saved before.
                File.Delete(path);
                FormDriver.Answer("Cancel");
                d.Press("button6");
                Assert.False(File.Exists(path));
            }
        }

        [Fact]
        public void ScrollMovesEachPageByItsOwnChange()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Open(FormDriver.MakePng(1000, 700));
                // The second image goes into pictureBox2, so the two boxes scroll independently.
                d.Open(FormDriver.MakePng(1000, 700), "pictureBox2");
                HScrollBar h = d.Get<HScrollBar>("hScrollBar1");
                VScrollBar v = d.Get<VScrollBar>("vScrollBar1");

                // Entering a box selects the page that the shared scroll bars move.
                d.Enter("pictureBox1");
                h.Value = 40;
                FormDriver.Raise(h, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 40));
                v.Value = 30;
                FormDriver.Raise(v, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 30));
                d.Enter("pictureBox2");
                h.Value = 60;
                FormDriver.Raise(h, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 60));

                // Unscrolled, a box sits at x 3, so x becomes 3 minus the horizontal value and y
                // the negated vertical value. Page 2 received no vertical scroll, so its y stays
                // 0.
                Assert.Equal(new Point(3 - 40, -30), d.Get<PictureBox>("pictureBox1").Location);
                Assert.Equal(new Point(3 - 60, 0), d.Get<PictureBox>("pictureBox2").Location);
            }
        }

        [Fact]
        public void ZoomScalesTheBoxAndClicksKeepBitmapUnits()
        {
            using (FormDriver d = FormDriver.OpenPage())
            {
                PictureBox box = d.Get<PictureBox>("pictureBox1");
                d.Click("pictureBox1", 300, 200);

                // Zoom in doubles the box from 400 by 300 to 800 by 600.
                d.Menu("zoomInToolStripMenuItem");
                Assert.Equal(new Size(800, 600), box.Size);
                // (600, 400) lies past the bitmap's own size, inside the zoomed box.
                d.Click("pictureBox1", 600, 400);
                // The click at (600,400) on the doubled box is stored halved, as (300,200) in
                // bitmap pixels.
                Assert.Equal(300, d.Point(0, 1, 0));
                Assert.Equal(200, d.Point(1, 1, 0));

                d.Menu("zoomOutToolStripMenuItem");
                Assert.Equal(new Size(400, 300), box.Size);
                // Back at scale 1, box and bitmap pixels match, so (150,100) is stored with x 150
                // in slot 2.
                d.Click("pictureBox1", 150, 100);
                Assert.Equal(150, d.Point(0, 2, 0));
            }
        }

        [Fact]
        public void EachOpenedImageIsItsOwnPage()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Open(FormDriver.MakePng(400, 300));
                d.Open(FormDriver.MakePng(400, 300), "pictureBox2");
                // The third image goes into pictureBox9, so its bitmap sits in b1 slot 9: the slot
                // follows the box number, not the order of opening.
                PictureBox third = d.Open(FormDriver.MakePng(500, 300), "pictureBox9");

                Assert.Equal(3, d.Get<TabControl>("tabControl1").TabPages.Count);
                Assert.Equal(500, d.Page(9).Width);
                d.Enter("pictureBox9");
                d.Click("pictureBox9", 100, 100);
                d.Click("pictureBox9", 100, 130);
                d.Menu("cToolStripMenuItem");
                Assert.Same(d.Page(9), third.Image);
                // Clicks on pictureBox9 draw only on the slot 9 bitmap; pictureBox1 shows a
                // different bitmap, which is still white at the same spot.
                Assert.NotSame(d.Page(9), d.Get<PictureBox>("pictureBox1").Image);
                Assert.True(FormDriver.Is(Color.Aqua, d.Page(9).GetPixel(100, 115)));
                Assert.True(FormDriver.Is(Color.White, d.Page(1).GetPixel(100, 115)));
                d.Label("1", "A");

                // An undo on page 2 rebuilds every page and shows each in its own box.
                d.Enter("pictureBox2");
                // Page 2 is active and holds no points, yet after the undo page 9 keeps its drawn
                // trace.
                d.Press("button4");
                Assert.Same(d.Page(9), third.Image);
                Assert.Same(d.Page(1), d.Get<PictureBox>("pictureBox1").Image);
                Assert.True(FormDriver.Is(Color.Aqua, d.Page(9).GetPixel(100, 115)));
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            FormDriver d = new FormDriver();
            // The exit item closes the form and leaves it disposed.
            d.Menu("exitToolStripMenuItem");
            Assert.True(d.Form.IsDisposed);
        }
    }
}
