using System;
using System.Windows.Forms;
using System.Drawing;

namespace Edu
{
    public partial class Form1 : Form
    {
        // Field declarations
        private int x1, x2, y1, y2;

        private TabPage tabPage1, tabPage2, tabPage9, tabPage4, tabPage5, tabPage6, tabPage7, tabPage8;
        private PictureBox pictureBox1, pictureBox2, pictureBox9, pictureBox4, pictureBox5, pictureBox6, pictureBox7, pictureBox8;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nToolStripMenuItem;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sStripMenuItem1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.HScrollBar hScrollBar2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.VScrollBar vScrollBar2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userPreferenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoSegmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoChoromosomeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem heteroChoromosomeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centromereToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem secondaryCantrication4ssrDNAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem srDNAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endOfChromosomeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomFacToolStripMenuItem;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column30;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column31;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column32;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column33;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column34;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column35;

        private amar[] amar_kol = new amar[550];
        private int[,,] kol = new int[2, 200, 100];
        private fat[] g = new fat[200];
        private fat[] g0 = new fat[200];
        private int index = 0;
        private int activetab = 0;

        public Form1()
        {
            InitializeComponent();
        }

        private Color l;
        private Color lh;
        private Color ln;
        private Color lb;
        private int position_a_x;
        private int position_a_y;
        private Bitmap eb;

        private double[] m_zoom = new double[10];

        private Bitmap[] b1 = new Bitmap[50];
        private Bitmap[] b = new Bitmap[50];

        // Task 0 Define New Arrayes
        private int[,,] points1 = new int[3, 200, 100];
        private int[,,] points0 = new int[3, 200, 100];
        private int[,,] homo1 = new int[3, 200, 100];
        private int[,,] e_a = new int[2, 200, 100];
        private int[,,] t_a = new int[2, 200, 100];
        private int[,] tt = new int[3, 200];
        private int[,] edu_g = new int[3, 200];
        private int[,] temp = new int[3, 200];

        public struct amar
        {
            public string haft;
            public string noekafto;
            public int x;
            public int y;
            public int no;
            public int ch;
            public int nm;
            public int pointer;
            public int n_arm;
        }

        public struct fat
        {
            public int nz;
            public int no;
            public int ch;
        }

        private int pointer1 = 0;

        private int page = 0; // Start of Page Index

        private double zooom = 1;

        private char[] _alpha = new char[26];

        private int calib = 0;

        private int fx = 0;
        private int fy = 0;
        private int lx = 0;
        private int ly = 0;
        private int hh = 0;
        private int avaz = 0;
        private int avaz3 = 0;
        private int pre1 = 0;
        private int pre2 = 0;
        private int pre3 = 0;
        private int pre4 = 0;
        private int pre5 = 0;
        private int pre6 = 0;
        private int pre7 = 0;
        private int pre8 = 0;
        private int pre11 = 0;
        private int pre12 = 0;
        private int pre13 = 0;
        private int pre14 = 0;
        private int pre15 = 0;
        private int pre16 = 0;
        private int pre17 = 0;
        private int pre18 = 0;
        private float nesbate_calib = 1;
        private int Num_H = 0;
        private int E = 0;
        private int nesbat = 0;
        private int cli = -1;
        private int p1 = 0;
        private int p5 = 0;
        private int kr = 1;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            for (int k = 65; k < 91; k++)
            {
                _alpha[k - 65] = Convert.ToChar(k);
            }

            lb = Color.Aqua;
            lh = Color.Red;
            ln = Color.Green;
            l = lb;

            openFileDialog1.Filter = "All Files | *.*";
            openFileDialog1.ShowDialog();
            string filename = openFileDialog1.FileName;

            if (openFileDialog1.FileName != "openFileDialog1")
            {
                page = page + 1;
                if (page == 1)
                {
                    b[1] = new Bitmap(filename);
                    this.pictureBox1 = new PictureBox();

                    if (b[1].Width > 900 && b[1].Height > 600)
                    {
                        hScrollBar1.Maximum = b[1].Width - 900;
                        vScrollBar1.Maximum = b[1].Height - 600;
                    }

                    this.tabPage1 = new TabPage();
                    this.tabControl1.Controls.Add(this.tabPage1);
                    this.tabPage1.Controls.Add(pictureBox1);
                    this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
                    pictureBox1.ContextMenuStrip = contextMenuStrip1;
                    this.tabPage1.Location = new System.Drawing.Point(4, 22);
                    this.tabPage1.Name = "tabPage1";
                    this.tabPage1.Padding = new System.Windows.Forms.Padding(0);
                    this.tabPage1.Size = new System.Drawing.Size(b[1].Width, b[1].Height);
                    this.tabPage1.TabIndex = 2;
                    this.tabPage1.Text = filename.Split('\\')[filename.Split('\\').Length - 1].ToString();
                    this.tabPage1.UseVisualStyleBackColor = true;
                    this.pictureBox1.Image = global::Edu.Properties.Resources.Tulips;
                    this.pictureBox1.Location = new System.Drawing.Point(3, 0);
                    this.pictureBox1.Name = "pictureBox1";
                    this.pictureBox1.Size = new System.Drawing.Size(b[1].Width, b[1].Height);
                    this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.pictureBox1.TabIndex = 8;
                    this.pictureBox1.TabStop = false;
                    this.pictureBox1.MouseClick += new MouseEventHandler(this.pictureBox1_MouseClick);
                    this.pictureBox1.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
                    this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
                    this.pictureBox1.Image = b[1];
                    b1[1] = new Bitmap(pictureBox1.Image);
                }
                else if (page == 2)
                {
                    b[2] = new Bitmap(filename);
                    this.pictureBox2 = new PictureBox();
                    hScrollBar1.Maximum = b[2].Width - 900;
                    vScrollBar1.Maximum = b[2].Height - 600;

                    this.tabPage2 = new TabPage();
                    this.tabControl1.Controls.Add(this.tabPage2);
                    this.tabPage2.Controls.Add(this.pictureBox2);
                    this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
                    pictureBox2.ContextMenuStrip = contextMenuStrip1;
                    this.tabPage2.Location = new System.Drawing.Point(4, 22);
                    this.tabPage2.Name = "tabPage2";
                    this.tabPage2.Padding = new System.Windows.Forms.Padding(0);
                    this.tabPage2.Size = new System.Drawing.Size(b[2].Width, b[2].Height);
                    this.tabPage2.TabIndex = 2;
                    this.tabPage2.Text = filename.Split('\\')[filename.Split('\\').Length - 1].ToString();
                    this.tabPage2.UseVisualStyleBackColor = true;
                    this.pictureBox2.Image = global::Edu.Properties.Resources.Tulips;
                    this.pictureBox2.Location = new System.Drawing.Point(3, 0);
                    this.pictureBox2.Name = "pictureBox2";
                    this.pictureBox2.Size = new System.Drawing.Size(b[2].Width, b[2].Height);
                    this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.pictureBox2.TabIndex = 8;
                    this.pictureBox2.TabStop = false;
                    this.pictureBox2.MouseClick += new MouseEventHandler(this.pictureBox2_MouseClick);
                    this.pictureBox2.MouseEnter += new EventHandler(this.pictureBox2_MouseEnter);
                    this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
                    this.pictureBox2.Image = b[2];
                    b1[2] = new Bitmap(pictureBox2.Image);
                }
                else if (page == 3)
                {
                    b[9] = new Bitmap(filename);
                    this.pictureBox9 = new PictureBox();
                    hScrollBar1.Maximum = b[9].Width - 900;
                    vScrollBar1.Maximum = b[9].Height - 600;

                    this.tabPage9 = new TabPage();
                    this.tabControl1.Controls.Add(this.tabPage9);
                    this.tabPage9.Controls.Add(this.pictureBox9);
                    this.tabPage9.Margin = new System.Windows.Forms.Padding(0);
                    pictureBox9.ContextMenuStrip = contextMenuStrip1;
                    this.tabPage9.Location = new System.Drawing.Point(2, 22);
                    this.tabPage9.Name = "tabPage9";
                    this.tabPage9.Padding = new System.Windows.Forms.Padding(0);
                    this.tabPage9.Size = new System.Drawing.Size(b[9].Width, b[9].Height);
                    this.tabPage9.TabIndex = 9;
                    this.tabPage9.Text = filename.Split('\\')[filename.Split('\\').Length - 1].ToString();
                    this.tabPage9.UseVisualStyleBackColor = true;
                    this.pictureBox9.Image = global::Edu.Properties.Resources.Tulips;
                    this.pictureBox9.Location = new System.Drawing.Point(3, 0);
                    this.pictureBox9.Name = "pictureBox9";
                    this.pictureBox9.Size = new System.Drawing.Size(b[9].Width, b[9].Height);
                    this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.pictureBox9.TabIndex = 8;
                    this.pictureBox9.TabStop = false;
                    this.pictureBox9.MouseClick += new MouseEventHandler(this.pictureBox9_MouseClick);
                    this.pictureBox9.MouseEnter += new EventHandler(this.pictureBox9_MouseEnter);
                    this.pictureBox9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox9_MouseMove);
                    this.pictureBox9.Image = b[9];
                    b1[9] = new Bitmap(pictureBox9.Image);
                }
                else if (page == 4)
                {
                    b[4] = new Bitmap(filename);
                    this.pictureBox4 = new PictureBox();
                    hScrollBar1.Maximum = b[4].Width - 900;
                    vScrollBar1.Maximum = b[4].Height - 600;

                    this.tabPage4 = new TabPage();
                    this.tabControl1.Controls.Add(this.tabPage4);
                    this.tabPage4.Controls.Add(this.pictureBox4);
                    this.tabPage4.Margin = new System.Windows.Forms.Padding(0);
                    pictureBox4.ContextMenuStrip = contextMenuStrip1;
                    this.tabPage4.Location = new System.Drawing.Point(4, 22);
                    this.tabPage4.Name = "tabPage4";
                    this.tabPage4.Padding = new System.Windows.Forms.Padding(0);
                    this.tabPage4.Size = new System.Drawing.Size(b[4].Width, b[4].Height);
                    this.tabPage4.TabIndex = 4;
                    this.tabPage4.Text = filename.Split('\\')[filename.Split('\\').Length - 1].ToString();
                    this.tabPage4.UseVisualStyleBackColor = true;
                    this.pictureBox4.Image = global::Edu.Properties.Resources.Tulips;
                    this.pictureBox4.Location = new System.Drawing.Point(3, 0);
                    this.pictureBox4.Name = "pictureBox4";
                    this.pictureBox4.Size = new System.Drawing.Size(b[4].Width, b[4].Height);
                    this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.pictureBox4.TabIndex = 8;
                    this.pictureBox4.TabStop = false;
                    this.pictureBox4.MouseClick += new MouseEventHandler(this.pictureBox4_MouseClick);
                    this.pictureBox4.MouseEnter += new EventHandler(this.pictureBox4_MouseEnter);
                    this.pictureBox4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox4_MouseMove);
                    this.pictureBox4.Image = b[4];
                    b1[4] = new Bitmap(pictureBox4.Image);
                }
                else if (page == 5)
                {
                    b[5] = new Bitmap(filename);
                    this.pictureBox5 = new PictureBox();
                    hScrollBar1.Maximum = b[5].Width - 900;
                    vScrollBar1.Maximum = b[5].Height - 600;

                    this.tabPage5 = new TabPage();
                    this.tabControl1.Controls.Add(this.tabPage5);
                    this.tabPage5.Controls.Add(this.pictureBox5);
                    this.tabPage5.Margin = new System.Windows.Forms.Padding(0);
                    pictureBox5.ContextMenuStrip = contextMenuStrip1;
                    this.tabPage5.Location = new System.Drawing.Point(5, 22);
                    this.tabPage5.Name = "tabPage5";
                    this.tabPage5.Padding = new System.Windows.Forms.Padding(0);
                    this.tabPage5.Size = new System.Drawing.Size(b[5].Width, b[5].Height);
                    this.tabPage5.TabIndex = 5;
                    this.tabPage5.Text = filename.Split('\\')[filename.Split('\\').Length - 1].ToString();
                    this.tabPage5.UseVisualStyleBackColor = true;
                    this.pictureBox5.Image = global::Edu.Properties.Resources.Tulips;
                    this.pictureBox5.Location = new System.Drawing.Point(3, 0);
                    this.pictureBox5.Name = "pictureBox5";
                    this.pictureBox5.Size = new System.Drawing.Size(b[5].Width, b[5].Height);
                    this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.pictureBox5.TabIndex = 8;
                    this.pictureBox5.TabStop = false;
                    this.pictureBox5.MouseClick += new MouseEventHandler(this.pictureBox5_MouseClick);
                    this.pictureBox5.MouseEnter += new EventHandler(this.pictureBox5_MouseEnter);
                    this.pictureBox5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox5_MouseMove);
                    this.pictureBox5.Image = b[5];
                    b1[5] = new Bitmap(pictureBox5.Image);
                }
                else if (page == 6)
                {
                    b[6] = new Bitmap(filename);
                    this.pictureBox6 = new PictureBox();
                    hScrollBar1.Maximum = b[6].Width - 900;
                    vScrollBar1.Maximum = b[6].Height - 600;

                    this.tabPage6 = new TabPage();
                    this.tabControl1.Controls.Add(this.tabPage6);
                    this.tabPage6.Controls.Add(this.pictureBox6);
                    this.tabPage6.Margin = new System.Windows.Forms.Padding(0);
                    pictureBox6.ContextMenuStrip = contextMenuStrip1;
                    this.tabPage6.Location = new System.Drawing.Point(6, 22);
                    this.tabPage6.Name = "tabPage6";
                    this.tabPage6.Padding = new System.Windows.Forms.Padding(0);
                    this.tabPage6.Size = new System.Drawing.Size(b[6].Width, b[6].Height);
                    this.tabPage6.TabIndex = 6;
                    this.tabPage6.Text = filename.Split('\\')[filename.Split('\\').Length - 1].ToString();
                    this.tabPage6.UseVisualStyleBackColor = true;
                    this.pictureBox6.Image = global::Edu.Properties.Resources.Tulips;
                    this.pictureBox6.Location = new System.Drawing.Point(3, 0);
                    this.pictureBox6.Name = "pictureBox6";
                    this.pictureBox6.Size = new System.Drawing.Size(b[6].Width, b[6].Height);
                    this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.pictureBox6.TabIndex = 8;
                    this.pictureBox6.TabStop = false;
                    this.pictureBox6.MouseClick += new MouseEventHandler(this.pictureBox6_MouseClick);
                    this.pictureBox6.MouseEnter += new EventHandler(this.pictureBox6_MouseEnter);
                    this.pictureBox6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox6_MouseMove);
                    this.pictureBox6.Image = b[6];
                    b1[6] = new Bitmap(pictureBox6.Image);
                }
                else if (page == 7)
                {
                    b[7] = new Bitmap(filename);
                    this.pictureBox7 = new PictureBox();
                    hScrollBar1.Maximum = b[7].Width - 900;
                    vScrollBar1.Maximum = b[7].Height - 600;

                    this.tabPage7 = new TabPage();
                    this.tabControl1.Controls.Add(this.tabPage7);
                    this.tabPage7.Controls.Add(this.pictureBox7);
                    this.tabPage7.Margin = new System.Windows.Forms.Padding(0);
                    pictureBox7.ContextMenuStrip = contextMenuStrip1;
                    this.tabPage7.Location = new System.Drawing.Point(7, 22);
                    this.tabPage7.Name = "tabPage7";
                    this.tabPage7.Padding = new System.Windows.Forms.Padding(0);
                    this.tabPage7.Size = new System.Drawing.Size(b[7].Width, b[7].Height);
                    this.tabPage7.TabIndex = 7;
                    this.tabPage7.Text = filename.Split('\\')[filename.Split('\\').Length - 1].ToString();
                    this.tabPage7.UseVisualStyleBackColor = true;
                    this.pictureBox7.Image = global::Edu.Properties.Resources.Tulips;
                    this.pictureBox7.Location = new System.Drawing.Point(3, 0);
                    this.pictureBox7.Name = "pictureBox7";
                    this.pictureBox7.Size = new System.Drawing.Size(b[7].Width, b[7].Height);
                    this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.pictureBox7.TabIndex = 8;
                    this.pictureBox7.TabStop = false;
                    this.pictureBox7.MouseClick += new MouseEventHandler(this.pictureBox7_MouseClick);
                    this.pictureBox7.MouseEnter += new EventHandler(this.pictureBox7_MouseEnter);
                    this.pictureBox7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox7_MouseMove);
                    this.pictureBox7.Image = b[7];
                    b1[7] = new Bitmap(pictureBox7.Image);
                }
                else if (page == 8)
                {
                    b[8] = new Bitmap(filename);
                    this.pictureBox8 = new PictureBox();
                    hScrollBar1.Maximum = b[8].Width - 900;
                    vScrollBar1.Maximum = b[8].Height - 600;

                    this.tabPage8 = new TabPage();
                    this.tabControl1.Controls.Add(this.tabPage8);
                    this.tabPage8.Controls.Add(this.pictureBox8);
                    this.tabPage8.Margin = new System.Windows.Forms.Padding(0);
                    pictureBox8.ContextMenuStrip = contextMenuStrip1;
                    this.tabPage8.Location = new System.Drawing.Point(8, 22);
                    this.tabPage8.Name = "tabPage8";
                    this.tabPage8.Padding = new System.Windows.Forms.Padding(0);
                    this.tabPage8.Size = new System.Drawing.Size(b[8].Width, b[8].Height);
                    this.tabPage8.TabIndex = 8;
                    this.tabPage8.Text = filename.Split('\\')[filename.Split('\\').Length - 1].ToString();
                    this.tabPage8.UseVisualStyleBackColor = true;
                    this.pictureBox8.Image = global::Edu.Properties.Resources.Tulips;
                    this.pictureBox8.Location = new System.Drawing.Point(3, 0);
                    this.pictureBox8.Name = "pictureBox8";
                    this.pictureBox8.Size = new System.Drawing.Size(b[8].Width, b[8].Height);
                    this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.pictureBox8.TabIndex = 8;
                    this.pictureBox8.TabStop = false;
                    this.pictureBox8.MouseClick += new MouseEventHandler(this.pictureBox8_MouseClick);
                    this.pictureBox8.MouseEnter += new EventHandler(this.pictureBox8_MouseEnter);
                    this.pictureBox8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox8_MouseMove);
                    this.pictureBox8.Image = b[8];
                    b1[8] = new Bitmap(pictureBox8.Image);
                }
            }

            button5.BackColor = l;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            calib = 1;
        }

        public double linlen(int x1, int y1, int x2, int y2)
        {
            double d = 0;
            double id = ((x1 - x2) * (x1 - x2)) + ((y1 - y2) * (y1 - y2));
            d = Math.Sqrt(id);
            return d;
        }

        public void line(int x1, int y1, int x2, int y2, int n_page)
        {
            double m = x2 - x1;
            if (m == 0)
                m = .001;

            double c = (y2 - y1) / m;

            double i = 0;
            double j = 0;

            if (x1 < x2)
            {
                for (i = x1; i <= x2; i++)
                {
                    j = c * i - c * x1 + y1;
                    b1[n_page].SetPixel(Convert.ToInt32(i), Convert.ToInt32(j), l);
                    b1[n_page].SetPixel(Convert.ToInt32(i), Convert.ToInt32(j) + 1, l);
                }
            }
            else
            {
                for (i = x2; i <= x1; i++)
                {
                    j = c * i - c * x1 + y1;
                    b1[n_page].SetPixel(Convert.ToInt32(i), Convert.ToInt32(j), l);
                    b1[n_page].SetPixel(Convert.ToInt32(i), Convert.ToInt32(j) + 1, l);
                }
            }

            if (c == 0)
                c = .001;

            double h = 0, k = 0;
            if (y1 < y2)
            {
                for (h = y1; h <= y2; h++)
                {
                    k = (h + c * x1 - y1) / c;
                    b1[n_page].SetPixel(Convert.ToInt32(k), Convert.ToInt32(h), l);
                    b1[n_page].SetPixel(Convert.ToInt32(k) + 1, Convert.ToInt32(h), l);
                }
            }
            else
            {
                for (h = y2; h <= y1; h++)
                {
                    k = (h + c * x1 - y1) / c;
                    b1[n_page].SetPixel(Convert.ToInt32(k), Convert.ToInt32(h), l);
                    b1[n_page].SetPixel(Convert.ToInt32(k) + 1, Convert.ToInt32(h), l);
                }
            }

            pic_refresh();
        }
    }
}
