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
            for (int i = 0; i < m_zoom.Length; i++)
                m_zoom[i] = 1;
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
            public string name;
            public int position;
            public int avel;
            public int aves;
        }

        public struct fat
        {
            public int nz;
            public int no;
            public int ch;
            public string name;
            public int num;
            public int p;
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.heteroChoromosomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centromereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondaryCantrication4ssrDNAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.srDNAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endOfChromosomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button10 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button8 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button17 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.hScrollBar2 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editeToolStripMenuItem,
            this.imageToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1645, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editeToolStripMenuItem
            // 
            this.editeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoSegmentToolStripMenuItem,
            this.heteroChoromosomeToolStripMenuItem,
            this.centromereToolStripMenuItem,
            this.secondaryCantrication4ssrDNAToolStripMenuItem,
            this.srDNAToolStripMenuItem,
            this.endOfChromosomeToolStripMenuItem});
            this.editeToolStripMenuItem.Name = "editeToolStripMenuItem";
            this.editeToolStripMenuItem.Text = "Edit";
            // 
            // undoSegmentToolStripMenuItem
            // 
            this.undoSegmentToolStripMenuItem.Name = "undoSegmentToolStripMenuItem";
            this.undoSegmentToolStripMenuItem.Text = "Undo Segment";
            this.undoSegmentToolStripMenuItem.Click += new System.EventHandler(this.button4_Click);
            // 
            // heteroChoromosomeToolStripMenuItem
            // 
            this.heteroChoromosomeToolStripMenuItem.Name = "heteroChoromosomeToolStripMenuItem";
            this.heteroChoromosomeToolStripMenuItem.Text = "Hetero Chromosome";
            this.heteroChoromosomeToolStripMenuItem.Click += new System.EventHandler(this.hToolStripMenuItem_Click);
            // 
            // centromereToolStripMenuItem
            // 
            this.centromereToolStripMenuItem.Name = "centromereToolStripMenuItem";
            this.centromereToolStripMenuItem.Text = "Centromere";
            this.centromereToolStripMenuItem.Click += new System.EventHandler(this.cToolStripMenuItem_Click);
            // 
            // secondaryCantrication4ssrDNAToolStripMenuItem
            // 
            this.secondaryCantrication4ssrDNAToolStripMenuItem.Name = "secondaryCantrication4ssrDNAToolStripMenuItem";
            this.secondaryCantrication4ssrDNAToolStripMenuItem.Text = "Secondary Constriction (45S rDNA)";
            this.secondaryCantrication4ssrDNAToolStripMenuItem.Click += new System.EventHandler(this.nToolStripMenuItem_Click);
            // 
            // srDNAToolStripMenuItem
            // 
            this.srDNAToolStripMenuItem.Name = "srDNAToolStripMenuItem";
            this.srDNAToolStripMenuItem.Text = "5S rDNA";
            this.srDNAToolStripMenuItem.Click += new System.EventHandler(this.sStripMenuItem1_Click);
            // 
            // endOfChromosomeToolStripMenuItem
            // 
            this.endOfChromosomeToolStripMenuItem.Name = "endOfChromosomeToolStripMenuItem";
            this.endOfChromosomeToolStripMenuItem.Text = "End of Chromosome";
            this.endOfChromosomeToolStripMenuItem.Click += new System.EventHandler(this.fToolStripMenuItem_Click);
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem});
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Text = "Image";
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Text = "Zoom In";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cToolStripMenuItem,
            this.hToolStripMenuItem,
            this.nToolStripMenuItem,
            this.sStripMenuItem1,
            this.fToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // cToolStripMenuItem
            // 
            this.cToolStripMenuItem.Name = "cToolStripMenuItem";
            this.cToolStripMenuItem.Text = "C";
            this.cToolStripMenuItem.Click += new System.EventHandler(this.cToolStripMenuItem_Click);
            // 
            // hToolStripMenuItem
            // 
            this.hToolStripMenuItem.Name = "hToolStripMenuItem";
            this.hToolStripMenuItem.Text = "H";
            this.hToolStripMenuItem.Click += new System.EventHandler(this.hToolStripMenuItem_Click);
            // 
            // nToolStripMenuItem
            // 
            this.nToolStripMenuItem.Name = "nToolStripMenuItem";
            this.nToolStripMenuItem.Text = "N";
            this.nToolStripMenuItem.Click += new System.EventHandler(this.nToolStripMenuItem_Click);
            // 
            // sStripMenuItem1
            // 
            this.sStripMenuItem1.Name = "sStripMenuItem1";
            this.sStripMenuItem1.Text = "S";
            this.sStripMenuItem1.Click += new System.EventHandler(this.sStripMenuItem1_Click);
            // 
            // fToolStripMenuItem
            // 
            this.fToolStripMenuItem.Name = "fToolStripMenuItem";
            this.fToolStripMenuItem.Text = "F";
            this.fToolStripMenuItem.Click += new System.EventHandler(this.fToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(10, 70);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(908, 626);
            this.tabControl1.TabIndex = 1;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(10, 698);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(908, 17);
            this.hScrollBar1.TabIndex = 2;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Location = new System.Drawing.Point(920, 70);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 626);
            this.vScrollBar1.TabIndex = 3;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 32);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 28);
            this.button1.TabIndex = 4;
            this.button1.Text = "Open Image";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(105, 32);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 28);
            this.button2.TabIndex = 5;
            this.button2.Text = "Calibrate";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(190, 36);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(110, 20);
            this.textBox1.TabIndex = 6;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(305, 32);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(70, 28);
            this.button4.TabIndex = 7;
            this.button4.Text = "Undo";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(380, 32);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(28, 28);
            this.button5.TabIndex = 8;
            this.button5.UseVisualStyleBackColor = false;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(413, 32);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(85, 28);
            this.button6.TabIndex = 9;
            this.button6.Text = "Save Image";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(503, 32);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(85, 28);
            this.button9.TabIndex = 10;
            this.button9.Text = "List Points";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(593, 32);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(75, 28);
            this.button10.TabIndex = 11;
            this.button10.Text = "Analyze";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(680, 39);
            this.label3.Name = "label3";
            this.label3.Text = "X:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(700, 39);
            this.label4.Name = "label4";
            this.label4.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(745, 39);
            this.label5.Name = "label5";
            this.label5.Text = "Y:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(765, 39);
            this.label6.Name = "label6";
            this.label6.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(810, 39);
            this.label9.Name = "label9";
            this.label9.Text = "Length:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(860, 39);
            this.label8.Name = "label8";
            this.label8.Text = "0";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(940, 28);
            this.trackBar1.Maximum = 60;
            this.trackBar1.Minimum = 10;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(200, 40);
            this.trackBar1.TabIndex = 12;
            this.trackBar1.TickFrequency = 5;
            this.trackBar1.Value = 30;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Location = new System.Drawing.Point(200, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(180, 105);
            this.panel1.TabIndex = 13;
            this.panel1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Number";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(70, 9);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(95, 20);
            this.textBox2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Letter";
            // 
            // comboBox1
            // 
            this.comboBox1.Items.AddRange(new object[] {
            "A",
            "B",
            "C"});
            this.comboBox1.Location = new System.Drawing.Point(70, 40);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(95, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(70, 70);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(95, 25);
            this.button8.TabIndex = 2;
            this.button8.Text = "OK";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.textBox4);
            this.panel3.Controls.Add(this.button17);
            this.panel3.Location = new System.Drawing.Point(200, 300);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(220, 105);
            this.panel3.TabIndex = 14;
            this.panel3.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 10);
            this.label10.Name = "label10";
            this.label10.Text = "Real length of the line";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 43);
            this.label11.Name = "label11";
            this.label11.Text = "Length:";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(70, 40);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(135, 20);
            this.textBox4.TabIndex = 0;
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(70, 70);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(135, 25);
            this.button17.TabIndex = 1;
            this.button17.Text = "OK";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Location = new System.Drawing.Point(945, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 626);
            this.panel2.TabIndex = 15;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // hScrollBar2
            // 
            this.hScrollBar2.Location = new System.Drawing.Point(945, 698);
            this.hScrollBar2.Name = "hScrollBar2";
            this.hScrollBar2.Size = new System.Drawing.Size(400, 17);
            this.hScrollBar2.TabIndex = 16;
            this.hScrollBar2.Visible = false;
            this.hScrollBar2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar2_Scroll);
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.Location = new System.Drawing.Point(1347, 70);
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(17, 626);
            this.vScrollBar2.TabIndex = 17;
            this.vScrollBar2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar2_Scroll);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14});
            this.dataGridView2.Location = new System.Drawing.Point(1370, 70);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new System.Drawing.Size(270, 645);
            this.dataGridView2.TabIndex = 18;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Name";
            this.Column11.Name = "Column11";
            this.Column11.Width = 60;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Long arm";
            this.Column12.Name = "Column12";
            this.Column12.Width = 70;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Short arm";
            this.Column13.Name = "Column13";
            this.Column13.Width = 70;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Total";
            this.Column14.Name = "Column14";
            this.Column14.Width = 70;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column15,
            this.Column3,
            this.Column16,
            this.Column4,
            this.Column17,
            this.Column5,
            this.Column18,
            this.Column6,
            this.Column19,
            this.Column7,
            this.Column20,
            this.Column8,
            this.Column21,
            this.Column9,
            this.Column22,
            this.Column10});
            this.dataGridView1.Location = new System.Drawing.Point(140, 722);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(1500, 140);
            this.dataGridView1.TabIndex = 19;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Name";
            this.Column1.Name = "Column1";
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Long arm";
            this.Column2.Name = "Column2";
            this.Column2.Width = 85;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "SE";
            this.Column15.Name = "Column15";
            this.Column15.Width = 85;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Short arm";
            this.Column3.Name = "Column3";
            this.Column3.Width = 85;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "SE";
            this.Column16.Name = "Column16";
            this.Column16.Width = 85;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Total";
            this.Column4.Name = "Column4";
            this.Column4.Width = 85;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "SE";
            this.Column17.Name = "Column17";
            this.Column17.Width = 85;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "L/S";
            this.Column5.Name = "Column5";
            this.Column5.Width = 85;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "SE";
            this.Column18.Name = "Column18";
            this.Column18.Width = 85;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "S/L";
            this.Column6.Name = "Column6";
            this.Column6.Width = 85;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "SE";
            this.Column19.Name = "Column19";
            this.Column19.Width = 85;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Relative length";
            this.Column7.Name = "Column7";
            this.Column7.Width = 85;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "SE";
            this.Column20.Name = "Column20";
            this.Column20.Width = 85;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Relative short arm";
            this.Column8.Name = "Column8";
            this.Column8.Width = 85;
            // 
            // Column21
            // 
            this.Column21.HeaderText = "SE";
            this.Column21.Name = "Column21";
            this.Column21.Width = 85;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "S/Total";
            this.Column9.Name = "Column9";
            this.Column9.Width = 85;
            // 
            // Column22
            // 
            this.Column22.HeaderText = "SE";
            this.Column22.Name = "Column22";
            this.Column22.Width = 85;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Class";
            this.Column10.Name = "Column10";
            this.Column10.Width = 60;
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.ColumnHeadersVisible = false;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column23,
            this.Column24,
            this.Column25,
            this.Column26,
            this.Column27,
            this.Column28,
            this.Column29,
            this.Column30,
            this.Column31,
            this.Column32,
            this.Column33,
            this.Column34,
            this.Column35});
            this.dataGridView3.Location = new System.Drawing.Point(140, 868);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.Size = new System.Drawing.Size(1500, 62);
            this.dataGridView3.TabIndex = 20;
            // 
            // Column23
            // 
            this.Column23.Name = "Column23";
            // 
            // Column24
            // 
            this.Column24.Name = "Column24";
            // 
            // Column25
            // 
            this.Column25.Name = "Column25";
            // 
            // Column26
            // 
            this.Column26.Name = "Column26";
            // 
            // Column27
            // 
            this.Column27.Name = "Column27";
            // 
            // Column28
            // 
            this.Column28.Name = "Column28";
            // 
            // Column29
            // 
            this.Column29.Name = "Column29";
            // 
            // Column30
            // 
            this.Column30.Name = "Column30";
            // 
            // Column31
            // 
            this.Column31.Name = "Column31";
            // 
            // Column32
            // 
            this.Column32.Name = "Column32";
            // 
            // Column33
            // 
            this.Column33.Name = "Column33";
            // 
            // Column34
            // 
            this.Column34.Name = "Column34";
            // 
            // Column35
            // 
            this.Column35.Name = "Column35";
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(10, 722);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(120, 208);
            this.listBox1.TabIndex = 21;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1645, 935);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.hScrollBar2);
            this.Controls.Add(this.vScrollBar2);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Edu";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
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
            DialogResult answer = openFileDialog1.ShowDialog();
            string filename = openFileDialog1.FileName;

            if (answer == DialogResult.OK && openFileDialog1.FileName != "openFileDialog1")
            {
                // The filter lets any file through; one that is no image adds no page.
                try
                {
                    new Bitmap(filename).Dispose();
                }
                catch (ArgumentException)
                {
                    MessageBox.Show(filename + " is not an image.");
                    return;
                }
                page = page + 1;
                if (page == 1)
                {
                    b[1] = new Bitmap(filename);
                    this.pictureBox1 = new PictureBox();

                    if (b[1].Width > 900)
                        hScrollBar1.Maximum = b[1].Width - 900;
                    if (b[1].Height > 600)
                        vScrollBar1.Maximum = b[1].Height - 600;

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
                    this.tabPage1.Text = filename.Split('\\')[filename.Split('\\').Length - 1];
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
                    this.tabPage2.Text = filename.Split('\\')[filename.Split('\\').Length - 1];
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
                    this.tabPage9.Text = filename.Split('\\')[filename.Split('\\').Length - 1];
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
                    this.tabPage4.Text = filename.Split('\\')[filename.Split('\\').Length - 1];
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
                    this.tabPage5.Text = filename.Split('\\')[filename.Split('\\').Length - 1];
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
                    this.tabPage6.Text = filename.Split('\\')[filename.Split('\\').Length - 1];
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
                    this.tabPage7.Text = filename.Split('\\')[filename.Split('\\').Length - 1];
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
                    this.tabPage8.Text = filename.Split('\\')[filename.Split('\\').Length - 1];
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
            return Math.Sqrt(((x1 - x2) * (x1 - x2)) + ((y1 - y2) * (y1 - y2)));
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
