namespace Monitor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxAddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxRemoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.uxStockName = new System.Windows.Forms.ToolStripTextBox();
            this.uxProfit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.uxValue = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.uxAutomaticCost = new System.Windows.Forms.ToolStripMenuItem();
            this.uxManualCost = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAutomaticCostTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.uxCost = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.uxEditBox = new System.Windows.Forms.TextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.uxKLCI = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.ux2ndBoard = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.uxKLSEVolume = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.uxKLSEValue = new System.Windows.Forms.ToolStripLabel();
            this.uxUnchanged = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.uxDown = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.uxUp = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.uxProgramInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.uxServers = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.uxTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxOpenPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.uxSavePortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.uxSavePortfolioAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxExit = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxResetColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAutoResizeColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxIndicesTable = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.uxDowJones = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.uxNasdaq = new System.Windows.Forms.Label();
            this.uxSp500 = new System.Windows.Forms.Label();
            this.uxNikkei225 = new System.Windows.Forms.Label();
            this.uxHangSeng = new System.Windows.Forms.Label();
            this.uxStraitsTimes = new System.Windows.Forms.Label();
            this.uxShanghaiCi = new System.Windows.Forms.Label();
            this.uxUsdMyr = new System.Windows.Forms.Label();
            this.uxJpyMyr = new System.Windows.Forms.Label();
            this.uxStocks = new Monitor.LessFlickerListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.uxBuySellQueuesTable = new System.Windows.Forms.TableLayoutPanel();
            this.uxBuy1Quantity = new System.Windows.Forms.Label();
            this.uxBuy2Quantity = new System.Windows.Forms.Label();
            this.uxBuy3Quantity = new System.Windows.Forms.Label();
            this.uxSell3Quantity = new System.Windows.Forms.Label();
            this.uxSell2Quantity = new System.Windows.Forms.Label();
            this.uxSell1Quantity = new System.Windows.Forms.Label();
            this.uxSell1 = new System.Windows.Forms.Label();
            this.uxSell2 = new System.Windows.Forms.Label();
            this.uxSell3 = new System.Windows.Forms.Label();
            this.uxBuy3 = new System.Windows.Forms.Label();
            this.uxBuy2 = new System.Windows.Forms.Label();
            this.uxBuy1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxAddAllStocks = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.uxIndicesTable.SuspendLayout();
            this.uxBuySellQueuesTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddMenuItem,
            this.uxRemoveMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(114, 48);
            // 
            // uxAddMenuItem
            // 
            this.uxAddMenuItem.Name = "uxAddMenuItem";
            this.uxAddMenuItem.Size = new System.Drawing.Size(113, 22);
            this.uxAddMenuItem.Text = "&Add";
            // 
            // uxRemoveMenuItem
            // 
            this.uxRemoveMenuItem.Name = "uxRemoveMenuItem";
            this.uxRemoveMenuItem.Size = new System.Drawing.Size(113, 22);
            this.uxRemoveMenuItem.Text = "&Remove";
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.uxStockName,
            this.uxProfit,
            this.toolStripLabel6,
            this.uxValue,
            this.toolStripLabel3,
            this.toolStripDropDownButton1,
            this.uxAutomaticCostTextBox,
            this.uxCost,
            this.toolStripLabel2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1016, 34);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(67, 31);
            this.toolStripLabel1.Text = "Stock Name:";
            // 
            // uxStockName
            // 
            this.uxStockName.BackColor = System.Drawing.Color.LightBlue;
            this.uxStockName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxStockName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxStockName.Name = "uxStockName";
            this.uxStockName.Size = new System.Drawing.Size(80, 34);
            // Mono sizes a ToolStripTextBox by its text; the minimum keeps the designed width.
            this.uxStockName.TextBox.MinimumSize = new System.Drawing.Size(80, 0);
            this.uxStockName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uxStockName_KeyPress);
            // 
            // uxProfit
            // 
            this.uxProfit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxProfit.AutoSize = false;
            this.uxProfit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxProfit.Name = "uxProfit";
            this.uxProfit.Size = new System.Drawing.Size(120, 31);
            this.uxProfit.Text = "0";
            this.uxProfit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(60, 31);
            this.toolStripLabel6.Text = "Profit(RM):";
            // 
            // uxValue
            // 
            this.uxValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxValue.AutoSize = false;
            this.uxValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxValue.ForeColor = System.Drawing.Color.FromArgb(180, 100, 0);
            this.uxValue.Name = "uxValue";
            this.uxValue.Size = new System.Drawing.Size(120, 31);
            this.uxValue.Text = "0";
            this.uxValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(60, 31);
            this.toolStripLabel3.Text = "Value(RM):";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAutomaticCost,
            this.uxManualCost});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(13, 31);
            this.toolStripDropDownButton1.Text = "Select Cost Calculation Method";
            // 
            // uxAutomaticCost
            // 
            this.uxAutomaticCost.Checked = true;
            this.uxAutomaticCost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxAutomaticCost.Name = "uxAutomaticCost";
            this.uxAutomaticCost.Size = new System.Drawing.Size(122, 22);
            this.uxAutomaticCost.Text = "&Automatic";
            this.uxAutomaticCost.Click += new System.EventHandler(this.uxAutomaticCost_Click);
            // 
            // uxManualCost
            // 
            this.uxManualCost.Name = "uxManualCost";
            this.uxManualCost.Size = new System.Drawing.Size(122, 22);
            this.uxManualCost.Text = "&Manual";
            this.uxManualCost.Click += new System.EventHandler(this.uxManualCost_Click);
            // 
            // uxAutomaticCostTextBox
            // 
            this.uxAutomaticCostTextBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxAutomaticCostTextBox.AutoSize = false;
            this.uxAutomaticCostTextBox.BackColor = System.Drawing.Color.LightBlue;
            this.uxAutomaticCostTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxAutomaticCostTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxAutomaticCostTextBox.Name = "uxAutomaticCostTextBox";
            this.uxAutomaticCostTextBox.ReadOnly = true;
            this.uxAutomaticCostTextBox.Size = new System.Drawing.Size(120, 22);
            this.uxAutomaticCostTextBox.TextBox.MinimumSize = new System.Drawing.Size(120, 0);
            this.uxAutomaticCostTextBox.Text = "0";
            // 
            // uxCost
            // 
            this.uxCost.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxCost.AutoSize = false;
            this.uxCost.BackColor = System.Drawing.Color.LightBlue;
            this.uxCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxCost.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxCost.Name = "uxCost";
            this.uxCost.Size = new System.Drawing.Size(120, 22);
            this.uxCost.TextBox.MinimumSize = new System.Drawing.Size(120, 0);
            this.uxCost.Text = "0";
            this.uxCost.Visible = false;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(56, 31);
            this.toolStripLabel2.Text = "Cost(RM):";
            // 
            // uxEditBox
            // 
            this.uxEditBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxEditBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uxEditBox.Location = new System.Drawing.Point(638, 48);
            this.uxEditBox.Margin = new System.Windows.Forms.Padding(2);
            this.uxEditBox.Name = "uxEditBox";
            this.uxEditBox.Size = new System.Drawing.Size(75, 15);
            this.uxEditBox.TabIndex = 2;
            this.uxEditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.uxEditBox.Visible = false;
            this.uxEditBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uxEditBox_KeyPress);
            this.uxEditBox.Validating += new System.ComponentModel.CancelEventHandler(this.uxEditBox_Validating);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.uxKLCI,
            this.toolStripLabel5,
            this.ux2ndBoard,
            this.toolStripLabel7,
            this.uxKLSEVolume,
            this.toolStripLabel9,
            this.uxKLSEValue,
            this.uxUnchanged,
            this.toolStripLabel11,
            this.uxDown,
            this.toolStripLabel10,
            this.uxUp,
            this.toolStripLabel8});
            this.toolStrip2.Location = new System.Drawing.Point(0, 58);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1016, 28);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(33, 25);
            this.toolStripLabel4.Text = "KLCI:";
            // 
            // uxKLCI
            // 
            this.uxKLCI.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxKLCI.Name = "uxKLCI";
            this.uxKLCI.Size = new System.Drawing.Size(15, 25);
            this.uxKLCI.Text = "0";
            this.uxKLCI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(60, 25);
            this.toolStripLabel5.Text = "2nd Board:";
            // 
            // ux2ndBoard
            // 
            this.ux2ndBoard.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ux2ndBoard.Name = "ux2ndBoard";
            this.ux2ndBoard.Size = new System.Drawing.Size(15, 25);
            this.ux2ndBoard.Text = "0";
            this.ux2ndBoard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(73, 25);
            this.toolStripLabel7.Text = "Volume(Lots):";
            // 
            // uxKLSEVolume
            // 
            this.uxKLSEVolume.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxKLSEVolume.ForeColor = System.Drawing.Color.SlateBlue;
            this.uxKLSEVolume.Name = "uxKLSEVolume";
            this.uxKLSEVolume.Size = new System.Drawing.Size(15, 25);
            this.uxKLSEVolume.Text = "0";
            this.uxKLSEVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(60, 25);
            this.toolStripLabel9.Text = "Value(RM):";
            // 
            // uxKLSEValue
            // 
            this.uxKLSEValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxKLSEValue.ForeColor = System.Drawing.Color.SlateBlue;
            this.uxKLSEValue.Name = "uxKLSEValue";
            this.uxKLSEValue.Size = new System.Drawing.Size(15, 25);
            this.uxKLSEValue.Text = "0";
            this.uxKLSEValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxUnchanged
            // 
            this.uxUnchanged.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxUnchanged.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxUnchanged.ForeColor = System.Drawing.Color.Purple;
            this.uxUnchanged.Name = "uxUnchanged";
            this.uxUnchanged.Size = new System.Drawing.Size(15, 25);
            this.uxUnchanged.Text = "0";
            this.uxUnchanged.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new System.Drawing.Size(65, 25);
            this.toolStripLabel11.Text = "Unchanged:";
            // 
            // uxDown
            // 
            this.uxDown.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxDown.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxDown.ForeColor = System.Drawing.Color.Purple;
            this.uxDown.Name = "uxDown";
            this.uxDown.Size = new System.Drawing.Size(15, 25);
            this.uxDown.Text = "0";
            this.uxDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(38, 25);
            this.toolStripLabel10.Text = "Down:";
            // 
            // uxUp
            // 
            this.uxUp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxUp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxUp.ForeColor = System.Drawing.Color.Purple;
            this.uxUp.Name = "uxUp";
            this.uxUp.Size = new System.Drawing.Size(15, 25);
            this.uxUp.Text = "0";
            this.uxUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(24, 25);
            this.toolStripLabel8.Text = "Up:";
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxProgramInfo,
            this.toolStripSeparator3,
            this.uxServers,
            this.toolStripSeparator4,
            this.uxTime});
            this.statusStrip2.Location = new System.Drawing.Point(0, 356);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(1016, 25);
            this.statusStrip2.TabIndex = 5;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // uxProgramInfo
            // 
            this.uxProgramInfo.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
            this.uxProgramInfo.Name = "uxProgramInfo";
            this.uxProgramInfo.Size = new System.Drawing.Size(797, 18);
            this.uxProgramInfo.Spring = true;
            this.uxProgramInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // uxServers
            // 
            this.uxServers.AutoSize = false;
            this.uxServers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.uxServers.Image = ((System.Drawing.Image)(resources.GetObject("uxServers.Image")));
            this.uxServers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxServers.Name = "uxServers";
            this.uxServers.Size = new System.Drawing.Size(96, 23);
            this.uxServers.Text = "   Server 1";
            this.uxServers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxServers.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.uxServers_DropDownItemClicked);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // uxTime
            // 
            this.uxTime.AutoSize = false;
            this.uxTime.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
            this.uxTime.Name = "uxTime";
            this.uxTime.Size = new System.Drawing.Size(96, 18);
            this.uxTime.Text = "00:00:00";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxOpenPortfolio,
            this.uxSavePortfolio,
            this.uxSavePortfolioAs,
            this.toolStripMenuItem1,
            this.uxExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // uxOpenPortfolio
            // 
            this.uxOpenPortfolio.Name = "uxOpenPortfolio";
            this.uxOpenPortfolio.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.uxOpenPortfolio.Size = new System.Drawing.Size(236, 22);
            this.uxOpenPortfolio.Text = "&Open Portfolio...";
            this.uxOpenPortfolio.Click += new System.EventHandler(this.uxOpenPortfolio_Click);
            // 
            // uxSavePortfolio
            // 
            this.uxSavePortfolio.Name = "uxSavePortfolio";
            this.uxSavePortfolio.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.uxSavePortfolio.Size = new System.Drawing.Size(236, 22);
            this.uxSavePortfolio.Text = "&Save Portfolio";
            this.uxSavePortfolio.Click += new System.EventHandler(this.uxSavePortfolio_Click);
            // 
            // uxSavePortfolioAs
            // 
            this.uxSavePortfolioAs.Name = "uxSavePortfolioAs";
            this.uxSavePortfolioAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.S)));
            this.uxSavePortfolioAs.Size = new System.Drawing.Size(236, 22);
            this.uxSavePortfolioAs.Text = "Save Portfolio &As...";
            this.uxSavePortfolioAs.Click += new System.EventHandler(this.uxSavePortfolioAs_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(233, 6);
            // 
            // uxExit
            // 
            this.uxExit.Name = "uxExit";
            this.uxExit.Size = new System.Drawing.Size(236, 22);
            this.uxExit.Text = "E&xit";
            this.uxExit.Click += new System.EventHandler(this.uxExit_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxResetColumns,
            this.uxAutoResizeColumns});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // uxResetColumns
            // 
            this.uxResetColumns.Name = "uxResetColumns";
            this.uxResetColumns.Size = new System.Drawing.Size(172, 22);
            this.uxResetColumns.Text = "Reset Columns";
            this.uxResetColumns.Click += new System.EventHandler(this.uxResetColumns_Click);
            // 
            // uxAutoResizeColumns
            // 
            this.uxAutoResizeColumns.Name = "uxAutoResizeColumns";
            this.uxAutoResizeColumns.Size = new System.Drawing.Size(172, 22);
            this.uxAutoResizeColumns.Text = "Auto-resize Columns";
            this.uxAutoResizeColumns.Click += new System.EventHandler(this.uxAutoResizeColumns_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddAllStocks,
            this.uxOptions});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // uxOptions
            // 
            this.uxOptions.Name = "uxOptions";
            this.uxOptions.Size = new System.Drawing.Size(152, 22);
            this.uxOptions.Text = "&Options...";
            this.uxOptions.Click += new System.EventHandler(this.uxOptions_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // uxAbout
            // 
            this.uxAbout.Name = "uxAbout";
            this.uxAbout.Size = new System.Drawing.Size(218, 22);
            this.uxAbout.Text = "&About KLSE Real-Time Monitor";
            this.uxAbout.Click += new System.EventHandler(this.uxAbout_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 363F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.uxIndicesTable, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxStocks, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxBuySellQueuesTable, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 86);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1016, 270);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // uxIndicesTable
            // 
            this.uxIndicesTable.BackColor = System.Drawing.Color.FromArgb(245, 245, 255);
            this.uxIndicesTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.uxIndicesTable.ColumnCount = 6;
            this.uxIndicesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.uxIndicesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.uxIndicesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.uxIndicesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.uxIndicesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.uxIndicesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.uxIndicesTable.Controls.Add(this.label7, 0, 0);
            this.uxIndicesTable.Controls.Add(this.label8, 0, 1);
            this.uxIndicesTable.Controls.Add(this.label10, 0, 2);
            this.uxIndicesTable.Controls.Add(this.uxDowJones, 1, 0);
            this.uxIndicesTable.Controls.Add(this.label19, 2, 0);
            this.uxIndicesTable.Controls.Add(this.label14, 2, 1);
            this.uxIndicesTable.Controls.Add(this.label15, 2, 2);
            this.uxIndicesTable.Controls.Add(this.label17, 4, 2);
            this.uxIndicesTable.Controls.Add(this.label16, 4, 1);
            this.uxIndicesTable.Controls.Add(this.label18, 4, 0);
            this.uxIndicesTable.Controls.Add(this.uxNasdaq, 1, 1);
            this.uxIndicesTable.Controls.Add(this.uxSp500, 1, 2);
            this.uxIndicesTable.Controls.Add(this.uxNikkei225, 3, 0);
            this.uxIndicesTable.Controls.Add(this.uxHangSeng, 3, 1);
            this.uxIndicesTable.Controls.Add(this.uxStraitsTimes, 3, 2);
            this.uxIndicesTable.Controls.Add(this.uxShanghaiCi, 5, 0);
            this.uxIndicesTable.Controls.Add(this.uxUsdMyr, 5, 1);
            this.uxIndicesTable.Controls.Add(this.uxJpyMyr, 5, 2);
            this.uxIndicesTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxIndicesTable.Location = new System.Drawing.Point(363, 215);
            this.uxIndicesTable.Margin = new System.Windows.Forms.Padding(0);
            this.uxIndicesTable.Name = "uxIndicesTable";
            this.uxIndicesTable.RowCount = 3;
            this.uxIndicesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.uxIndicesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.uxIndicesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.uxIndicesTable.Size = new System.Drawing.Size(653, 55);
            this.uxIndicesTable.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(2, 2);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 15);
            this.label7.TabIndex = 1;
            this.label7.Text = "Dow Jones";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(2, 19);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 15);
            this.label8.TabIndex = 1;
            this.label8.Text = "Nasdaq";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(2, 36);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 17);
            this.label10.TabIndex = 1;
            this.label10.Text = "S&&P 500";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxDowJones
            // 
            this.uxDowJones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxDowJones.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxDowJones.Location = new System.Drawing.Point(65, 2);
            this.uxDowJones.Margin = new System.Windows.Forms.Padding(0);
            this.uxDowJones.Name = "uxDowJones";
            this.uxDowJones.Size = new System.Drawing.Size(147, 15);
            this.uxDowJones.TabIndex = 9;
            this.uxDowJones.Text = "Getting Data...";
            this.uxDowJones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(214, 2);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 15);
            this.label19.TabIndex = 1;
            this.label19.Text = "Nikkei 225";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(214, 19);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 15);
            this.label14.TabIndex = 1;
            this.label14.Text = "Hang Seng";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(214, 36);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 17);
            this.label15.TabIndex = 1;
            this.label15.Text = "Straits Times";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(435, 36);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 17);
            this.label17.TabIndex = 1;
            this.label17.Text = "JPY/MYR";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(435, 19);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 15);
            this.label16.TabIndex = 1;
            this.label16.Text = "USD/MYR";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(435, 2);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 15);
            this.label18.TabIndex = 1;
            this.label18.Text = "Shanghai CI";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxNasdaq
            // 
            this.uxNasdaq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxNasdaq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxNasdaq.Location = new System.Drawing.Point(65, 19);
            this.uxNasdaq.Margin = new System.Windows.Forms.Padding(0);
            this.uxNasdaq.Name = "uxNasdaq";
            this.uxNasdaq.Size = new System.Drawing.Size(147, 15);
            this.uxNasdaq.TabIndex = 9;
            this.uxNasdaq.Text = "Getting Data...";
            this.uxNasdaq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxSp500
            // 
            this.uxSp500.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSp500.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSp500.Location = new System.Drawing.Point(65, 36);
            this.uxSp500.Margin = new System.Windows.Forms.Padding(0);
            this.uxSp500.Name = "uxSp500";
            this.uxSp500.Size = new System.Drawing.Size(147, 17);
            this.uxSp500.TabIndex = 9;
            this.uxSp500.Text = "Getting Data...";
            this.uxSp500.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxNikkei225
            // 
            this.uxNikkei225.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxNikkei225.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxNikkei225.Location = new System.Drawing.Point(286, 2);
            this.uxNikkei225.Margin = new System.Windows.Forms.Padding(0);
            this.uxNikkei225.Name = "uxNikkei225";
            this.uxNikkei225.Size = new System.Drawing.Size(147, 15);
            this.uxNikkei225.TabIndex = 9;
            this.uxNikkei225.Text = "Getting Data...";
            this.uxNikkei225.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxHangSeng
            // 
            this.uxHangSeng.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxHangSeng.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxHangSeng.Location = new System.Drawing.Point(286, 19);
            this.uxHangSeng.Margin = new System.Windows.Forms.Padding(0);
            this.uxHangSeng.Name = "uxHangSeng";
            this.uxHangSeng.Size = new System.Drawing.Size(147, 15);
            this.uxHangSeng.TabIndex = 9;
            this.uxHangSeng.Text = "Getting Data...";
            this.uxHangSeng.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxStraitsTimes
            // 
            this.uxStraitsTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxStraitsTimes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxStraitsTimes.Location = new System.Drawing.Point(286, 36);
            this.uxStraitsTimes.Margin = new System.Windows.Forms.Padding(0);
            this.uxStraitsTimes.Name = "uxStraitsTimes";
            this.uxStraitsTimes.Size = new System.Drawing.Size(147, 17);
            this.uxStraitsTimes.TabIndex = 9;
            this.uxStraitsTimes.Text = "Getting Data...";
            this.uxStraitsTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxShanghaiCi
            // 
            this.uxShanghaiCi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxShanghaiCi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxShanghaiCi.Location = new System.Drawing.Point(502, 2);
            this.uxShanghaiCi.Margin = new System.Windows.Forms.Padding(0);
            this.uxShanghaiCi.Name = "uxShanghaiCi";
            this.uxShanghaiCi.Size = new System.Drawing.Size(149, 15);
            this.uxShanghaiCi.TabIndex = 9;
            this.uxShanghaiCi.Text = "Getting Data...";
            this.uxShanghaiCi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxUsdMyr
            // 
            this.uxUsdMyr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxUsdMyr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxUsdMyr.Location = new System.Drawing.Point(502, 19);
            this.uxUsdMyr.Margin = new System.Windows.Forms.Padding(0);
            this.uxUsdMyr.Name = "uxUsdMyr";
            this.uxUsdMyr.Size = new System.Drawing.Size(149, 15);
            this.uxUsdMyr.TabIndex = 9;
            this.uxUsdMyr.Text = "Getting Data...";
            this.uxUsdMyr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxJpyMyr
            // 
            this.uxJpyMyr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxJpyMyr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxJpyMyr.Location = new System.Drawing.Point(502, 36);
            this.uxJpyMyr.Margin = new System.Windows.Forms.Padding(0);
            this.uxJpyMyr.Name = "uxJpyMyr";
            this.uxJpyMyr.Size = new System.Drawing.Size(149, 17);
            this.uxJpyMyr.TabIndex = 9;
            this.uxJpyMyr.Text = "Getting Data...";
            this.uxJpyMyr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxStocks
            // 
            this.uxStocks.AllowColumnReorder = true;
            this.uxStocks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader14,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader18,
            this.columnHeader15,
            this.columnHeader17,
            this.columnHeader16,
            this.columnHeader19,
            this.columnHeader20});
            this.tableLayoutPanel1.SetColumnSpan(this.uxStocks, 2);
            this.uxStocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxStocks.FullRowSelect = true;
            this.uxStocks.GridLines = true;
            this.uxStocks.Location = new System.Drawing.Point(2, 2);
            this.uxStocks.Margin = new System.Windows.Forms.Padding(2);
            this.uxStocks.Name = "uxStocks";
            this.uxStocks.Size = new System.Drawing.Size(1012, 211);
            this.uxStocks.TabIndex = 0;
            this.uxStocks.UseCompatibleStateImageBehavior = false;
            this.uxStocks.View = System.Windows.Forms.View.Details;
            this.uxStocks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uxStocks_MouseClick);
            this.uxStocks.SelectedIndexChanged += new System.EventHandler(this.uxStocks_SelectedIndexChanged);
            this.uxStocks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxStocks_KeyDown);
            this.uxStocks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.uxStocks_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Code";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Stock";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Ref";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "B-Q";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Buy";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Sell";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "S-Q";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Last";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Chg";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Chg%";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "L-V";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Vol";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "High";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Low";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Unit Cost";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Units";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Cost";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Value";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Profit";
            this.columnHeader19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Profit%";
            this.columnHeader20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uxBuySellQueuesTable
            // 
            this.uxBuySellQueuesTable.BackColor = System.Drawing.Color.FromArgb(245, 245, 255);
            this.uxBuySellQueuesTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.uxBuySellQueuesTable.ColumnCount = 6;
            this.uxBuySellQueuesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.uxBuySellQueuesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.uxBuySellQueuesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.uxBuySellQueuesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.uxBuySellQueuesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.uxBuySellQueuesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.uxBuySellQueuesTable.Controls.Add(this.uxBuy1Quantity, 2, 2);
            this.uxBuySellQueuesTable.Controls.Add(this.uxBuy2Quantity, 1, 2);
            this.uxBuySellQueuesTable.Controls.Add(this.uxBuy3Quantity, 0, 2);
            this.uxBuySellQueuesTable.Controls.Add(this.uxSell3Quantity, 5, 2);
            this.uxBuySellQueuesTable.Controls.Add(this.uxSell2Quantity, 4, 2);
            this.uxBuySellQueuesTable.Controls.Add(this.uxSell1Quantity, 3, 2);
            this.uxBuySellQueuesTable.Controls.Add(this.uxSell1, 3, 1);
            this.uxBuySellQueuesTable.Controls.Add(this.uxSell2, 4, 1);
            this.uxBuySellQueuesTable.Controls.Add(this.uxSell3, 5, 1);
            this.uxBuySellQueuesTable.Controls.Add(this.uxBuy3, 0, 1);
            this.uxBuySellQueuesTable.Controls.Add(this.uxBuy2, 1, 1);
            this.uxBuySellQueuesTable.Controls.Add(this.uxBuy1, 2, 1);
            this.uxBuySellQueuesTable.Controls.Add(this.label6, 5, 0);
            this.uxBuySellQueuesTable.Controls.Add(this.label5, 4, 0);
            this.uxBuySellQueuesTable.Controls.Add(this.label4, 3, 0);
            this.uxBuySellQueuesTable.Controls.Add(this.label3, 2, 0);
            this.uxBuySellQueuesTable.Controls.Add(this.label2, 1, 0);
            this.uxBuySellQueuesTable.Controls.Add(this.label1, 0, 0);
            this.uxBuySellQueuesTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxBuySellQueuesTable.Location = new System.Drawing.Point(0, 215);
            this.uxBuySellQueuesTable.Margin = new System.Windows.Forms.Padding(0);
            this.uxBuySellQueuesTable.Name = "uxBuySellQueuesTable";
            this.uxBuySellQueuesTable.RowCount = 3;
            this.uxBuySellQueuesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.uxBuySellQueuesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.uxBuySellQueuesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.uxBuySellQueuesTable.Size = new System.Drawing.Size(363, 55);
            this.uxBuySellQueuesTable.TabIndex = 1;
            // 
            // uxBuy1Quantity
            // 
            this.uxBuy1Quantity.BackColor = System.Drawing.Color.FromArgb(190, 200, 100);
            this.uxBuy1Quantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxBuy1Quantity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBuy1Quantity.ForeColor = System.Drawing.Color.FromArgb(0, 0, 196);
            this.uxBuy1Quantity.Location = new System.Drawing.Point(122, 36);
            this.uxBuy1Quantity.Margin = new System.Windows.Forms.Padding(0);
            this.uxBuy1Quantity.Name = "uxBuy1Quantity";
            this.uxBuy1Quantity.Size = new System.Drawing.Size(58, 17);
            this.uxBuy1Quantity.TabIndex = 17;
            this.uxBuy1Quantity.Text = "0";
            this.uxBuy1Quantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxBuy2Quantity
            // 
            this.uxBuy2Quantity.BackColor = System.Drawing.Color.FromArgb(200, 210, 110);
            this.uxBuy2Quantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxBuy2Quantity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBuy2Quantity.ForeColor = System.Drawing.Color.FromArgb(0, 0, 196);
            this.uxBuy2Quantity.Location = new System.Drawing.Point(62, 36);
            this.uxBuy2Quantity.Margin = new System.Windows.Forms.Padding(0);
            this.uxBuy2Quantity.Name = "uxBuy2Quantity";
            this.uxBuy2Quantity.Size = new System.Drawing.Size(58, 17);
            this.uxBuy2Quantity.TabIndex = 16;
            this.uxBuy2Quantity.Text = "0";
            this.uxBuy2Quantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxBuy3Quantity
            // 
            this.uxBuy3Quantity.BackColor = System.Drawing.Color.FromArgb(210, 220, 120);
            this.uxBuy3Quantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxBuy3Quantity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBuy3Quantity.ForeColor = System.Drawing.Color.FromArgb(0, 0, 196);
            this.uxBuy3Quantity.Location = new System.Drawing.Point(2, 36);
            this.uxBuy3Quantity.Margin = new System.Windows.Forms.Padding(0);
            this.uxBuy3Quantity.Name = "uxBuy3Quantity";
            this.uxBuy3Quantity.Size = new System.Drawing.Size(58, 17);
            this.uxBuy3Quantity.TabIndex = 15;
            this.uxBuy3Quantity.Text = "0";
            this.uxBuy3Quantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxSell3Quantity
            // 
            this.uxSell3Quantity.BackColor = System.Drawing.Color.FromArgb(230, 200, 240);
            this.uxSell3Quantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSell3Quantity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSell3Quantity.ForeColor = System.Drawing.Color.FromArgb(0, 0, 196);
            this.uxSell3Quantity.Location = new System.Drawing.Point(302, 36);
            this.uxSell3Quantity.Margin = new System.Windows.Forms.Padding(0);
            this.uxSell3Quantity.Name = "uxSell3Quantity";
            this.uxSell3Quantity.Size = new System.Drawing.Size(59, 17);
            this.uxSell3Quantity.TabIndex = 14;
            this.uxSell3Quantity.Text = "0";
            this.uxSell3Quantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxSell2Quantity
            // 
            this.uxSell2Quantity.BackColor = System.Drawing.Color.FromArgb(220, 190, 230);
            this.uxSell2Quantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSell2Quantity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSell2Quantity.ForeColor = System.Drawing.Color.FromArgb(0, 0, 196);
            this.uxSell2Quantity.Location = new System.Drawing.Point(242, 36);
            this.uxSell2Quantity.Margin = new System.Windows.Forms.Padding(0);
            this.uxSell2Quantity.Name = "uxSell2Quantity";
            this.uxSell2Quantity.Size = new System.Drawing.Size(58, 17);
            this.uxSell2Quantity.TabIndex = 13;
            this.uxSell2Quantity.Text = "0";
            this.uxSell2Quantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxSell1Quantity
            // 
            this.uxSell1Quantity.BackColor = System.Drawing.Color.FromArgb(210, 180, 220);
            this.uxSell1Quantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSell1Quantity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSell1Quantity.ForeColor = System.Drawing.Color.FromArgb(0, 0, 196);
            this.uxSell1Quantity.Location = new System.Drawing.Point(182, 36);
            this.uxSell1Quantity.Margin = new System.Windows.Forms.Padding(0);
            this.uxSell1Quantity.Name = "uxSell1Quantity";
            this.uxSell1Quantity.Size = new System.Drawing.Size(58, 17);
            this.uxSell1Quantity.TabIndex = 12;
            this.uxSell1Quantity.Text = "0";
            this.uxSell1Quantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxSell1
            // 
            this.uxSell1.BackColor = System.Drawing.Color.FromArgb(220, 180, 220);
            this.uxSell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSell1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSell1.Location = new System.Drawing.Point(182, 19);
            this.uxSell1.Margin = new System.Windows.Forms.Padding(0);
            this.uxSell1.Name = "uxSell1";
            this.uxSell1.Size = new System.Drawing.Size(58, 15);
            this.uxSell1.TabIndex = 11;
            this.uxSell1.Text = "0.000";
            this.uxSell1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxSell2
            // 
            this.uxSell2.BackColor = System.Drawing.Color.FromArgb(230, 190, 230);
            this.uxSell2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSell2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSell2.Location = new System.Drawing.Point(242, 19);
            this.uxSell2.Margin = new System.Windows.Forms.Padding(0);
            this.uxSell2.Name = "uxSell2";
            this.uxSell2.Size = new System.Drawing.Size(58, 15);
            this.uxSell2.TabIndex = 10;
            this.uxSell2.Text = "0.000";
            this.uxSell2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxSell3
            // 
            this.uxSell3.BackColor = System.Drawing.Color.FromArgb(240, 200, 240);
            this.uxSell3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSell3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSell3.Location = new System.Drawing.Point(302, 19);
            this.uxSell3.Margin = new System.Windows.Forms.Padding(0);
            this.uxSell3.Name = "uxSell3";
            this.uxSell3.Size = new System.Drawing.Size(59, 15);
            this.uxSell3.TabIndex = 9;
            this.uxSell3.Text = "0.000";
            this.uxSell3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxBuy3
            // 
            this.uxBuy3.BackColor = System.Drawing.Color.FromArgb(220, 220, 120);
            this.uxBuy3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxBuy3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBuy3.Location = new System.Drawing.Point(2, 19);
            this.uxBuy3.Margin = new System.Windows.Forms.Padding(0);
            this.uxBuy3.Name = "uxBuy3";
            this.uxBuy3.Size = new System.Drawing.Size(58, 15);
            this.uxBuy3.TabIndex = 8;
            this.uxBuy3.Text = "0.000";
            this.uxBuy3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxBuy2
            // 
            this.uxBuy2.BackColor = System.Drawing.Color.FromArgb(210, 210, 110);
            this.uxBuy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxBuy2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBuy2.Location = new System.Drawing.Point(62, 19);
            this.uxBuy2.Margin = new System.Windows.Forms.Padding(0);
            this.uxBuy2.Name = "uxBuy2";
            this.uxBuy2.Size = new System.Drawing.Size(58, 15);
            this.uxBuy2.TabIndex = 7;
            this.uxBuy2.Text = "0.000";
            this.uxBuy2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxBuy1
            // 
            this.uxBuy1.BackColor = System.Drawing.Color.FromArgb(200, 200, 100);
            this.uxBuy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxBuy1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBuy1.Location = new System.Drawing.Point(122, 19);
            this.uxBuy1.Margin = new System.Windows.Forms.Padding(0);
            this.uxBuy1.Name = "uxBuy1";
            this.uxBuy1.Size = new System.Drawing.Size(58, 15);
            this.uxBuy1.TabIndex = 6;
            this.uxBuy1.Text = "0.000";
            this.uxBuy1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(150, 100, 140);
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(302, 2);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "3rd Sell";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(140, 90, 130);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(242, 2);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "2nd Sell";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(130, 80, 120);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(182, 2);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "1st Sell";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(110, 100, 0);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(122, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "1st Buy";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(120, 110, 10);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(62, 2);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "2nd Buy";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(130, 120, 20);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "3rd Buy";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uxAddAllStocks
            // 
            this.uxAddAllStocks.Name = "uxAddAllStocks";
            this.uxAddAllStocks.Size = new System.Drawing.Size(152, 22);
            this.uxAddAllStocks.Text = "&Add All Stocks";
            this.uxAddAllStocks.Click += new System.EventHandler(this.uxAddAllStocks_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1016, 381);
            this.Controls.Add(this.uxEditBox);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "KLSE Real-Time Monitor";
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.uxIndicesTable.ResumeLayout(false);
            this.uxBuySellQueuesTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private LessFlickerListView uxStocks;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem uxAddMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxRemoveMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ToolStripTextBox uxStockName;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox uxCost;
        private System.Windows.Forms.ToolStripLabel uxValue;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripLabel uxProfit;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.TextBox uxEditBox;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel uxKLCI;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel ux2ndBoard;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripLabel uxKLSEVolume;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripLabel uxKLSEValue;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel uxProgramInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton uxServers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripStatusLabel uxTime;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private System.Windows.Forms.ToolStripLabel uxUp;
        private System.Windows.Forms.ToolStripLabel toolStripLabel10;
        private System.Windows.Forms.ToolStripLabel uxDown;
        private System.Windows.Forms.ToolStripLabel toolStripLabel11;
        private System.Windows.Forms.ToolStripLabel uxUnchanged;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxSavePortfolioAs;
        private System.Windows.Forms.ToolStripMenuItem uxOpenPortfolio;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem uxExit;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxResetColumns;
        private System.Windows.Forms.ToolStripMenuItem uxAutoResizeColumns;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxOptions;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxAbout;
        private System.Windows.Forms.ToolStripMenuItem uxSavePortfolio;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem uxAutomaticCost;
        private System.Windows.Forms.ToolStripMenuItem uxManualCost;
        private System.Windows.Forms.ToolStripTextBox uxAutomaticCostTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel uxBuySellQueuesTable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label uxBuy1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label uxSell1;
        private System.Windows.Forms.Label uxSell2;
        private System.Windows.Forms.Label uxSell3;
        private System.Windows.Forms.Label uxBuy3;
        private System.Windows.Forms.Label uxBuy2;
        private System.Windows.Forms.Label uxBuy1Quantity;
        private System.Windows.Forms.Label uxBuy2Quantity;
        private System.Windows.Forms.Label uxBuy3Quantity;
        private System.Windows.Forms.Label uxSell3Quantity;
        private System.Windows.Forms.Label uxSell2Quantity;
        private System.Windows.Forms.Label uxSell1Quantity;
        private System.Windows.Forms.TableLayoutPanel uxIndicesTable;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label uxDowJones;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label uxNasdaq;
        private System.Windows.Forms.Label uxSp500;
        private System.Windows.Forms.Label uxNikkei225;
        private System.Windows.Forms.Label uxHangSeng;
        private System.Windows.Forms.Label uxStraitsTimes;
        private System.Windows.Forms.Label uxShanghaiCi;
        private System.Windows.Forms.Label uxUsdMyr;
        private System.Windows.Forms.Label uxJpyMyr;
        private System.Windows.Forms.ToolStripMenuItem uxAddAllStocks;
    }
}
