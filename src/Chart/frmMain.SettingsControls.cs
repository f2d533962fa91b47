using System.Drawing;
using System.Resources;
using System.Data.Sql;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using System.Management;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList.Columns;
namespace Chart
{
    partial class frmMain
    {
        private void SetControls1()
        {
            LabelA2.Visible = false;
            TextA2.Visible = false;
            LabelA3.Visible = false;
            TextA3.Visible = false;
            LabelA4.Visible = false;
            TextA4.Visible = false;
            LabelA5.Visible = false;
            TextA5.Visible = false;
            LabelA6.Visible = false;
            TextA6.Visible = false;
            //平面图设置
            if (intChartID == 10101 || intChartID == 10102 || intChartID == 10103)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "40";
                LabelA4.Text = "最大半径：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "60";
            }
            else if (intChartID == 10201 || intChartID == 10202 || intChartID == 10301 || intChartID == 10302)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "40";
                LabelA4.Text = "最大边长：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "120";
            }
            else if (intChartID == 10203)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "40";
                LabelA4.Text = "方格边长：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "10";
            }
            else if (intChartID == 10204)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "40";
                LabelA4.Text = "圆点直径：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "10";
            }
            else if (intChartID == 10401)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA5.Visible = true;
                TextA5.Visible = true;
                LabelA6.Visible = true;
                TextA6.Visible = true;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "40";
                LabelA4.Text = "圆环半径：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "60";

                LabelA5.Text = "实线宽：";
                LabelA5.Left = TextA5.Left + 4 - LabelA5.Width;
                TextA5.Text = "20";
                LabelA6.Text = "虚线宽：";
                LabelA6.Left = TextA6.Left + 4 - LabelA6.Width;
                TextA6.Text = "10";
                //背景环颜色
                DevExpress.XtraEditors.ColorPickEdit clrItemBackCir = new DevExpress.XtraEditors.ColorPickEdit();
                clrItemBackCir.Name = "clrItemBackCir";
                clrItemBackCir.Color = Color.Gainsboro;
                clrItemBackCir.Size = new System.Drawing.Size(48, 20);
                clrItemBackCir.Location = new System.Drawing.Point(440, 99);
                tabNavigationPage1.Controls.Add(clrItemBackCir);
                Label labItemBackCir = new Label();
                labItemBackCir.Name = "labItemBackCir";
                labItemBackCir.Text = "背景环颜色：";
                labItemBackCir.Size = new System.Drawing.Size(77, 12);
                labItemBackCir.Location = new System.Drawing.Point(clrItemBackCir.Left + 4 - labItemBackCir.Width, 102);
                tabNavigationPage1.Controls.Add(labItemBackCir);

                DevExpress.XtraEditors.ComboBoxEdit cmbItemStartMode = new DevExpress.XtraEditors.ComboBoxEdit();
                cmbItemStartMode.Name = "cmbItemStartMode";
                cmbItemStartMode.Properties.Items.Clear();
                cmbItemStartMode.Properties.Items.Add("平线帽");
                cmbItemStartMode.Properties.Items.Add("圆线帽");
                cmbItemStartMode.SelectedIndex = 1;
                cmbItemStartMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                cmbItemStartMode.Size = new System.Drawing.Size(61, 20);
                cmbItemStartMode.Location = new System.Drawing.Point(100, 99);
                tabNavigationPage1.Controls.Add(cmbItemStartMode);
                Label labItemStartMode = new Label();
                labItemStartMode.Name = "labItemStartMode";
                labItemStartMode.Text = "起点式样：";
                labItemStartMode.Size = new System.Drawing.Size(65, 12);
                labItemStartMode.Location = new System.Drawing.Point(cmbItemStartMode.Left + 4 - labItemStartMode.Width, 102);
                tabNavigationPage1.Controls.Add(labItemStartMode);

                DevExpress.XtraEditors.ComboBoxEdit cmbItemEndMode = new DevExpress.XtraEditors.ComboBoxEdit();
                cmbItemEndMode.Name = "cmbItemEndMode";
                cmbItemEndMode.Properties.Items.Clear();
                cmbItemEndMode.Properties.Items.Add("平线帽");
                cmbItemEndMode.Properties.Items.Add("圆线帽");
                cmbItemEndMode.SelectedIndex = 1;
                cmbItemEndMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                cmbItemEndMode.Size = new System.Drawing.Size(61, 20);
                cmbItemEndMode.Location = new System.Drawing.Point(270, 99);
                tabNavigationPage1.Controls.Add(cmbItemEndMode);
                Label labItemEndMode = new Label();
                labItemEndMode.Name = "labItemEndMode";
                labItemEndMode.Text = "终点式样：";
                labItemEndMode.Size = new System.Drawing.Size(77, 12);
                labItemEndMode.Location = new System.Drawing.Point(cmbItemEndMode.Left + 4 - labItemEndMode.Width, 102);
                tabNavigationPage1.Controls.Add(labItemEndMode);
            }
            else if (intChartID == 10402)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA5.Visible = true;
                TextA5.Visible = true;
                LabelA6.Visible = true;
                TextA6.Visible = true;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "20";
                LabelA4.Text = "外环半径：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "60";
                LabelA5.Text = "内环半径：";
                LabelA5.Left = TextA5.Left + 4 - LabelA5.Width;
                TextA5.Text = "10";
                LabelA6.Text = "线宽：";
                LabelA6.Left = TextA6.Left + 4 - LabelA6.Width;
                TextA6.Text = "2";

                //背景环颜色
                DevExpress.XtraEditors.ColorPickEdit clrItemBackCir = new DevExpress.XtraEditors.ColorPickEdit();
                clrItemBackCir.Name = "clrItemBackCir";
                clrItemBackCir.Color = Color.Gainsboro;
                clrItemBackCir.Size = new System.Drawing.Size(48, 20);
                clrItemBackCir.Location = new System.Drawing.Point(100, 99);
                tabNavigationPage1.Controls.Add(clrItemBackCir);
                Label labItemBackCir = new Label();
                labItemBackCir.Name = "labItemBackCir";
                labItemBackCir.Text = "背景环颜色：";
                labItemBackCir.Size = new System.Drawing.Size(77, 12);
                labItemBackCir.Location = new System.Drawing.Point(clrItemBackCir.Left + 4 - labItemBackCir.Width, 102);
                tabNavigationPage1.Controls.Add(labItemBackCir);
            }
            else if (intChartID == 10403)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA5.Visible = true;
                TextA5.Visible = true;
                LabelA6.Visible = true;
                TextA6.Visible = true;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "30";
                LabelA4.Text = "外环半径：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "65";
                LabelA5.Text = "内环半径：";
                LabelA5.Left = TextA5.Left + 4 - LabelA5.Width;
                TextA5.Text = "50";
                LabelA6.Text = "线宽：";
                LabelA6.Left = TextA6.Left + 4 - LabelA6.Width;
                TextA6.Text = "6";

                DevExpress.XtraEditors.ComboBoxEdit cmbItemStartMode = new DevExpress.XtraEditors.ComboBoxEdit();
                cmbItemStartMode.Name = "cmbItemStartMode";
                cmbItemStartMode.Properties.Items.Clear();
                cmbItemStartMode.Properties.Items.Add("平线帽");
                cmbItemStartMode.Properties.Items.Add("圆线帽");
                cmbItemStartMode.SelectedIndex = 1;
                cmbItemStartMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                cmbItemStartMode.Size = new System.Drawing.Size(61, 20);
                cmbItemStartMode.Location = new System.Drawing.Point(100, 99);
                tabNavigationPage1.Controls.Add(cmbItemStartMode);
                Label labItemStartMode = new Label();
                labItemStartMode.Name = "labItemStartMode";
                labItemStartMode.Text = "起点式样：";
                labItemStartMode.Size = new System.Drawing.Size(65, 12);
                labItemStartMode.Location = new System.Drawing.Point(cmbItemStartMode.Left + 4 - labItemStartMode.Width, 102);
                tabNavigationPage1.Controls.Add(labItemStartMode);

                DevExpress.XtraEditors.ComboBoxEdit cmbItemEndMode = new DevExpress.XtraEditors.ComboBoxEdit();
                cmbItemEndMode.Name = "cmbItemEndMode";
                cmbItemEndMode.Properties.Items.Clear();
                cmbItemEndMode.Properties.Items.Add("平线帽");
                cmbItemEndMode.Properties.Items.Add("圆线帽");
                cmbItemEndMode.SelectedIndex = 1;
                cmbItemEndMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                cmbItemEndMode.Size = new System.Drawing.Size(61, 20);
                cmbItemEndMode.Location = new System.Drawing.Point(270, 99);
                tabNavigationPage1.Controls.Add(cmbItemEndMode);
                Label labItemEndMode = new Label();
                labItemEndMode.Name = "labItemEndMode";
                labItemEndMode.Text = "终点式样：";
                labItemEndMode.Size = new System.Drawing.Size(65, 12);
                labItemEndMode.Location = new System.Drawing.Point(cmbItemEndMode.Left + 4 - labItemEndMode.Width, 102);
                tabNavigationPage1.Controls.Add(labItemEndMode);
            }
            else if (intChartID == 10404)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA5.Visible = true;
                TextA5.Visible = true;
                LabelA6.Visible = true;
                TextA6.Visible = true;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "30";
                LabelA4.Text = "外环半径：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "90";
                LabelA5.Text = "内环半径：";
                LabelA5.Left = TextA5.Left + 4 - LabelA5.Width;
                TextA5.Text = "75";
                LabelA6.Text = "线宽：";
                LabelA6.Left = TextA6.Left + 4 - LabelA6.Width;
                TextA6.Text = "2";

                //背景环颜色
                DevExpress.XtraEditors.ColorPickEdit clrItemBack = new DevExpress.XtraEditors.ColorPickEdit();
                clrItemBack.Name = "clrItemBack";
                clrItemBack.Color = Color.FromArgb(242, 242, 242);
                clrItemBack.Size = new System.Drawing.Size(48, 20);
                clrItemBack.Location = new System.Drawing.Point(270, 99);
                tabNavigationPage1.Controls.Add(clrItemBack);
                Label labItemBack = new Label();
                labItemBack.Name = "labItemBack";
                labItemBack.Text = "背景环颜色：";
                labItemBack.Size = new System.Drawing.Size(77, 12);
                labItemBack.Location = new System.Drawing.Point(clrItemBack.Left + 4 - labItemBack.Width, 102);
                tabNavigationPage1.Controls.Add(labItemBack);

                DevExpress.XtraEditors.TextEdit txtAngle = new DevExpress.XtraEditors.TextEdit();
                txtAngle.Name = "txtAngle";
                txtAngle.Text = "3";
                txtAngle.Size = new System.Drawing.Size(61, 20);
                txtAngle.Location = new System.Drawing.Point(100, 99);
                txtAngle.Properties.Mask.EditMask = "d";
                txtAngle.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                tabNavigationPage1.Controls.Add(txtAngle);
                Label labItemEndMode = new Label();
                labItemEndMode.Name = "labItemEndMode";
                labItemEndMode.Text = "间隔角度：";
                labItemEndMode.Size = new System.Drawing.Size(65, 12);
                labItemEndMode.Location = new System.Drawing.Point(txtAngle.Left + 4 - labItemEndMode.Width, 102);
                tabNavigationPage1.Controls.Add(labItemEndMode);
            }
            else if (intChartID == 10405)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = false;
                TextA4.Visible = false;
                LabelA5.Visible = false;
                TextA5.Visible = false;
                LabelA6.Visible = false;
                TextA6.Visible = false;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "30";

                //背景颜色
                DevExpress.XtraEditors.ColorPickEdit clrItemBack = new DevExpress.XtraEditors.ColorPickEdit();
                clrItemBack.Name = "clrItemBack";
                clrItemBack.Color = Color.FromArgb(242, 242, 242);
                clrItemBack.Size = new System.Drawing.Size(48, 20);
                clrItemBack.Location = TextA4.Location;
                tabNavigationPage1.Controls.Add(clrItemBack);
                Label labItemBack = new Label();
                labItemBack.Name = "labItemBack";
                labItemBack.Text = "背景颜色：";
                labItemBack.Size = new System.Drawing.Size(77, 12);
                labItemBack.Location = new System.Drawing.Point(clrItemBack.Left + 4 - labItemBack.Width, 56);
                tabNavigationPage1.Controls.Add(labItemBack);
            }
            //立体图设置
            else if (intChartID == 20101)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA1.Text = "方块边长：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "12";
                LabelA2.Text = "水平个数：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "40";
                LabelA3.Text = "竖直个数：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "20";
            }
            else if (intChartID == 20102)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA1.Text = "长轴半径：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "300";
                LabelA2.Text = "短轴半径：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "150";
                LabelA3.Text = "最大线宽：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "5";
                LabelA4.Text = "端点半径：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "2";

                DevExpress.XtraEditors.ComboBoxEdit cmbDrawMode = new DevExpress.XtraEditors.ComboBoxEdit();
                cmbDrawMode.Name = "cmbDrawMode";
                cmbDrawMode.Properties.Items.Clear();
                cmbDrawMode.Properties.Items.Add("单侧");
                cmbDrawMode.Properties.Items.Add("双侧");
                cmbDrawMode.SelectedIndex = 1;
                cmbDrawMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                cmbDrawMode.Size = new System.Drawing.Size(61, 20);
                cmbDrawMode.Location = TextA5.Location;
                tabNavigationPage1.Controls.Add(cmbDrawMode);
                Label labDrawMode = new Label();
                labDrawMode.Name = "labDrawMode";
                labDrawMode.Text = "绘画式样：";
                labDrawMode.Size = new System.Drawing.Size(65, 12);
                labDrawMode.Left = TextA5.Left + 4 - labDrawMode.Width;
                labDrawMode.Top = LabelA4.Top;
                tabNavigationPage1.Controls.Add(labDrawMode);
            }
            else if (intChartID == 20103)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA5.Visible = true;
                TextA5.Visible = true;
                LabelA6.Visible = false;
                TextA6.Visible = false;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "30";
                LabelA4.Text = "缩放系数：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "45";
                LabelA5.Text = "线宽：";
                LabelA5.Left = TextA5.Left + 4 - LabelA5.Width;
                TextA5.Text = "8";

                //背景颜色
                DevExpress.XtraEditors.ColorPickEdit clrItemBack = new DevExpress.XtraEditors.ColorPickEdit();
                clrItemBack.Name = "clrItemBack";
                clrItemBack.Color = Color.FromArgb(242, 242, 242);
                clrItemBack.Size = new System.Drawing.Size(48, 20);
                clrItemBack.Location = TextA6.Location;
                tabNavigationPage1.Controls.Add(clrItemBack);
                Label labItemBack = new Label();
                labItemBack.Name = "labItemBack";
                labItemBack.Text = "背景颜色：";
                labItemBack.Size = new System.Drawing.Size(65, 12);
                labItemBack.Location = new System.Drawing.Point(clrItemBack.Left + 4 - labItemBack.Width, 59);
                tabNavigationPage1.Controls.Add(labItemBack);
            }
            if (intChartID == 20201)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA1.Text = "圆环半径：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "220";
                LabelA2.Text = "中心行数：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "2";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "3";

                DevExpress.XtraEditors.ComboBoxEdit cmbItemStartMode = new DevExpress.XtraEditors.ComboBoxEdit();
                cmbItemStartMode.Name = "cmbItemStartMode";
                cmbItemStartMode.Properties.Items.Clear();
                cmbItemStartMode.Properties.Items.Add("平线帽");
                cmbItemStartMode.Properties.Items.Add("圆线帽");
                cmbItemStartMode.SelectedIndex = 1;
                cmbItemStartMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                cmbItemStartMode.Size = new System.Drawing.Size(61, 20);
                cmbItemStartMode.Location = TextA4.Location;
                tabNavigationPage1.Controls.Add(cmbItemStartMode);
                Label labItemStartMode = new Label();
                labItemStartMode.Name = "labItemStartMode";
                labItemStartMode.Text = "起点式样：";
                labItemStartMode.Size = new System.Drawing.Size(65, 12);
                labItemStartMode.Left = TextA4.Left + 4 - labItemStartMode.Width;
                labItemStartMode.Top = LabelA4.Top;
                tabNavigationPage1.Controls.Add(labItemStartMode);

                DevExpress.XtraEditors.ComboBoxEdit cmbItemEndMode = new DevExpress.XtraEditors.ComboBoxEdit();
                cmbItemEndMode.Name = "cmbItemEndMode";
                cmbItemEndMode.Properties.Items.Clear();
                cmbItemEndMode.Properties.Items.Add("平线帽");
                cmbItemEndMode.Properties.Items.Add("圆线帽");
                cmbItemEndMode.SelectedIndex = 1;
                cmbItemEndMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                cmbItemEndMode.Size = new System.Drawing.Size(61, 20);
                cmbItemEndMode.Location = TextA5.Location;
                tabNavigationPage1.Controls.Add(cmbItemEndMode);
                Label labItemEndMode = new Label();
                labItemEndMode.Name = "labItemEndMode";
                labItemEndMode.Text = "终点式样：";
                labItemEndMode.Size = new System.Drawing.Size(65, 12);
                labItemEndMode.Left = TextA5.Left + 4 - labItemEndMode.Width;
                labItemEndMode.Top = LabelA4.Top;
                tabNavigationPage1.Controls.Add(labItemEndMode);
            }
            else if (intChartID == 20202)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA5.Visible = true;
                TextA5.Visible = true;
                LabelA1.Text = "外环半径：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "250";
                LabelA2.Text = "内环半径：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "0";
                LabelA3.Text = "间距角度：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "0";
                LabelA4.Text = "起始角度：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "0";
                LabelA5.Text = "角度：";
                LabelA5.Left = TextA5.Left + 4 - LabelA5.Width;
                TextA5.Text = "360";

                DevExpress.XtraEditors.CheckEdit CheckA1 = new DevExpress.XtraEditors.CheckEdit();
                CheckA1.Name = "CheckA1";
                CheckA1.Text = "排序显示";
                CheckA1.Size = new System.Drawing.Size(81, 20);
                CheckA1.Location = new System.Drawing.Point(100, 100);
                CheckA1.Checked = false;
                tabNavigationPage1.Controls.Add(CheckA1);
            }
            else if (intChartID == 20203)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA5.Visible = true;
                TextA5.Visible = true;
                LabelA1.Text = "外环半径：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "250";
                LabelA2.Text = "内环半径：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "间距角度：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "1";
                LabelA4.Text = "起始角度：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "0";
                LabelA5.Text = "角度：";
                LabelA5.Left = TextA5.Left + 4 - LabelA5.Width;
                TextA5.Text = "360";

                DevExpress.XtraEditors.CheckEdit CheckA1 = new DevExpress.XtraEditors.CheckEdit();
                CheckA1.Name = "CheckA1";
                CheckA1.Text = "排序显示";
                CheckA1.Size = new System.Drawing.Size(81, 20);
                CheckA1.Location = new System.Drawing.Point(100, 100);
                CheckA1.Checked = false;
                tabNavigationPage1.Controls.Add(CheckA1);
            }
            else if (intChartID == 20204)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA1.Text = "外环半径：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "250";
                LabelA2.Text = "内环半径：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "120";
                LabelA3.Text = "宽度：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "15";

                DevExpress.XtraEditors.CheckEdit CheckA1 = new DevExpress.XtraEditors.CheckEdit();
                CheckA1.Name = "CheckA1";
                CheckA1.Text = "排序显示";
                CheckA1.Size = new System.Drawing.Size(81, 20);
                CheckA1.Location = new System.Drawing.Point(100, 100);
                CheckA1.Checked = false;
                tabNavigationPage1.Controls.Add(CheckA1);
            }
            else if (intChartID == 20205)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA1.Text = "螺旋间距：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "80";
                LabelA2.Text = "数据角：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "8";
                LabelA3.Text = "间距角度：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "0";
            }
            else if (intChartID == 20301)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA1.Text = "外环半径：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "250";
                LabelA2.Text = "起始角度：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "0";
                LabelA3.Text = "角度：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "360";
                LabelA4.Text = "间隔线宽：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "1";

                DevExpress.XtraEditors.CheckEdit CheckA1 = new DevExpress.XtraEditors.CheckEdit();
                CheckA1.Name = "CheckA1";
                CheckA1.Text = "排序显示";
                CheckA1.Size = new System.Drawing.Size(81, 20);
                CheckA1.Location = new System.Drawing.Point(100, 100);
                CheckA1.Checked = false;
                tabNavigationPage1.Controls.Add(CheckA1);
            }
            else if (intChartID == 20302)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "外环半径：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "250";
                LabelA2.Text = "间距角度：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "1";

                DevExpress.XtraEditors.CheckEdit CheckA1 = new DevExpress.XtraEditors.CheckEdit();
                CheckA1.Name = "CheckA1";
                CheckA1.Text = "排序显示";
                CheckA1.Size = new System.Drawing.Size(81, 20);
                CheckA1.Location = new System.Drawing.Point(100, 100);
                CheckA1.Checked = false;
                tabNavigationPage1.Controls.Add(CheckA1);
            }
            else if (intChartID == 20303)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "外环半径：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "250";
                LabelA2.Text = "间距角度X10：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "6";

                DevExpress.XtraEditors.CheckEdit CheckA1 = new DevExpress.XtraEditors.CheckEdit();
                CheckA1.Name = "CheckA1";
                CheckA1.Text = "排序显示";
                CheckA1.Size = new System.Drawing.Size(81, 20);
                CheckA1.Location = new System.Drawing.Point(100, 100);
                CheckA1.Checked = false;
                tabNavigationPage1.Controls.Add(CheckA1);
            }
            else if (intChartID == 20401)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "方块边长：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "150";
                LabelA2.Text = "最小间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "2";
            }
            else if (intChartID == 20402)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "气泡半径：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "120";
                LabelA2.Text = "最小间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "2";
            }
            else if (intChartID == 30101)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA1.Text = "最大长度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "500";
                LabelA2.Text = "图案行高：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "35";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "20";
            }
            else if (intChartID == 30102)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "图案行高：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "60";
                LabelA2.Text = "行间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "15";
            }
            else if (intChartID == 30103)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "图案行高：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "40";
                LabelA2.Text = "行间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "15";
            }
            else if (intChartID == 30104)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "图案宽度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "500";
                LabelA2.Text = "行间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "15";
            }
            else if (intChartID == 30105)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA1.Text = "高度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "360";
                LabelA2.Text = "间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "50";
                LabelA3.Text = "图案大小：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "30";
            }
            else if (intChartID == 30201)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "图案行高：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "70";
                LabelA2.Text = "行间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "15";
            }
            else if (intChartID == 30202)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "最大高度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "150";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "18";
            }
            else if (intChartID == 30203)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "图案宽度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "300";
                LabelA2.Text = "间距系数：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "25";
            }
            else if (intChartID == 30204)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "图案行高：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "40";
                LabelA2.Text = "行间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "15";
            }
            else if (intChartID == 30301)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "图案行高：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "350";
                LabelA2.Text = "行间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "15";
            }
            else if (intChartID == 30302)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA4.Visible = true;
                TextA4.Visible = true;
                LabelA1.Text = "每行个数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "4";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "30";
                LabelA4.Text = "最大半径：";
                LabelA4.Left = TextA4.Left + 4 - LabelA4.Width;
                TextA4.Text = "90";
            }
            else if (intChartID == 30303)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "最大高度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "180";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "35";
            }
            else if (intChartID == 30401)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "图案宽度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "65";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
            }
            else if (intChartID == 30402)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "图案宽度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "80";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
            }
            else if (intChartID == 30501)
            {
                LabelA1.Text = "大小系数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "60";
            } 
            else if (intChartID == 30601)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "最大高度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "150";
                LabelA2.Text = "列间距：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
            }
            else if (intChartID == 30701)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA3.Visible = true;
                TextA3.Visible = true;
                LabelA1.Text = "最大长度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "500";
                LabelA2.Text = "图案行高：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "40";
                LabelA3.Text = "行间距：";
                LabelA3.Left = TextA3.Left + 4 - LabelA3.Width;
                TextA3.Text = "10";
            }
            else if (intChartID == 30702)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "最大长度：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "700";
                LabelA2.Text = "图案高：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "70";
            }
            else if (intChartID == 40101)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "缩放系数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "50";
                LabelA2.Text = "最大气泡半径：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "20";
            }
            else if (intChartID == 40102)
            {
                LabelA2.Visible = true;
                TextA2.Visible = true;
                LabelA1.Text = "缩放系数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "50";
                LabelA2.Text = "最大气泡半径：";
                LabelA2.Left = TextA2.Left + 4 - LabelA2.Width;
                TextA2.Text = "10";
            }
            else if (intChartID == 40103)
            {
                LabelA1.Text = "缩放系数：";
                LabelA1.Left = TextA1.Left + 4 - LabelA1.Width;
                TextA1.Text = "50";
            }
        }
    }
}
