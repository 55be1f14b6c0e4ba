using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Edu.Tests
{
    /// <summary>Drives a shown Form1 through its own private handlers.</summary>
    public class FormDriver : IDisposable
    {
        public readonly Form1 Form;

        public FormDriver()
        {
            // The program reads alphabet/ from its working folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Form = new Form1();
            Form.Show();
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>Raises a control's event through its protected On... method, as Windows Forms does.</summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public void Press(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public void Menu(string item)
        {
            Get<ToolStripMenuItem>(item).PerformClick();
        }

        /// <summary>The mouse enters a page's picture box.</summary>
        public void Enter(string box)
        {
            Raise(Get<PictureBox>(box), "OnMouseEnter", EventArgs.Empty);
        }

        /// <summary>The mouse moves to (x, y) on the box and clicks there.</summary>
        public void Click(string box, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            Raise(Get<PictureBox>(box), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            Raise(Get<PictureBox>(box), "OnMouseClick", new MouseEventArgs(button, 1, x, y, 0));
        }

        /// <summary>Ends the open trace with F and labels it through panel1.</summary>
        public void Label(string number, string letter)
        {
            Menu("fToolStripMenuItem");
            Get<TextBox>("textBox2").Text = number;
            Get<ComboBox>("comboBox1").Text = letter;
            Press("button8");
        }

        public int Point(int row, int slot, int trace)
        {
            return Get<int[,,]>("points1")[row, slot, trace];
        }

        public Bitmap Page(int slot)
        {
            return Get<Bitmap[]>("b1")[slot];
        }

        /// <summary>Counts the opaque glyph-dark pixels (green below 150) in a rectangle of the bitmap.</summary>
        public static int Dark(Bitmap bitmap, int x, int y, int width, int height)
        {
            int n = 0;
            for (int i = x; i < x + width; i++)
                for (int j = y; j < y + height; j++)
                    if (bitmap.GetPixel(i, j).A == 255 && bitmap.GetPixel(i, j).G < 150)
                        n++;
            return n;
        }

        public static bool Is(Color expected, Color actual)
        {
            return expected.ToArgb() == actual.ToArgb();
        }

        /// <summary>Answers the next modal dialog: types path (when given) and presses button.</summary>
        public static Timer Answer(string button, string path = null)
        {
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (f is Form1)
                        continue;
                    timer.Stop();
                    if (path != null)
                        Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    Find<Button>(f, b => b.Text.Replace("&", "") == button).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T hit = c as T;
                if (hit != null && match(hit))
                    return hit;
                hit = Find(c, match);
                if (hit != null)
                    return hit;
            }
            return null;
        }

        /// <summary>A path in a new folder of its own: the Mono file dialog slows down on a crowded one.</summary>
        public static string NewPath(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "edu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>Writes a white PNG of the given size.</summary>
        public static string MakePng(int width, int height)
        {
            string path = NewPath("page.png");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics gr = Graphics.FromImage(bmp))
                    gr.Clear(Color.White);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>A shown form with one white page open and the mouse on it.</summary>
        public static FormDriver OpenPage(int width = 400, int height = 300)
        {
            FormDriver d = new FormDriver();
            d.Open(MakePng(width, height));
            d.Enter("pictureBox1");
            return d;
        }

        /// <summary>Opens an image through Open Image and returns its picture box.</summary>
        public PictureBox Open(string path, string box = "pictureBox1")
        {
            Answer("Open", path);
            Press("button1");
            return Get<PictureBox>(box);
        }
    }
}
