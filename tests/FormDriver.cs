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

        public void Set(string field, object value)
        {
            typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public void Call(string handler, EventArgs e = null)
        {
            MethodInfo m = typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                m.Invoke(Form, new object[] { null, e ?? EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Answers the next modal dialog: types path (when given) and presses button.</summary>
        public static void Answer(string button, string path = null)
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

        /// <summary>Writes a white PNG of the given size into the temp folder.</summary>
        public static string MakePng(int width, int height)
        {
            string path = Path.Combine(Path.GetTempPath(), "edu-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics gr = Graphics.FromImage(bmp))
                    gr.Clear(Color.White);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Opens an image through Open Image and returns its picture box.</summary>
        public PictureBox Open(string path, string box = "pictureBox1")
        {
            Answer("Open", path);
            Call("button1_Click");
            return Get<PictureBox>(box);
        }
    }
}
