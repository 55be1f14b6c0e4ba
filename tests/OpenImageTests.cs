/*
 * Checks the Open Image button (button1). A chosen image becomes a new tab whose picture box shows
 * it at its own size, while a cancel or a file that is no image adds no tab and leaves the page
 * count as it was. Each dialog is answered by a FormDriver.Answer timer, because PerformClick does
 * not return while the modal dialog is open.
 */
using System.Windows.Forms;
using Xunit;

namespace Edu.Tests
{
    public class OpenImageTests
    {
        [Fact]
        public void OpenImageAddsATabShowingTheChosenFile()
        {
            using (FormDriver d = new FormDriver())
            {
                PictureBox box = d.Open(FormDriver.MakePng(300, 200));

                TabControl tabs = d.Get<TabControl>("tabControl1");
                Assert.Single(tabs.TabPages);
                // The box sits directly on the new tab: its first control is the same instance
                // that Open returned.
                Assert.Same(box, tabs.TabPages[0].Controls[0]);
                Assert.Equal(300, box.Image.Width);
                Assert.Equal(200, box.Image.Height);
            }
        }

        [Fact]
        public void CancelledOpenAddsNoPage()
        {
            using (FormDriver d = new FormDriver())
            {
                FormDriver.Answer("Cancel");
                d.Press("button1");

                Assert.Empty(d.Get<TabControl>("tabControl1").TabPages);
                Assert.Equal(0, d.Get<int>("page"));

                // A cancel after an opened image loads nothing again.
                d.Open(FormDriver.MakePng(300, 200));
                FormDriver.Answer("Cancel");
                d.Press("button1");
                Assert.Single(d.Get<TabControl>("tabControl1").TabPages);
                // The count stays at 1: the cancel neither adds a tab nor loads the image again.
                Assert.Equal(1, d.Get<int>("page"));
            }
        }

        [Fact]
        public void AFileThatIsNoImageAddsNoPage()
        {
            using (FormDriver d = new FormDriver())
            {
                string path = FormDriver.NewPath("notes.txt");
                System.IO.File.WriteAllText(path, "not an image");
                // Once the file is chosen, the next dialog is the message saying so.
                Timer message = null;
                Timer open = FormDriver.Answer("Open", path);
                // Runs after Answer's own Tick handler. Once that timer has stopped, the file
                // dialog has been answered, so a second timer is started for the message box.
                open.Tick += (s, e) => { if (!open.Enabled) message = FormDriver.Answer("OK"); };
                d.Press("button1");

                // A stopped timer means a form other than Form1 came up and was answered with OK.
                Assert.False(message.Enabled);
                Assert.Empty(d.Get<TabControl>("tabControl1").TabPages);
                Assert.Equal(0, d.Get<int>("page"));
            }
        }
    }
}
