using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using DevExpress.XtraPrinting;
using System.Resources;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Columns;








namespace Chart
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Designer-built layout. Every control is created first, then its BeginInit or
        /// SuspendLayout is called, then properties are set, and only then EndInit and ResumeLayout
        /// run, in the reverse nesting. Keeping that bracket intact stops layout and property
        /// validation from running against half-configured editors. The AccordionControlElement
        /// names follow a group/subgroup/item numbering, but many use image resources numbered one
        /// group higher (acE030103 shows _040103, acE040101 shows _050101). Never derive a resource
        /// name from an element name. The tabPane1 Pages order (3, 1, 2, 4, 5) is the order the
        /// tabs appear in, and it differs from the Controls.Add order. The pane opens on
        /// tabNavigationPage3.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.picChart = new System.Windows.Forms.PictureBox();
            this.cmdDrawChart = new System.Windows.Forms.Button();
            this.cmdPaste = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement4 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010101 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010102 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010103 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement6 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010201 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010202 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010203 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010204 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement5 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010301 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010302 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement7 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010401 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010402 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010403 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010404 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE010405 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement17 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020101 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020102 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020103 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement18 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020201 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020202 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020203 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020204 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020205 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement19 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020301 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020302 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020303 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement22 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020402 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE020401 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement15 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement11 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030101 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030103 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030102 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030104 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030105 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement12 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030201 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030202 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030203 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030204 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement13 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030301 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030302 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030303 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement3 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030401 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030402 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement14 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030501 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement21 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030601 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement23 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030701 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE030702 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement8 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE040103 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE040101 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acE040102 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabNavigationPage2 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.cmbTitlePosition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtTitleSpace = new DevExpress.XtraEditors.TextEdit();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.clrFontTitle = new DevExpress.XtraEditors.ColorPickEdit();
            this.txtTitleFont = new DevExpress.XtraEditors.ButtonEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkTitleVisible = new DevExpress.XtraEditors.CheckEdit();
            this.tabNavigationPage4 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.chkLabelPercent = new DevExpress.XtraEditors.CheckEdit();
            this.txtLabelFont = new DevExpress.XtraEditors.ButtonEdit();
            this.cmbLabelPosition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtLabelSpace = new DevExpress.XtraEditors.TextEdit();
            this.clrLabelFont = new DevExpress.XtraEditors.ColorPickEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabNavigationPage1 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.TextA6 = new DevExpress.XtraEditors.TextEdit();
            this.TextA5 = new DevExpress.XtraEditors.TextEdit();
            this.TextA4 = new DevExpress.XtraEditors.TextEdit();
            this.TextA3 = new DevExpress.XtraEditors.TextEdit();
            this.TextA2 = new DevExpress.XtraEditors.TextEdit();
            this.LabelA2 = new System.Windows.Forms.Label();
            this.TextA1 = new DevExpress.XtraEditors.TextEdit();
            this.LabelA1 = new System.Windows.Forms.Label();
            this.LabelA5 = new System.Windows.Forms.Label();
            this.LabelA6 = new System.Windows.Forms.Label();
            this.LabelA3 = new System.Windows.Forms.Label();
            this.LabelA4 = new System.Windows.Forms.Label();
            this.tabNavigationPage3 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.clrBack = new DevExpress.XtraEditors.ColorPickEdit();
            this.txtLeftMargin = new DevExpress.XtraEditors.TextEdit();
            this.txtTopMargin = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabNavigationPage5 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.cmbLegendGrade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.cmdLegendFromGrade = new DevExpress.XtraEditors.SimpleButton();
            this.cmdLegendFromItem = new DevExpress.XtraEditors.SimpleButton();
            this.chkShowLegend = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmbColorCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.clrLegendFont = new DevExpress.XtraEditors.ColorPickEdit();
            this.txtLegendFont = new DevExpress.XtraEditors.ButtonEdit();
            this.clrChart2 = new DevExpress.XtraEditors.ColorPickEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.clrChart1 = new DevExpress.XtraEditors.ColorPickEdit();
            this.treeListBand1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.treeListBand2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.cmdClearGrid = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSample = new DevExpress.XtraEditors.SimpleButton();
            this.labColorShow = new System.Windows.Forms.Label();
            this.cmdSetColor = new DevExpress.XtraEditors.SimpleButton();
            this.labChart1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmdAddRow = new DevExpress.XtraEditors.SimpleButton();
            this.cmbColorMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.button1 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdSaveChart = new System.Windows.Forms.Button();
            this.cmdCopyChart = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.cmdRColorSet = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.officeNavigationBar1 = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.navigationBar_Open = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBar_Save = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBar_Copy1 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBar_Paste = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBar_Copy2 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBar_SavePic = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBar_Reg = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBar_Help = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBar_About = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabPane2 = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabNavigationPage6 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.cmdDeleteRow = new DevExpress.XtraEditors.SimpleButton();
            this.tabNavigationPage7 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            ((System.ComponentModel.ISupportInitialize)(this.picChart)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
            this.tabPane1.SuspendLayout();
            this.tabNavigationPage2.SuspendLayout();
            this.pnTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTitlePosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitleSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrFontTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitleFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTitleVisible.Properties)).BeginInit();
            this.tabNavigationPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLabelPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLabelPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrLabelFont.Properties)).BeginInit();
            this.tabNavigationPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextA6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextA5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextA4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextA3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextA2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextA1.Properties)).BeginInit();
            this.tabNavigationPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrBack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeftMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopMargin.Properties)).BeginInit();
            this.tabNavigationPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLegendGrade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLegend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrLegendFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLegendFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrChart2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrChart1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.officeNavigationBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane2)).BeginInit();
            this.tabPane2.SuspendLayout();
            this.tabNavigationPage6.SuspendLayout();
            this.tabNavigationPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.SuspendLayout();
            //
            // picChart
            //
            this.picChart.BackColor = System.Drawing.SystemColors.Window;
            this.picChart.Location = new System.Drawing.Point(0, 0);
            this.picChart.Name = "picChart";
            this.picChart.Size = new System.Drawing.Size(768, 364);
            this.picChart.TabIndex = 2;
            this.picChart.TabStop = false;
            //
            // cmdDrawChart
            //
            this.cmdDrawChart.Location = new System.Drawing.Point(927, 633);
            this.cmdDrawChart.Name = "cmdDrawChart";
            this.cmdDrawChart.Size = new System.Drawing.Size(96, 34);
            this.cmdDrawChart.TabIndex = 3;
            this.cmdDrawChart.Text = "绘制统计图";
            this.cmdDrawChart.UseVisualStyleBackColor = true;
            this.cmdDrawChart.Click += new System.EventHandler(this.cmdDrawChart_Click);
            //
            // cmdPaste
            //
            this.cmdPaste.Location = new System.Drawing.Point(167, 63);
            this.cmdPaste.Name = "cmdPaste";
            this.cmdPaste.Size = new System.Drawing.Size(94, 34);
            this.cmdPaste.TabIndex = 9;
            this.cmdPaste.Text = "粘贴自剪切板";
            this.cmdPaste.Click += new System.EventHandler(this.cmdPaste_Click);
            //
            // xtraScrollableControl1
            //
            this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.xtraScrollableControl1.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.Appearance.Options.UseBorderColor = true;
            this.xtraScrollableControl1.Controls.Add(this.picChart);
            this.xtraScrollableControl1.Location = new System.Drawing.Point(564, 70);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(768, 364);
            this.xtraScrollableControl1.TabIndex = 11;
            //
            // accordionControl1
            //
            this.accordionControl1.AllowItemSelection = true;
            this.accordionControl1.Appearance.Item.Pressed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.accordionControl1.Appearance.Item.Pressed.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseBorderColor = true;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1,
            this.accordionControlElement2,
            this.accordionControlElement15,
            this.accordionControlElement8});
            this.accordionControl1.Location = new System.Drawing.Point(12, 52);
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.Size = new System.Drawing.Size(214, 613);
            this.accordionControl1.TabIndex = 12;
            this.accordionControl1.Text = "accordionControl1";
            //
            // accordionControlElement1
            //
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement4,
            this.accordionControlElement6,
            this.accordionControlElement5,
            this.accordionControlElement7});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "财经杂志常用";
            //
            // accordionControlElement4
            //
            this.accordionControlElement4.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE010101,
            this.acE010102,
            this.acE010103});
            this.accordionControlElement4.Expanded = true;
            this.accordionControlElement4.Name = "accordionControlElement4";
            this.accordionControlElement4.Text = "圆饼";
            //
            // acE010101
            //
            this.acE010101.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010101.ImageOptions.Image")));
            this.acE010101.Name = "acE010101";
            this.acE010101.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010101.Text = "  式样1";
            this.acE010101.Click += new System.EventHandler(this.acE010101_Click);
            //
            // acE010102
            //
            this.acE010102.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010102.ImageOptions.Image")));
            this.acE010102.Name = "acE010102";
            this.acE010102.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010102.Text = "  式样2";
            this.acE010102.Click += new System.EventHandler(this.acE010102_Click);
            //
            // acE010103
            //
            this.acE010103.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010103.ImageOptions.Image")));
            this.acE010103.Name = "acE010103";
            this.acE010103.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010103.Text = "  式样3";
            this.acE010103.Click += new System.EventHandler(this.acE010103_Click);
            //
            // accordionControlElement6
            //
            this.accordionControlElement6.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE010201,
            this.acE010202,
            this.acE010203,
            this.acE010204});
            this.accordionControlElement6.Name = "accordionControlElement6";
            this.accordionControlElement6.Text = "方块";
            //
            // acE010201
            //
            this.acE010201.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010201.ImageOptions.Image")));
            this.acE010201.Name = "acE010201";
            this.acE010201.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010201.Text = "  式样1";
            this.acE010201.Click += new System.EventHandler(this.acE010201_Click);
            //
            // acE010202
            //
            this.acE010202.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010202.ImageOptions.Image")));
            this.acE010202.Name = "acE010202";
            this.acE010202.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010202.Text = "  式样2";
            this.acE010202.Click += new System.EventHandler(this.acE010202_Click);
            //
            // acE010203
            //
            this.acE010203.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010203.ImageOptions.Image")));
            this.acE010203.Name = "acE010203";
            this.acE010203.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010203.Text = "  式样3";
            this.acE010203.Click += new System.EventHandler(this.acE010203_Click);
            //
            // acE010204
            //
            this.acE010204.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010204.ImageOptions.Image")));
            this.acE010204.Name = "acE010204";
            this.acE010204.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010204.Text = "  式样4";
            this.acE010204.Click += new System.EventHandler(this.acE010204_Click);
            //
            // accordionControlElement5
            //
            this.accordionControlElement5.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE010301,
            this.acE010302});
            this.accordionControlElement5.Name = "accordionControlElement5";
            this.accordionControlElement5.Text = "三角";
            //
            // acE010301
            //
            this.acE010301.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010301.ImageOptions.Image")));
            this.acE010301.Name = "acE010301";
            this.acE010301.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010301.Text = "  式样1";
            this.acE010301.Click += new System.EventHandler(this.acE010301_Click);
            //
            // acE010302
            //
            this.acE010302.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010302.ImageOptions.Image")));
            this.acE010302.Name = "acE010302";
            this.acE010302.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010302.Text = "  式样2";
            this.acE010302.Click += new System.EventHandler(this.acE010302_Click);
            //
            // accordionControlElement7
            //
            this.accordionControlElement7.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE010401,
            this.acE010402,
            this.acE010403,
            this.acE010404,
            this.acE010405});
            this.accordionControlElement7.Name = "accordionControlElement7";
            this.accordionControlElement7.Text = "圆环";
            //
            // acE010401
            //
            this.acE010401.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010401.ImageOptions.Image")));
            this.acE010401.Name = "acE010401";
            this.acE010401.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010401.Text = "  式样1";
            this.acE010401.Click += new System.EventHandler(this.acE010401_Click);
            //
            // acE010402
            //
            this.acE010402.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE010402.ImageOptions.Image")));
            this.acE010402.Name = "acE010402";
            this.acE010402.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010402.Text = "  式样2";
            this.acE010402.Click += new System.EventHandler(this.acE010402_Click);
            //
            // acE010403
            //
            this.acE010403.ImageOptions.Image = global::Chart.Properties.Resources._010403;
            this.acE010403.Name = "acE010403";
            this.acE010403.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010403.Text = "  式样3";
            this.acE010403.Click += new System.EventHandler(this.acE010403_Click);
            //
            // acE010404
            //
            this.acE010404.ImageOptions.Image = global::Chart.Properties.Resources._010404;
            this.acE010404.Name = "acE010404";
            this.acE010404.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010404.Text = " 式样4";
            this.acE010404.Click += new System.EventHandler(this.acE010404_Click);
            //
            // acE010405
            //
            this.acE010405.ImageOptions.Image = global::Chart.Properties.Resources._010405;
            this.acE010405.Name = "acE010405";
            this.acE010405.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE010405.Text = "式样5";
            this.acE010405.Click += new System.EventHandler(this.acE010405_Click);
            //
            // accordionControlElement2
            //
            this.accordionControlElement2.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement17,
            this.accordionControlElement18,
            this.accordionControlElement19,
            this.accordionControlElement22});
            this.accordionControlElement2.Expanded = true;
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Text = "常用统计图及其变形";
            //
            // accordionControlElement17
            //
            this.accordionControlElement17.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE020101,
            this.acE020102,
            this.acE020103});
            this.accordionControlElement17.Expanded = true;
            this.accordionControlElement17.Name = "accordionControlElement17";
            this.accordionControlElement17.Text = "条形图";
            //
            // acE020101
            //
            this.acE020101.ImageOptions.Image = ((System.Drawing.Image)(global::Chart.Properties.Resources._020101));
            this.acE020101.Name = "acE020101";
            this.acE020101.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020101.Text = " 堆积图1";
            this.acE020101.Click += new System.EventHandler(this.acE020101_Click);
            //
            // acE020102
            //
            this.acE020102.ImageOptions.Image = ((System.Drawing.Image)(global::Chart.Properties.Resources._020102));
            this.acE020102.Name = "acE020102";
            this.acE020102.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020102.Text = "椭圆条形图";
            this.acE020102.Click += new System.EventHandler(this.acE020102_Click);
            //
            // acE020103
            //
            this.acE020103.ImageOptions.Image = global::Chart.Properties.Resources._020103;
            this.acE020103.Name = "acE020103";
            this.acE020103.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020103.Text = "异形线条";
            this.acE020103.Click += new System.EventHandler(this.acE020103_Click);
            //
            // accordionControlElement18
            //
            this.accordionControlElement18.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE020201,
            this.acE020202,
            this.acE020203,
            this.acE020204,
            this.acE020205});
            this.accordionControlElement18.Expanded = true;
            this.accordionControlElement18.Name = "accordionControlElement18";
            this.accordionControlElement18.Text = "柱状图";
            //
            // acE020201
            //
            this.acE020201.ImageOptions.Image = global::Chart.Properties.Resources._020201;
            this.acE020201.Name = "acE020201";
            this.acE020201.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020201.Text = " 环形柱状图1";
            this.acE020201.Click += new System.EventHandler(this.acE020201_Click);
            //
            // acE020202
            //
            this.acE020202.ImageOptions.Image = global::Chart.Properties.Resources._020202;
            this.acE020202.Name = "acE020202";
            this.acE020202.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020202.Text = " 南丁格尔玫瑰图";
            this.acE020202.Click += new System.EventHandler(this.acE020202_Click);
            //
            // acE020203
            //
            this.acE020203.ImageOptions.Image = global::Chart.Properties.Resources._020203;
            this.acE020203.Name = "acE020203";
            this.acE020203.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020203.Text = " 极坐标柱状图1";
            this.acE020203.Click += new System.EventHandler(this.acE020203_Click);
            //
            // acE020204
            //
            this.acE020204.ImageOptions.Image = global::Chart.Properties.Resources._020204;
            this.acE020204.Name = "acE020204";
            this.acE020204.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020204.Text = " 极坐标柱状图2";
            this.acE020204.Click += new System.EventHandler(this.acE020204_Click);
            //
            // acE020205
            //
            this.acE020205.ImageOptions.Image = global::Chart.Properties.Resources._020205;
            this.acE020205.Name = "acE020205";
            this.acE020205.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020205.Text = " 螺旋图";
            this.acE020205.Click += new System.EventHandler(this.acE020205_Click);
            //
            // accordionControlElement19
            //
            this.accordionControlElement19.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE020301,
            this.acE020302,
            this.acE020303});
            this.accordionControlElement19.Expanded = true;
            this.accordionControlElement19.Name = "accordionControlElement19";
            this.accordionControlElement19.Text = "扇形图";
            //
            // acE020301
            //
            this.acE020301.ImageOptions.Image = global::Chart.Properties.Resources._020301;
            this.acE020301.Name = "acE020301";
            this.acE020301.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020301.Text = " 扇形图";
            this.acE020301.Click += new System.EventHandler(this.acE020301_Click);
            //
            // acE020302
            //
            this.acE020302.ImageOptions.Image = global::Chart.Properties.Resources._020302;
            this.acE020302.Name = "acE020302";
            this.acE020302.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020302.Text = " 风车图";
            this.acE020302.Click += new System.EventHandler(this.acE020302_Click);
            //
            // acE020303
            //
            this.acE020303.ImageOptions.Image = global::Chart.Properties.Resources._020303;
            this.acE020303.Name = "acE020303";
            this.acE020303.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020303.Text = " 花瓣图";
            this.acE020303.Click += new System.EventHandler(this.acE020303_Click);
            //
            // accordionControlElement22
            //
            this.accordionControlElement22.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE020402,
            this.acE020401});
            this.accordionControlElement22.Expanded = true;
            this.accordionControlElement22.Name = "accordionControlElement22";
            this.accordionControlElement22.Text = "气泡图";
            //
            // acE020402
            //
            this.acE020402.ImageOptions.Image = global::Chart.Properties.Resources._020402;
            this.acE020402.Name = "acE020402";
            this.acE020402.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020402.Text = " 气泡";
            this.acE020402.Click += new System.EventHandler(this.acE020402_Click);
            //
            // acE020401
            //
            this.acE020401.ImageOptions.Image = global::Chart.Properties.Resources._020401;
            this.acE020401.Name = "acE020401";
            this.acE020401.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE020401.Text = " 方块";
            this.acE020401.Click += new System.EventHandler(this.acE020401_Click);
            //
            // accordionControlElement15
            //
            this.accordionControlElement15.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement11,
            this.accordionControlElement12,
            this.accordionControlElement13,
            this.accordionControlElement3,
            this.accordionControlElement14,
            this.accordionControlElement21,
            this.accordionControlElement23});
            this.accordionControlElement15.Expanded = true;
            this.accordionControlElement15.Name = "accordionControlElement15";
            this.accordionControlElement15.Text = "情景图";
            //
            // accordionControlElement11
            //
            this.accordionControlElement11.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE030101,
            this.acE030103,
            this.acE030102,
            this.acE030104,
            this.acE030105});
            this.accordionControlElement11.Expanded = true;
            this.accordionControlElement11.Name = "accordionControlElement11";
            this.accordionControlElement11.Text = "交通运输";
            //
            // acE030101
            //
            this.acE030101.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE030101.ImageOptions.Image")));
            this.acE030101.Name = "acE030101";
            this.acE030101.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030101.Text = "  汽车1";
            this.acE030101.Click += new System.EventHandler(this.acE030101_Click);
            //
            // acE030103
            //
            this.acE030103.ImageOptions.Image = global::Chart.Properties.Resources._040103;
            this.acE030103.Name = "acE030103";
            this.acE030103.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030103.Text = "  汽车2";
            this.acE030103.Click += new System.EventHandler(this.acE030103_Click);
            //
            // acE030102
            //
            this.acE030102.ImageOptions.Image = global::Chart.Properties.Resources._040102;
            this.acE030102.Name = "acE030102";
            this.acE030102.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030102.Text = " 火车1";
            this.acE030102.Click += new System.EventHandler(this.acE030102_Click);
            //
            // acE030104
            //
            this.acE030104.ImageOptions.Image = global::Chart.Properties.Resources._040104;
            this.acE030104.Name = "acE030104";
            this.acE030104.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030104.Text = " 货轮";
            this.acE030104.Click += new System.EventHandler(this.acE030104_Click);
            //
            // acE030105
            //
            this.acE030105.ImageOptions.Image = global::Chart.Properties.Resources._040105;
            this.acE030105.Name = "acE030105";
            this.acE030105.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030105.Text = " 飞机";
            this.acE030105.Click += new System.EventHandler(this.acE030105_Click);
            //
            // accordionControlElement12
            //
            this.accordionControlElement12.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE030201,
            this.acE030202,
            this.acE030203,
            this.acE030204});
            this.accordionControlElement12.Expanded = true;
            this.accordionControlElement12.Name = "accordionControlElement12";
            this.accordionControlElement12.Text = "农林牧渔";
            //
            // acE030201
            //
            this.acE030201.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acE030201.ImageOptions.Image")));
            this.acE030201.Name = "acE030201";
            this.acE030201.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030201.Text = " 粮仓1";
            this.acE030201.Click += new System.EventHandler(this.acE030201_Click);
            //
            // acE030202
            //
            this.acE030202.ImageOptions.Image = global::Chart.Properties.Resources._040201;
            this.acE030202.Name = "acE030202";
            this.acE030202.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030202.Text = " 粮仓2";
            this.acE030202.Click += new System.EventHandler(this.acE030202_Click);
            //
            // acE030203
            //
            this.acE030203.ImageOptions.Image = global::Chart.Properties.Resources._040203;
            this.acE030203.Name = "acE030203";
            this.acE030203.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030203.Text = " 鱼";
            this.acE030203.Click += new System.EventHandler(this.acE030203_Click);
            //
            // acE030204
            //
            this.acE030204.ImageOptions.Image = global::Chart.Properties.Resources._040204;
            this.acE030204.Name = "acE030204";
            this.acE030204.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030204.Text = " 羊";
            this.acE030204.Click += new System.EventHandler(this.acE030204_Click);
            //
            // accordionControlElement13
            //
            this.accordionControlElement13.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE030301,
            this.acE030302,
            this.acE030303});
            this.accordionControlElement13.Expanded = true;
            this.accordionControlElement13.Name = "accordionControlElement13";
            this.accordionControlElement13.Text = "食品饮料";
            //
            // acE030301
            //
            this.acE030301.ImageOptions.Image = global::Chart.Properties.Resources._040301;
            this.acE030301.Name = "acE030301";
            this.acE030301.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030301.Text = " 酒1";
            this.acE030301.Click += new System.EventHandler(this.acE030301_Click);
            //
            // acE030302
            //
            this.acE030302.ImageOptions.Image = global::Chart.Properties.Resources._040302;
            this.acE030302.Name = "acE030302";
            this.acE030302.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030302.Text = " 食品1";
            this.acE030302.Click += new System.EventHandler(this.acE030302_Click);
            //
            // acE030303
            //
            this.acE030303.ImageOptions.Image = global::Chart.Properties.Resources._040303;
            this.acE030303.Name = "acE030303";
            this.acE030303.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030303.Text = " 牛奶1";
            this.acE030303.Click += new System.EventHandler(this.acE030303_Click);
            //
            // accordionControlElement3
            //
            this.accordionControlElement3.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE030401,
            this.acE030402});
            this.accordionControlElement3.Expanded = true;
            this.accordionControlElement3.Name = "accordionControlElement3";
            this.accordionControlElement3.Text = "经济金融";
            //
            // acE030401
            //
            this.acE030401.ImageOptions.Image = global::Chart.Properties.Resources._040401;
            this.acE030401.Name = "acE030401";
            this.acE030401.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030401.Text = " 硬币";
            this.acE030401.Click += new System.EventHandler(this.acE030401_Click);
            //
            // acE030402
            //
            this.acE030402.ImageOptions.Image = global::Chart.Properties.Resources._040402;
            this.acE030402.Name = "acE030402";
            this.acE030402.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030402.Text = " 货币";
            this.acE030402.Click += new System.EventHandler(this.acE030402_Click);
            //
            // accordionControlElement14
            //
            this.accordionControlElement14.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE030501});
            this.accordionControlElement14.Expanded = true;
            this.accordionControlElement14.Name = "accordionControlElement14";
            this.accordionControlElement14.Text = "采矿";
            //
            // acE030501
            //
            this.acE030501.ImageOptions.Image = global::Chart.Properties.Resources._040501;
            this.acE030501.Name = "acE030501";
            this.acE030501.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030501.Text = " 石油";
            this.acE030501.Click += new System.EventHandler(this.acE030501_Click);
            //
            // accordionControlElement21
            //
            this.accordionControlElement21.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE030601});
            this.accordionControlElement21.Expanded = true;
            this.accordionControlElement21.Name = "accordionControlElement21";
            this.accordionControlElement21.Text = "建筑";
            //
            // acE030601
            //
            this.acE030601.ImageOptions.Image = global::Chart.Properties.Resources._040601;
            this.acE030601.Name = "acE030601";
            this.acE030601.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030601.Text = " 房屋1";
            this.acE030601.Click += new System.EventHandler(this.acE030601_Click);
            //
            // accordionControlElement23
            //
            this.accordionControlElement23.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE030701,
            this.acE030702});
            this.accordionControlElement23.Expanded = true;
            this.accordionControlElement23.Name = "accordionControlElement23";
            this.accordionControlElement23.Text = "文娱体育";
            //
            // acE030701
            //
            this.acE030701.ImageOptions.Image = global::Chart.Properties.Resources._040701;
            this.acE030701.Name = "acE030701";
            this.acE030701.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030701.Text = " 短跑";
            this.acE030701.Click += new System.EventHandler(this.acE030701_Click);
            //
            // acE030702
            //
            this.acE030702.ImageOptions.Image = global::Chart.Properties.Resources._040702;
            this.acE030702.Name = "acE030702";
            this.acE030702.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE030702.Text = " 登山";
            this.acE030702.Click += new System.EventHandler(this.acE030702_Click);
            //
            // accordionControlElement8
            //
            this.accordionControlElement8.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acE040103,
            this.acE040101,
            this.acE040102});
            this.accordionControlElement8.Expanded = true;
            this.accordionControlElement8.Name = "accordionControlElement8";
            this.accordionControlElement8.Text = "地图相关";
            //
            // acE040103
            //
            this.acE040103.ImageOptions.Image = global::Chart.Properties.Resources._050103;
            this.acE040103.Name = "acE040103";
            this.acE040103.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE040103.Text = " 中国省份";
            this.acE040103.Click += new System.EventHandler(this.acE040103_Click);
            //
            // acE040101
            //
            this.acE040101.ImageOptions.Image = global::Chart.Properties.Resources._050101;
            this.acE040101.Name = "acE040101";
            this.acE040101.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE040101.Text = " 中国省份";
            this.acE040101.Click += new System.EventHandler(this.acE040101_Click);
            //
            // acE040102
            //
            this.acE040102.ImageOptions.Image = global::Chart.Properties.Resources._050102;
            this.acE040102.Name = "acE040102";
            this.acE040102.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acE040102.Text = " 中国主要地级城市-气泡图";
            this.acE040102.Click += new System.EventHandler(this.acE040102_Click);
            //
            // tabPane1
            //
            this.tabPane1.Controls.Add(this.tabNavigationPage2);
            this.tabPane1.Controls.Add(this.tabNavigationPage4);
            this.tabPane1.Controls.Add(this.tabNavigationPage1);
            this.tabPane1.Controls.Add(this.tabNavigationPage3);
            this.tabPane1.Controls.Add(this.tabNavigationPage5);
            this.tabPane1.Location = new System.Drawing.Point(564, 441);
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPage3,
            this.tabNavigationPage1,
            this.tabNavigationPage2,
            this.tabNavigationPage4,
            this.tabNavigationPage5});
            this.tabPane1.RegularSize = new System.Drawing.Size(768, 177);
            this.tabPane1.SelectedPage = this.tabNavigationPage3;
            this.tabPane1.Size = new System.Drawing.Size(768, 177);
            this.tabPane1.TabIndex = 13;
            this.tabPane1.Text = "tabPane1";
            //
            // tabNavigationPage2
            //
            this.tabNavigationPage2.Caption = "标题";
            this.tabNavigationPage2.Controls.Add(this.pnTitle);
            this.tabNavigationPage2.Controls.Add(this.chkTitleVisible);
            this.tabNavigationPage2.Name = "tabNavigationPage2";
            this.tabNavigationPage2.Size = new System.Drawing.Size(750, 131);
            //
            // pnTitle
            //
            this.pnTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnTitle.Controls.Add(this.cmbTitlePosition);
            this.pnTitle.Controls.Add(this.txtTitleSpace);
            this.pnTitle.Controls.Add(this.txtTitle);
            this.pnTitle.Controls.Add(this.clrFontTitle);
            this.pnTitle.Controls.Add(this.txtTitleFont);
            this.pnTitle.Controls.Add(this.label10);
            this.pnTitle.Controls.Add(this.label4);
            this.pnTitle.Controls.Add(this.label2);
            this.pnTitle.Controls.Add(this.label3);
            this.pnTitle.Location = new System.Drawing.Point(16, 25);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new System.Drawing.Size(731, 96);
            this.pnTitle.TabIndex = 7;
            //
            // cmbTitlePosition
            //
            this.cmbTitlePosition.EditValue = "上方 - 居中";
            this.cmbTitlePosition.Location = new System.Drawing.Point(242, 42);
            this.cmbTitlePosition.Name = "cmbTitlePosition";
            this.cmbTitlePosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTitlePosition.Properties.Items.AddRange(new object[] {
            "上方 - 居左",
            "上方 - 居中",
            "上方 - 居右",
            "下方 - 居左",
            "下方 - 居中",
            "下方 - 居右"});
            this.cmbTitlePosition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTitlePosition.Size = new System.Drawing.Size(122, 20);
            this.cmbTitlePosition.TabIndex = 8;
            //
            // txtTitleSpace
            //
            this.txtTitleSpace.EditValue = "20";
            this.txtTitleSpace.Location = new System.Drawing.Point(93, 44);
            this.txtTitleSpace.Name = "txtTitleSpace";
            this.txtTitleSpace.Properties.Mask.EditMask = "d";
            this.txtTitleSpace.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTitleSpace.Size = new System.Drawing.Size(61, 20);
            this.txtTitleSpace.TabIndex = 6;
            //
            // txtTitle
            //
            this.txtTitle.EditValue = "统计图标题";
            this.txtTitle.Location = new System.Drawing.Point(93, 9);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(271, 20);
            this.txtTitle.TabIndex = 0;
            //
            // clrFontTitle
            //
            this.clrFontTitle.EditValue = System.Drawing.Color.Black;
            this.clrFontTitle.Location = new System.Drawing.Point(633, 9);
            this.clrFontTitle.Name = "clrFontTitle";
            this.clrFontTitle.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.clrFontTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrFontTitle.Size = new System.Drawing.Size(48, 20);
            this.clrFontTitle.TabIndex = 5;
            //
            // txtTitleFont
            //
            this.txtTitleFont.EditValue = "标题字体";
            this.txtTitleFont.Location = new System.Drawing.Point(468, 9);
            this.txtTitleFont.Name = "txtTitleFont";
            this.txtTitleFont.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtTitleFont.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 22F);
            this.txtTitleFont.Properties.Appearance.Options.UseBackColor = true;
            this.txtTitleFont.Properties.Appearance.Options.UseFont = true;
            this.txtTitleFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTitleFont.Properties.ReadOnly = true;
            this.txtTitleFont.Size = new System.Drawing.Size(159, 44);
            this.txtTitleFont.TabIndex = 10;
            this.txtTitleFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtTitleFont_ButtonClick);
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(405, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 11;
            this.label10.Text = "标题字体：";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(179, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "标题位置：";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "标题距离：";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "统计图标题：";
            //
            // chkTitleVisible
            //
            this.chkTitleVisible.EditValue = true;
            this.chkTitleVisible.Location = new System.Drawing.Point(16, 4);
            this.chkTitleVisible.Name = "chkTitleVisible";
            this.chkTitleVisible.Properties.Caption = "显示标题";
            this.chkTitleVisible.Size = new System.Drawing.Size(99, 19);
            this.chkTitleVisible.TabIndex = 6;
            this.chkTitleVisible.CheckedChanged += new System.EventHandler(this.chkTitleVisible_CheckedChanged);
            //
            // tabNavigationPage4
            //
            this.tabNavigationPage4.Caption = "标签";
            this.tabNavigationPage4.Controls.Add(this.chkLabelPercent);
            this.tabNavigationPage4.Controls.Add(this.txtLabelFont);
            this.tabNavigationPage4.Controls.Add(this.cmbLabelPosition);
            this.tabNavigationPage4.Controls.Add(this.txtLabelSpace);
            this.tabNavigationPage4.Controls.Add(this.clrLabelFont);
            this.tabNavigationPage4.Controls.Add(this.label12);
            this.tabNavigationPage4.Controls.Add(this.label5);
            this.tabNavigationPage4.Controls.Add(this.label6);
            this.tabNavigationPage4.Name = "tabNavigationPage4";
            this.tabNavigationPage4.Size = new System.Drawing.Size(750, 131);
            //
            // chkLabelPercent
            //
            this.chkLabelPercent.Location = new System.Drawing.Point(18, 46);
            this.chkLabelPercent.Name = "chkLabelPercent";
            this.chkLabelPercent.Properties.Caption = "显示为百分比数字";
            this.chkLabelPercent.Size = new System.Drawing.Size(143, 19);
            this.chkLabelPercent.TabIndex = 20;
            //
            // txtLabelFont
            //
            this.txtLabelFont.EditValue = "标签字体";
            this.txtLabelFont.Location = new System.Drawing.Point(506, 15);
            this.txtLabelFont.Name = "txtLabelFont";
            this.txtLabelFont.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtLabelFont.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtLabelFont.Properties.Appearance.Options.UseBackColor = true;
            this.txtLabelFont.Properties.Appearance.Options.UseFont = true;
            this.txtLabelFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtLabelFont.Properties.ReadOnly = true;
            this.txtLabelFont.Size = new System.Drawing.Size(159, 28);
            this.txtLabelFont.TabIndex = 18;
            this.txtLabelFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtLabelFont_ButtonClick);
            //
            // cmbLabelPosition
            //
            this.cmbLabelPosition.EditValue = "圈内中心 - 圈内中心";
            this.cmbLabelPosition.Location = new System.Drawing.Point(283, 17);
            this.cmbLabelPosition.Name = "cmbLabelPosition";
            this.cmbLabelPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLabelPosition.Properties.Items.AddRange(new object[] {
            "圈外上方 - 圈外上方",
            "圈外上方 - 圈内中心",
            "圈内中心 - 圈内中心",
            "圈外下方 - 圈内中心",
            "圈外下方 - 圈外下方"});
            this.cmbLabelPosition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbLabelPosition.Size = new System.Drawing.Size(122, 20);
            this.cmbLabelPosition.TabIndex = 16;
            //
            // txtLabelSpace
            //
            this.txtLabelSpace.EditValue = "10";
            this.txtLabelSpace.Location = new System.Drawing.Point(104, 16);
            this.txtLabelSpace.Name = "txtLabelSpace";
            this.txtLabelSpace.Properties.Mask.EditMask = "d";
            this.txtLabelSpace.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLabelSpace.Size = new System.Drawing.Size(61, 20);
            this.txtLabelSpace.TabIndex = 14;
            //
            // clrLabelFont
            //
            this.clrLabelFont.EditValue = System.Drawing.Color.Black;
            this.clrLabelFont.Location = new System.Drawing.Point(671, 15);
            this.clrLabelFont.Name = "clrLabelFont";
            this.clrLabelFont.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.clrLabelFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrLabelFont.Size = new System.Drawing.Size(48, 20);
            this.clrLabelFont.TabIndex = 13;
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(442, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 19;
            this.label12.Text = "标签字体：";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(195, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "类别标签位置：";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "类别标签距离：";
            //
            // tabNavigationPage1
            //
            this.tabNavigationPage1.Caption = "绘图设置";
            this.tabNavigationPage1.Controls.Add(this.TextA6);
            this.tabNavigationPage1.Controls.Add(this.TextA5);
            this.tabNavigationPage1.Controls.Add(this.TextA4);
            this.tabNavigationPage1.Controls.Add(this.TextA3);
            this.tabNavigationPage1.Controls.Add(this.TextA2);
            this.tabNavigationPage1.Controls.Add(this.LabelA2);
            this.tabNavigationPage1.Controls.Add(this.TextA1);
            this.tabNavigationPage1.Controls.Add(this.LabelA1);
            this.tabNavigationPage1.Controls.Add(this.LabelA5);
            this.tabNavigationPage1.Controls.Add(this.LabelA6);
            this.tabNavigationPage1.Controls.Add(this.LabelA3);
            this.tabNavigationPage1.Controls.Add(this.LabelA4);
            this.tabNavigationPage1.Name = "tabNavigationPage1";
            this.tabNavigationPage1.Size = new System.Drawing.Size(750, 131);
            //
            // TextA6
            //
            this.TextA6.EditValue = "20";
            this.TextA6.Location = new System.Drawing.Point(440, 56);
            this.TextA6.Name = "TextA6";
            this.TextA6.Properties.Mask.EditMask = "f";
            this.TextA6.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TextA6.Size = new System.Drawing.Size(61, 20);
            this.TextA6.TabIndex = 17;
            //
            // TextA5
            //
            this.TextA5.EditValue = "20";
            this.TextA5.Location = new System.Drawing.Point(270, 56);
            this.TextA5.Name = "TextA5";
            this.TextA5.Properties.Mask.EditMask = "f";
            this.TextA5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TextA5.Size = new System.Drawing.Size(61, 20);
            this.TextA5.TabIndex = 15;
            //
            // TextA4
            //
            this.TextA4.EditValue = "20";
            this.TextA4.Location = new System.Drawing.Point(100, 56);
            this.TextA4.Name = "TextA4";
            this.TextA4.Properties.Mask.EditMask = "d";
            this.TextA4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TextA4.Size = new System.Drawing.Size(61, 20);
            this.TextA4.TabIndex = 13;
            //
            // TextA3
            //
            this.TextA3.EditValue = "20";
            this.TextA3.Location = new System.Drawing.Point(440, 13);
            this.TextA3.Name = "TextA3";
            this.TextA3.Properties.Mask.EditMask = "f";
            this.TextA3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TextA3.Size = new System.Drawing.Size(61, 20);
            this.TextA3.TabIndex = 11;
            //
            // TextA2
            //
            this.TextA2.EditValue = "20";
            this.TextA2.Location = new System.Drawing.Point(270, 13);
            this.TextA2.Name = "TextA2";
            this.TextA2.Properties.Mask.EditMask = "f";
            this.TextA2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TextA2.Size = new System.Drawing.Size(61, 20);
            this.TextA2.TabIndex = 9;
            //
            // LabelA2
            //
            this.LabelA2.AutoSize = true;
            this.LabelA2.Location = new System.Drawing.Point(197, 16);
            this.LabelA2.Name = "LabelA2";
            this.LabelA2.Size = new System.Drawing.Size(77, 12);
            this.LabelA2.TabIndex = 8;
            this.LabelA2.Text = "设置参数一：";
            //
            // TextA1
            //
            this.TextA1.EditValue = "20";
            this.TextA1.Location = new System.Drawing.Point(100, 13);
            this.TextA1.Name = "TextA1";
            this.TextA1.Properties.Mask.EditMask = "d";
            this.TextA1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TextA1.Size = new System.Drawing.Size(61, 20);
            this.TextA1.TabIndex = 7;
            //
            // LabelA1
            //
            this.LabelA1.AutoSize = true;
            this.LabelA1.Location = new System.Drawing.Point(27, 16);
            this.LabelA1.Name = "LabelA1";
            this.LabelA1.Size = new System.Drawing.Size(77, 12);
            this.LabelA1.TabIndex = 5;
            this.LabelA1.Text = "设置参数一：";
            //
            // LabelA5
            //
            this.LabelA5.AutoSize = true;
            this.LabelA5.Location = new System.Drawing.Point(197, 59);
            this.LabelA5.Name = "LabelA5";
            this.LabelA5.Size = new System.Drawing.Size(77, 12);
            this.LabelA5.TabIndex = 14;
            this.LabelA5.Text = "设置参数一：";
            //
            // LabelA6
            //
            this.LabelA6.AutoSize = true;
            this.LabelA6.Location = new System.Drawing.Point(367, 59);
            this.LabelA6.Name = "LabelA6";
            this.LabelA6.Size = new System.Drawing.Size(77, 12);
            this.LabelA6.TabIndex = 16;
            this.LabelA6.Text = "设置参数一：";
            //
            // LabelA3
            //
            this.LabelA3.AutoSize = true;
            this.LabelA3.Location = new System.Drawing.Point(367, 16);
            this.LabelA3.Name = "LabelA3";
            this.LabelA3.Size = new System.Drawing.Size(77, 12);
            this.LabelA3.TabIndex = 10;
            this.LabelA3.Text = "设置参数一：";
            //
            // LabelA4
            //
            this.LabelA4.AutoSize = true;
            this.LabelA4.Location = new System.Drawing.Point(27, 59);
            this.LabelA4.Name = "LabelA4";
            this.LabelA4.Size = new System.Drawing.Size(77, 12);
            this.LabelA4.TabIndex = 12;
            this.LabelA4.Text = "设置参数一：";
            //
            // tabNavigationPage3
            //
            this.tabNavigationPage3.Caption = "统计图设置";
            this.tabNavigationPage3.Controls.Add(this.clrBack);
            this.tabNavigationPage3.Controls.Add(this.txtLeftMargin);
            this.tabNavigationPage3.Controls.Add(this.txtTopMargin);
            this.tabNavigationPage3.Controls.Add(this.label9);
            this.tabNavigationPage3.Controls.Add(this.label8);
            this.tabNavigationPage3.Controls.Add(this.label7);
            this.tabNavigationPage3.Name = "tabNavigationPage3";
            this.tabNavigationPage3.Size = new System.Drawing.Size(750, 131);
            //
            // clrBack
            //
            this.clrBack.EditValue = System.Drawing.Color.White;
            this.clrBack.Location = new System.Drawing.Point(100, 13);
            this.clrBack.Name = "clrBack";
            this.clrBack.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.clrBack.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrBack.Size = new System.Drawing.Size(48, 20);
            this.clrBack.TabIndex = 14;
            //
            // txtLeftMargin
            //
            this.txtLeftMargin.EditValue = "30";
            this.txtLeftMargin.Location = new System.Drawing.Point(260, 51);
            this.txtLeftMargin.Name = "txtLeftMargin";
            this.txtLeftMargin.Properties.Mask.EditMask = "d";
            this.txtLeftMargin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLeftMargin.Size = new System.Drawing.Size(61, 20);
            this.txtLeftMargin.TabIndex = 10;
            //
            // txtTopMargin
            //
            this.txtTopMargin.EditValue = "20";
            this.txtTopMargin.Location = new System.Drawing.Point(100, 51);
            this.txtTopMargin.Name = "txtTopMargin";
            this.txtTopMargin.Properties.Mask.EditMask = "d";
            this.txtTopMargin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTopMargin.Size = new System.Drawing.Size(61, 20);
            this.txtTopMargin.TabIndex = 8;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(39, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 15;
            this.label9.Text = "背景颜色：";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(199, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 11;
            this.label8.Text = "左右边距：";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(39, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "上下边距：";
            //
            // tabNavigationPage5
            //
            this.tabNavigationPage5.Caption = "图例";
            this.tabNavigationPage5.Controls.Add(this.cmbLegendGrade);
            this.tabNavigationPage5.Controls.Add(this.label15);
            this.tabNavigationPage5.Controls.Add(this.cmdLegendFromGrade);
            this.tabNavigationPage5.Controls.Add(this.cmdLegendFromItem);
            this.tabNavigationPage5.Controls.Add(this.chkShowLegend);
            this.tabNavigationPage5.Controls.Add(this.gridControl2);
            this.tabNavigationPage5.Controls.Add(this.cmbColorCount);
            this.tabNavigationPage5.Controls.Add(this.clrLegendFont);
            this.tabNavigationPage5.Controls.Add(this.txtLegendFont);
            this.tabNavigationPage5.Controls.Add(this.clrChart2);
            this.tabNavigationPage5.Controls.Add(this.label14);
            this.tabNavigationPage5.Name = "tabNavigationPage5";
            this.tabNavigationPage5.Size = new System.Drawing.Size(750, 131);
            //
            // cmbLegendGrade
            //
            this.cmbLegendGrade.EditValue = "6";
            this.cmbLegendGrade.Location = new System.Drawing.Point(77, 75);
            this.cmbLegendGrade.Name = "cmbLegendGrade";
            this.cmbLegendGrade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLegendGrade.Properties.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbLegendGrade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbLegendGrade.Size = new System.Drawing.Size(101, 20);
            this.cmbLegendGrade.TabIndex = 21;
            this.cmbLegendGrade.SelectedIndexChanged += new System.EventHandler(this.cmbLegendGrade_SelectedIndexChanged);
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(13, 78);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 33;
            this.label15.Text = "图例个数：";
            //
            // cmdLegendFromGrade
            //
            this.cmdLegendFromGrade.Location = new System.Drawing.Point(565, 77);
            this.cmdLegendFromGrade.Name = "cmdLegendFromGrade";
            this.cmdLegendFromGrade.Size = new System.Drawing.Size(111, 34);
            this.cmdLegendFromGrade.TabIndex = 32;
            this.cmdLegendFromGrade.Text = "按范围颜色速填";
            this.cmdLegendFromGrade.Click += new System.EventHandler(this.cmdLegendFromGrade_Click);
            //
            // cmdLegendFromItem
            //
            this.cmdLegendFromItem.Location = new System.Drawing.Point(565, 37);
            this.cmdLegendFromItem.Name = "cmdLegendFromItem";
            this.cmdLegendFromItem.Size = new System.Drawing.Size(111, 34);
            this.cmdLegendFromItem.TabIndex = 31;
            this.cmdLegendFromItem.Text = "按数据项速填";
            this.cmdLegendFromItem.Click += new System.EventHandler(this.cmdLegendFromItem_Click);
            //
            // chkShowLegend
            //
            this.chkShowLegend.EditValue = true;
            this.chkShowLegend.Location = new System.Drawing.Point(15, 9);
            this.chkShowLegend.Name = "chkShowLegend";
            this.chkShowLegend.Properties.Caption = "显示图例";
            this.chkShowLegend.Size = new System.Drawing.Size(99, 19);
            this.chkShowLegend.TabIndex = 8;
            this.chkShowLegend.CheckedChanged += new System.EventHandler(this.chkShowLegend_CheckedChanged);
            //
            // gridControl2
            //
            this.gridControl2.Location = new System.Drawing.Point(257, 37);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(293, 91);
            this.gridControl2.TabIndex = 22;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            //
            // gridView2
            //
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            this.gridView2.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView2_RowCellStyle);
            this.gridView2.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView2_ShowingEditor);
            this.gridView2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView2_MouseUp);
            //
            // cmbColorCount
            //
            this.cmbColorCount.EditValue = "5";
            this.cmbColorCount.Enabled = false;
            this.cmbColorCount.Location = new System.Drawing.Point(684, 75);
            this.cmbColorCount.Name = "cmbColorCount";
            this.cmbColorCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbColorCount.Properties.Items.AddRange(new object[] {
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cmbColorCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbColorCount.Size = new System.Drawing.Size(48, 20);
            this.cmbColorCount.TabIndex = 23;
            this.cmbColorCount.Visible = false;
            //
            // clrLegendFont
            //
            this.clrLegendFont.EditValue = System.Drawing.Color.Black;
            this.clrLegendFont.Location = new System.Drawing.Point(184, 39);
            this.clrLegendFont.Name = "clrLegendFont";
            this.clrLegendFont.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.clrLegendFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrLegendFont.Size = new System.Drawing.Size(48, 20);
            this.clrLegendFont.TabIndex = 5;
            //
            // txtLegendFont
            //
            this.txtLegendFont.EditValue = "图例字体";
            this.txtLegendFont.Location = new System.Drawing.Point(77, 38);
            this.txtLegendFont.Name = "txtLegendFont";
            this.txtLegendFont.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtLegendFont.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLegendFont.Properties.Appearance.Options.UseBackColor = true;
            this.txtLegendFont.Properties.Appearance.Options.UseFont = true;
            this.txtLegendFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtLegendFont.Properties.ReadOnly = true;
            this.txtLegendFont.Size = new System.Drawing.Size(101, 24);
            this.txtLegendFont.TabIndex = 10;
            this.txtLegendFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtLegendFont_ButtonClick);
            //
            // clrChart2
            //
            this.clrChart2.EditValue = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(133)))), ((int)(((byte)(155)))));
            this.clrChart2.Enabled = false;
            this.clrChart2.Location = new System.Drawing.Point(684, 36);
            this.clrChart2.Name = "clrChart2";
            this.clrChart2.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.clrChart2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrChart2.Size = new System.Drawing.Size(48, 20);
            this.clrChart2.TabIndex = 8;
            this.clrChart2.Visible = false;
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 11;
            this.label14.Text = "图例字体：";
            //
            // clrChart1
            //
            this.clrChart1.EditValue = System.Drawing.Color.SteelBlue;
            this.clrChart1.Location = new System.Drawing.Point(12, 73);
            this.clrChart1.Name = "clrChart1";
            this.clrChart1.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.clrChart1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrChart1.Size = new System.Drawing.Size(64, 20);
            this.clrChart1.TabIndex = 6;
            this.clrChart1.Visible = false;
            //
            // treeListBand1
            //
            this.treeListBand1.Caption = "treeListBand1";
            this.treeListBand1.MinWidth = 128;
            this.treeListBand1.Name = "treeListBand1";
            this.treeListBand1.Width = 128;
            //
            // treeListBand2
            //
            this.treeListBand2.Caption = "treeListBand2";
            this.treeListBand2.Name = "treeListBand2";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(562, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "label1";
            //
            // statusStrip1
            //
            this.statusStrip1.Location = new System.Drawing.Point(0, 680);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1344, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            //
            // cmdClearGrid
            //
            this.cmdClearGrid.Location = new System.Drawing.Point(29, 63);
            this.cmdClearGrid.Name = "cmdClearGrid";
            this.cmdClearGrid.Size = new System.Drawing.Size(94, 34);
            this.cmdClearGrid.TabIndex = 20;
            this.cmdClearGrid.Text = "清空表格";
            this.cmdClearGrid.Click += new System.EventHandler(this.cmdClearGrid_Click);
            //
            // cmdSample
            //
            this.cmdSample.Location = new System.Drawing.Point(167, 129);
            this.cmdSample.Name = "cmdSample";
            this.cmdSample.Size = new System.Drawing.Size(94, 34);
            this.cmdSample.TabIndex = 30;
            this.cmdSample.Text = "加载例程";
            this.cmdSample.Click += new System.EventHandler(this.cmdSample_Click);
            //
            // labColorShow
            //
            this.labColorShow.AutoSize = true;
            this.labColorShow.Location = new System.Drawing.Point(13, 133);
            this.labColorShow.Name = "labColorShow";
            this.labColorShow.Size = new System.Drawing.Size(89, 12);
            this.labColorShow.TabIndex = 29;
            this.labColorShow.Text = "颜色序列示意：";
            //
            // cmdSetColor
            //
            this.cmdSetColor.Location = new System.Drawing.Point(180, 141);
            this.cmdSetColor.Name = "cmdSetColor";
            this.cmdSetColor.Size = new System.Drawing.Size(99, 34);
            this.cmdSetColor.TabIndex = 27;
            this.cmdSetColor.Text = "填入颜色";
            this.cmdSetColor.Click += new System.EventHandler(this.cmdSetColor_Click);
            //
            // labChart1
            //
            this.labChart1.AutoSize = true;
            this.labChart1.Location = new System.Drawing.Point(12, 55);
            this.labChart1.Name = "labChart1";
            this.labChart1.Size = new System.Drawing.Size(65, 12);
            this.labChart1.TabIndex = 25;
            this.labChart1.Text = "颜色设置：";
            this.labChart1.Visible = false;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "颜色模式：";
            //
            // cmdAddRow
            //
            this.cmdAddRow.Location = new System.Drawing.Point(29, 16);
            this.cmdAddRow.Name = "cmdAddRow";
            this.cmdAddRow.Size = new System.Drawing.Size(94, 34);
            this.cmdAddRow.TabIndex = 22;
            this.cmdAddRow.Text = "增加一行";
            this.cmdAddRow.Click += new System.EventHandler(this.cmdAddRow_Click);
            //
            // cmbColorMode
            //
            this.cmbColorMode.EditValue = "数据范围/渐变";
            this.cmbColorMode.Location = new System.Drawing.Point(13, 27);
            this.cmbColorMode.Name = "cmbColorMode";
            this.cmbColorMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbColorMode.Properties.Items.AddRange(new object[] {
            "单色",
            "数据范围/渐变",
            "颜色序列1",
            "颜色序列2",
            "颜色序列3",
            "颜色序列4",
            "颜色序列5",
            "颜色序列6",
            "颜色序列7",
            "颜色序列8",
            "颜色序列9",
            "颜色序列10",
            "颜色序列11",
            "颜色序列12"});
            this.cmbColorMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbColorMode.Size = new System.Drawing.Size(103, 20);
            this.cmbColorMode.TabIndex = 17;
            this.cmbColorMode.SelectedIndexChanged += new System.EventHandler(this.cmbColorMode_SelectedIndexChanged);
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(1249, 632);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(83, 32);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            //
            // pictureBox1
            //
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(12, 152);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(121, 18);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            //
            // cmdSaveChart
            //
            this.cmdSaveChart.Location = new System.Drawing.Point(667, 633);
            this.cmdSaveChart.Name = "cmdSaveChart";
            this.cmdSaveChart.Size = new System.Drawing.Size(96, 34);
            this.cmdSaveChart.TabIndex = 23;
            this.cmdSaveChart.Text = "保存统计图";
            this.cmdSaveChart.UseVisualStyleBackColor = true;
            this.cmdSaveChart.Click += new System.EventHandler(this.cmdSaveChart_Click);
            //
            // cmdCopyChart
            //
            this.cmdCopyChart.Location = new System.Drawing.Point(565, 633);
            this.cmdCopyChart.Name = "cmdCopyChart";
            this.cmdCopyChart.Size = new System.Drawing.Size(96, 34);
            this.cmdCopyChart.TabIndex = 24;
            this.cmdCopyChart.Text = "复制统计图";
            this.cmdCopyChart.UseVisualStyleBackColor = true;
            this.cmdCopyChart.Click += new System.EventHandler(this.cmdCopyChart_Click);
            //
            // button2
            //
            this.button2.Location = new System.Drawing.Point(1081, 633);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(69, 31);
            this.button2.TabIndex = 25;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            //
            // cmdRColorSet
            //
            this.cmdRColorSet.Location = new System.Drawing.Point(13, 58);
            this.cmdRColorSet.Name = "cmdRColorSet";
            this.cmdRColorSet.Size = new System.Drawing.Size(104, 22);
            this.cmdRColorSet.TabIndex = 26;
            this.cmdRColorSet.Text = "范围颜色设置";
            this.cmdRColorSet.UseVisualStyleBackColor = true;
            this.cmdRColorSet.Click += new System.EventHandler(this.cmdRColorSet_Click);
            //
            // button4
            //
            this.button4.Location = new System.Drawing.Point(1131, 621);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(47, 32);
            this.button4.TabIndex = 28;
            this.button4.Text = "曲线";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            //
            // officeNavigationBar1
            //
            this.officeNavigationBar1.AllowItemSelection = false;
            this.officeNavigationBar1.BackColor = System.Drawing.SystemColors.Control;
            this.officeNavigationBar1.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Auto;
            this.officeNavigationBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.officeNavigationBar1.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.navigationBar_Open,
            this.navigationBar_Save,
            this.navigationBar_Copy1,
            this.navigationBar_Paste,
            this.navigationBar_Copy2,
            this.navigationBar_SavePic,
            this.navigationBar_Reg,
            this.navigationBar_Help,
            this.navigationBar_About});
            this.officeNavigationBar1.ItemSkinning = true;
            this.officeNavigationBar1.Location = new System.Drawing.Point(0, 0);
            this.officeNavigationBar1.Name = "officeNavigationBar1";
            this.officeNavigationBar1.Size = new System.Drawing.Size(1344, 38);
            this.officeNavigationBar1.TabIndex = 29;
            this.officeNavigationBar1.Text = "officeNavigationBar1";
            this.officeNavigationBar1.ItemClick += new DevExpress.XtraBars.Navigation.NavigationBarItemClickEventHandler(this.officeNavigationBar1_ItemClick);
            //
            // navigationBar_Open
            //
            this.navigationBar_Open.Name = "navigationBar_Open";
            this.navigationBar_Open.Text = "打开";
            //
            // navigationBar_Save
            //
            this.navigationBar_Save.Name = "navigationBar_Save";
            this.navigationBar_Save.Text = "保存";
            //
            // navigationBar_Copy1
            //
            this.navigationBar_Copy1.Name = "navigationBar_Copy1";
            this.navigationBar_Copy1.Text = "复制表格";
            //
            // navigationBar_Paste
            //
            this.navigationBar_Paste.Name = "navigationBar_Paste";
            this.navigationBar_Paste.Text = "粘贴";
            //
            // navigationBar_Copy2
            //
            this.navigationBar_Copy2.Name = "navigationBar_Copy2";
            this.navigationBar_Copy2.Text = "复制图片";
            //
            // navigationBar_SavePic
            //
            this.navigationBar_SavePic.Name = "navigationBar_SavePic";
            this.navigationBar_SavePic.Text = "保存图片";
            //
            // navigationBar_Reg
            //
            this.navigationBar_Reg.Name = "navigationBar_Reg";
            this.navigationBar_Reg.Text = "注册";
            //
            // navigationBar_Help
            //
            this.navigationBar_Help.Name = "navigationBar_Help";
            this.navigationBar_Help.Text = "帮助";
            //
            // navigationBar_About
            //
            this.navigationBar_About.Name = "navigationBar_About";
            this.navigationBar_About.Text = "关于";
            //
            // openFileDialog1
            //
            this.openFileDialog1.FileName = "openFileDialog1";
            //
            // tabPane2
            //
            this.tabPane2.Controls.Add(this.tabNavigationPage6);
            this.tabPane2.Controls.Add(this.tabNavigationPage7);
            this.tabPane2.Location = new System.Drawing.Point(241, 440);
            this.tabPane2.Name = "tabPane2";
            this.tabPane2.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPage6,
            this.tabNavigationPage7});
            this.tabPane2.RegularSize = new System.Drawing.Size(306, 226);
            this.tabPane2.SelectedPage = this.tabNavigationPage7;
            this.tabPane2.Size = new System.Drawing.Size(306, 226);
            this.tabPane2.TabIndex = 30;
            this.tabPane2.Text = "tabPane2";
            //
            // tabNavigationPage6
            //
            this.tabNavigationPage6.Caption = "表格数据";
            this.tabNavigationPage6.Controls.Add(this.cmdDeleteRow);
            this.tabNavigationPage6.Controls.Add(this.cmdSample);
            this.tabNavigationPage6.Controls.Add(this.cmdAddRow);
            this.tabNavigationPage6.Controls.Add(this.cmdPaste);
            this.tabNavigationPage6.Controls.Add(this.cmdClearGrid);
            this.tabNavigationPage6.Name = "tabNavigationPage6";
            this.tabNavigationPage6.Size = new System.Drawing.Size(288, 180);
            //
            // cmdDeleteRow
            //
            this.cmdDeleteRow.Location = new System.Drawing.Point(167, 16);
            this.cmdDeleteRow.Name = "cmdDeleteRow";
            this.cmdDeleteRow.Size = new System.Drawing.Size(94, 34);
            this.cmdDeleteRow.TabIndex = 31;
            this.cmdDeleteRow.Text = "删除当前行";
            this.cmdDeleteRow.Click += new System.EventHandler(this.cmdDeleteRow_Click);
            //
            // tabNavigationPage7
            //
            this.tabNavigationPage7.Caption = "颜色填充";
            this.tabNavigationPage7.Controls.Add(this.gridControl3);
            this.tabNavigationPage7.Controls.Add(this.cmdRColorSet);
            this.tabNavigationPage7.Controls.Add(this.cmbColorMode);
            this.tabNavigationPage7.Controls.Add(this.label11);
            this.tabNavigationPage7.Controls.Add(this.pictureBox1);
            this.tabNavigationPage7.Controls.Add(this.labChart1);
            this.tabNavigationPage7.Controls.Add(this.labColorShow);
            this.tabNavigationPage7.Controls.Add(this.cmdSetColor);
            this.tabNavigationPage7.Controls.Add(this.clrChart1);
            this.tabNavigationPage7.Name = "tabNavigationPage7";
            this.tabNavigationPage7.Size = new System.Drawing.Size(288, 180);
            //
            // gridControl3
            //
            this.gridControl3.Location = new System.Drawing.Point(130, 9);
            this.gridControl3.MainView = this.gridView3;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new System.Drawing.Size(149, 127);
            this.gridControl3.TabIndex = 33;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            //
            // gridView3
            //
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowIndicator = false;
            this.gridView3.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView3_RowCellStyle);
            //
            // pBar
            //
            this.pBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBar.Location = new System.Drawing.Point(0, 678);
            this.pBar.Name = "pBar";
            this.pBar.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.pBar.Properties.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.pBar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pBar.Properties.EndColor = System.Drawing.Color.Navy;
            this.pBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.pBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.pBar.Properties.StartColor = System.Drawing.Color.Blue;
            this.pBar.Properties.Step = 1;
            this.pBar.Size = new System.Drawing.Size(1344, 2);
            this.pBar.TabIndex = 31;
            this.pBar.EditValueChanged += new System.EventHandler(this.pBar_EditValueChanged);
            //
            // gridView1
            //
            this.gridView1.Appearance.Row.Options.UseTextOptions = true;
            this.gridView1.Appearance.Row.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawFooter);
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
            this.gridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            //
            // gridControl1
            //
            this.gridControl1.Location = new System.Drawing.Point(241, 52);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(306, 382);
            this.gridControl1.TabIndex = 8;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            //
            // frmMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 702);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabPane2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.officeNavigationBar1);
            this.Controls.Add(this.cmdCopyChart);
            this.Controls.Add(this.cmdSaveChart);
            this.Controls.Add(this.cmdDrawChart);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabPane1);
            this.Controls.Add(this.accordionControl1);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "不凡统计图";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picChart)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
            this.tabPane1.ResumeLayout(false);
            this.tabNavigationPage2.ResumeLayout(false);
            this.pnTitle.ResumeLayout(false);
            this.pnTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTitlePosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitleSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrFontTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitleFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTitleVisible.Properties)).EndInit();
            this.tabNavigationPage4.ResumeLayout(false);
            this.tabNavigationPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLabelPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLabelPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrLabelFont.Properties)).EndInit();
            this.tabNavigationPage1.ResumeLayout(false);
            this.tabNavigationPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextA6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextA5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextA4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextA3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextA2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextA1.Properties)).EndInit();
            this.tabNavigationPage3.ResumeLayout(false);
            this.tabNavigationPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrBack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeftMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopMargin.Properties)).EndInit();
            this.tabNavigationPage5.ResumeLayout(false);
            this.tabNavigationPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLegendGrade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLegend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrLegendFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLegendFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrChart2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrChart1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.officeNavigationBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane2)).EndInit();
            this.tabPane2.ResumeLayout(false);
            this.tabNavigationPage6.ResumeLayout(false);
            this.tabNavigationPage7.ResumeLayout(false);
            this.tabNavigationPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region UI组件


        /// <summary>
        /// Placed at (0,0) inside xtraScrollableControl1 and given the same 768x364 size as that
        /// container. The container scrolls once the box grows beyond that size.
        /// </summary>
        private System.Windows.Forms.PictureBox picChart;
        private System.Windows.Forms.Button cmdDrawChart;
        private DevExpress.XtraEditors.SimpleButton cmdPaste;
        /// <summary>
        /// The only parent of picChart. Its white appearance and silver border frame the chart
        /// area, whatever picChart itself holds.
        /// </summary>
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        /// <summary>
        /// Holds the four top-level groups in display order. AllowItemSelection keeps the last
        /// clicked chart style highlighted. Every leaf element has its own Click handler.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement4;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010101;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010102;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010103;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement6;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010201;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010202;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010203;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010204;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement5;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010301;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010302;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement7;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010401;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010402;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010403;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010404;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE010405;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement2;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement17;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020101;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020102;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020103;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement18;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020201;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020202;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020203;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020204;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020205;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement19;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020301;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020302;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020303;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement22;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020402;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE020401;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement15;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement11;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030101;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030103;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030102;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030104;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030105;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement12;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030201;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030202;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030203;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030204;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement13;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030301;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030302;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030303;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement3;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030401;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030402;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement14;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030501;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement21;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030601;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement23;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030701;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE030702;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement8;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE040103;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE040101;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acE040102;
        private DevExpress.XtraBars.Navigation.TabPane tabPane1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage2;
        private System.Windows.Forms.Panel pnTitle;
        /// <summary>
        /// The editor's text box is disabled, so the value can only be one of the six listed
        /// strings, or the initial "上方 - 居中". Reordering or renaming the items changes the strings
        /// any code may compare against.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbTitlePosition;
        /// <summary>
        /// The numeric mask "d" allows whole numbers only. The default is "20".
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtTitleSpace;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraEditors.ColorPickEdit clrFontTitle;
        private DevExpress.XtraEditors.ButtonEdit txtTitleFont;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.CheckEdit chkTitleVisible;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage4;
        private DevExpress.XtraEditors.CheckEdit chkLabelPercent;
        private DevExpress.XtraEditors.ButtonEdit txtLabelFont;
        /// <summary>
        /// Five fixed strings with typing disabled. The default "圈内中心 - 圈内中心" is the third item.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbLabelPosition;
        private DevExpress.XtraEditors.TextEdit txtLabelSpace;
        private DevExpress.XtraEditors.ColorPickEdit clrLabelFont;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage1;
        /// <summary>
        /// TextA2, TextA3, TextA5 and TextA6 use mask "f" and accept decimals. TextA1 and TextA4
        /// use "d" and accept integers only. All six start at "20", and every LabelA caption starts
        /// out identical.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit TextA6;
        private DevExpress.XtraEditors.TextEdit TextA5;
        private DevExpress.XtraEditors.TextEdit TextA4;
        private DevExpress.XtraEditors.TextEdit TextA3;
        private DevExpress.XtraEditors.TextEdit TextA2;
        private System.Windows.Forms.Label LabelA2;
        private DevExpress.XtraEditors.TextEdit TextA1;
        private System.Windows.Forms.Label LabelA1;
        private System.Windows.Forms.Label LabelA5;
        private System.Windows.Forms.Label LabelA6;
        private System.Windows.Forms.Label LabelA3;
        private System.Windows.Forms.Label LabelA4;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage3;
        private DevExpress.XtraEditors.ColorPickEdit clrBack;
        /// <summary>
        /// The default is 30, while txtTopMargin defaults to 20. Both are integer-masked.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtLeftMargin;
        private DevExpress.XtraEditors.TextEdit txtTopMargin;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage5;
        /// <summary>
        /// Typing is disabled, so only the listed items can be picked. SelectedIndexChanged fires
        /// only on a pick from the list.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbLegendGrade;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.SimpleButton cmdLegendFromGrade;
        private DevExpress.XtraEditors.SimpleButton cmdLegendFromItem;
        private DevExpress.XtraEditors.CheckEdit chkShowLegend;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// Created both disabled and invisible. It still holds its default "5", and its items run
        /// from 3 to 15.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbColorCount;
        private DevExpress.XtraEditors.ColorPickEdit clrLegendFont;
        private DevExpress.XtraEditors.ButtonEdit txtLegendFont;
        /// <summary>
        /// Disabled and invisible like clrChart1. Its EditValue is a fixed colour (49,133,155) that
        /// remains readable.
        /// </summary>
        private DevExpress.XtraEditors.ColorPickEdit clrChart2;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Invisible from the start, with a default of SteelBlue. labChart1, its caption, is hidden
        /// as well.
        /// </summary>
        private DevExpress.XtraEditors.ColorPickEdit clrChart1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private DevExpress.XtraEditors.SimpleButton cmdClearGrid;
        private DevExpress.XtraEditors.SimpleButton cmdSample;
        private System.Windows.Forms.Label labColorShow;
        private DevExpress.XtraEditors.SimpleButton cmdSetColor;
        private System.Windows.Forms.Label labChart1;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.SimpleButton cmdAddRow;
        /// <summary>
        /// Index 0 is single colour, index 1 is range/gradient, and indexes 2 to 13 are colour
        /// sequences 1 to 12. Inserting an item shifts every later index that SelectedIndexChanged
        /// sees.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbColorMode;
        /// <summary>
        /// button1, button2 and button4 start hidden. Only button1 and button4 have Click handlers
        /// wired.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// A 121x18 strip under labColorShow on the colour-fill tab.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button cmdSaveChart;
        private System.Windows.Forms.Button cmdCopyChart;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button cmdRColorSet;
        private System.Windows.Forms.Button button4;
        /// <summary>
        /// All nine items share the single ItemClick handler, so the handler must tell them apart
        /// by item. AllowItemSelection is off, so no item stays highlighted after a click.
        /// </summary>
        private DevExpress.XtraBars.Navigation.OfficeNavigationBar officeNavigationBar1;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBar_Open;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBar_Save;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBar_Copy1;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBar_Paste;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBar_Copy2;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBar_SavePic;

        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBar_Help;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBar_About;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBar_Reg;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Opens on the colour-fill page (tabNavigationPage7), not on the table-data page.
        /// </summary>
        private DevExpress.XtraBars.Navigation.TabPane tabPane2;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage6;
        private DevExpress.XtraEditors.SimpleButton cmdDeleteRow;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage7;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        /// <summary>
        /// Docked at the bottom with a height of 2 pixels, above statusStrip1, and with Step 1. An
        /// EditValueChanged handler is attached.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl pBar;
        /// <summary>
        /// Footer shown, with a CustomDrawFooter handler. HotkeyPrefix None keeps an "&amp;" in
        /// cell text literal instead of turning it into an underline marker.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gridControl1;


        #endregion
    }
}
