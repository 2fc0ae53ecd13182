namespace LanroRen
{
    partial class hkGamePadEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            m_timer1.Stop();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hkGamePadEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RxAxisVar_label = new System.Windows.Forms.Label();
            this.labelXRotation = new System.Windows.Forms.Label();
            this.labelXRotationText = new System.Windows.Forms.Label();
            this.RyAxisVar_label = new System.Windows.Forms.Label();
            this.labelYRotation = new System.Windows.Forms.Label();
            this.labelYRotationText = new System.Windows.Forms.Label();
            this.xyIdle_label = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.xLeftVar_label = new System.Windows.Forms.Label();
            this.xLeftGP_label = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.yBackVar_label = new System.Windows.Forms.Label();
            this.yBackGP_label = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.yForwardVar_label = new System.Windows.Forms.Label();
            this.yForwardGP_label = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.xRightVar_label = new System.Windows.Forms.Label();
            this.xRightGP_label = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pov0Right_label = new System.Windows.Forms.Label();
            this.pov0Left_label = new System.Windows.Forms.Label();
            this.pov0Backward_label = new System.Windows.Forms.Label();
            this.pov0Forward_label = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pov0Var_label = new System.Windows.Forms.Label();
            this.RzAxisVar_label = new System.Windows.Forms.Label();
            this.zAxisVar_label = new System.Windows.Forms.Label();
            this.yAxisVar_label = new System.Windows.Forms.Label();
            this.xAxisVar_label = new System.Windows.Forms.Label();
            this.labelButtons = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelPOV0 = new System.Windows.Forms.Label();
            this.labelZRotation = new System.Windows.Forms.Label();
            this.labelZAxis = new System.Windows.Forms.Label();
            this.labelYAxis = new System.Windows.Forms.Label();
            this.labelXAxis = new System.Windows.Forms.Label();
            this.labelPOV0Text = new System.Windows.Forms.Label();
            this.labelZRotationText = new System.Windows.Forms.Label();
            this.labelZAxisText = new System.Windows.Forms.Label();
            this.labelYAxisText = new System.Windows.Forms.Label();
            this.labelXAxisText = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.eventsGrid = new CustomControls.hkDataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_timer1 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.gamePadLabel = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.variablesGrid = new CustomControls.hkDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Complement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Negate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.assignToCharacterButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.scratchPadBar = new LanroRen.hkScratchPadBar();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsGrid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variablesGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.RxAxisVar_label);
            this.groupBox1.Controls.Add(this.labelXRotation);
            this.groupBox1.Controls.Add(this.labelXRotationText);
            this.groupBox1.Controls.Add(this.RyAxisVar_label);
            this.groupBox1.Controls.Add(this.labelYRotation);
            this.groupBox1.Controls.Add(this.labelYRotationText);
            this.groupBox1.Controls.Add(this.xyIdle_label);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.xLeftVar_label);
            this.groupBox1.Controls.Add(this.xLeftGP_label);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.yBackVar_label);
            this.groupBox1.Controls.Add(this.yBackGP_label);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.yForwardVar_label);
            this.groupBox1.Controls.Add(this.yForwardGP_label);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.xRightVar_label);
            this.groupBox1.Controls.Add(this.xRightGP_label);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.pov0Right_label);
            this.groupBox1.Controls.Add(this.pov0Left_label);
            this.groupBox1.Controls.Add(this.pov0Backward_label);
            this.groupBox1.Controls.Add(this.pov0Forward_label);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.pov0Var_label);
            this.groupBox1.Controls.Add(this.RzAxisVar_label);
            this.groupBox1.Controls.Add(this.zAxisVar_label);
            this.groupBox1.Controls.Add(this.yAxisVar_label);
            this.groupBox1.Controls.Add(this.xAxisVar_label);
            this.groupBox1.Controls.Add(this.labelButtons);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelPOV0);
            this.groupBox1.Controls.Add(this.labelZRotation);
            this.groupBox1.Controls.Add(this.labelZAxis);
            this.groupBox1.Controls.Add(this.labelYAxis);
            this.groupBox1.Controls.Add(this.labelXAxis);
            this.groupBox1.Controls.Add(this.labelPOV0Text);
            this.groupBox1.Controls.Add(this.labelZRotationText);
            this.groupBox1.Controls.Add(this.labelZAxisText);
            this.groupBox1.Controls.Add(this.labelYAxisText);
            this.groupBox1.Controls.Add(this.labelXAxisText);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(311, 275);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Joystick State";
            // 
            // RxAxisVar_label
            // 
            this.RxAxisVar_label.AutoSize = true;
            this.RxAxisVar_label.Location = new System.Drawing.Point(282, 42);
            this.RxAxisVar_label.Name = "RxAxisVar_label";
            this.RxAxisVar_label.Size = new System.Drawing.Size(13, 13);
            this.RxAxisVar_label.TabIndex = 70;
            this.RxAxisVar_label.Text = "0";
            // 
            // labelXRotation
            // 
            this.labelXRotation.AutoSize = true;
            this.labelXRotation.Location = new System.Drawing.Point(246, 42);
            this.labelXRotation.Name = "labelXRotation";
            this.labelXRotation.Size = new System.Drawing.Size(13, 13);
            this.labelXRotation.TabIndex = 69;
            this.labelXRotation.Text = "0";
            // 
            // labelXRotationText
            // 
            this.labelXRotationText.AutoSize = true;
            this.labelXRotationText.Location = new System.Drawing.Point(170, 42);
            this.labelXRotationText.Name = "labelXRotationText";
            this.labelXRotationText.Size = new System.Drawing.Size(42, 13);
            this.labelXRotationText.TabIndex = 68;
            this.labelXRotationText.Text = "RxAxis:";
            // 
            // RyAxisVar_label
            // 
            this.RyAxisVar_label.AutoSize = true;
            this.RyAxisVar_label.Location = new System.Drawing.Point(282, 61);
            this.RyAxisVar_label.Name = "RyAxisVar_label";
            this.RyAxisVar_label.Size = new System.Drawing.Size(13, 13);
            this.RyAxisVar_label.TabIndex = 67;
            this.RyAxisVar_label.Text = "0";
            // 
            // labelYRotation
            // 
            this.labelYRotation.AutoSize = true;
            this.labelYRotation.Location = new System.Drawing.Point(246, 61);
            this.labelYRotation.Name = "labelYRotation";
            this.labelYRotation.Size = new System.Drawing.Size(13, 13);
            this.labelYRotation.TabIndex = 66;
            this.labelYRotation.Text = "0";
            // 
            // labelYRotationText
            // 
            this.labelYRotationText.AutoSize = true;
            this.labelYRotationText.Location = new System.Drawing.Point(170, 61);
            this.labelYRotationText.Name = "labelYRotationText";
            this.labelYRotationText.Size = new System.Drawing.Size(42, 13);
            this.labelYRotationText.TabIndex = 65;
            this.labelYRotationText.Text = "RyAxis:";
            // 
            // xyIdle_label
            // 
            this.xyIdle_label.AutoSize = true;
            this.xyIdle_label.Location = new System.Drawing.Point(130, 187);
            this.xyIdle_label.Name = "xyIdle_label";
            this.xyIdle_label.Size = new System.Drawing.Size(13, 13);
            this.xyIdle_label.TabIndex = 64;
            this.xyIdle_label.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 187);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(43, 13);
            this.label15.TabIndex = 62;
            this.label15.Text = "XY idle:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(241, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(22, 13);
            this.label10.TabIndex = 61;
            this.label10.Text = "GP";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(93, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(22, 13);
            this.label9.TabIndex = 60;
            this.label9.Text = "GP";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(276, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 59;
            this.label7.Text = "Var";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(125, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 58;
            this.label6.Text = "Var";
            // 
            // xLeftVar_label
            // 
            this.xLeftVar_label.AutoSize = true;
            this.xLeftVar_label.Location = new System.Drawing.Point(130, 81);
            this.xLeftVar_label.Name = "xLeftVar_label";
            this.xLeftVar_label.Size = new System.Drawing.Size(13, 13);
            this.xLeftVar_label.TabIndex = 57;
            this.xLeftVar_label.Text = "0";
            // 
            // xLeftGP_label
            // 
            this.xLeftGP_label.AutoSize = true;
            this.xLeftGP_label.Location = new System.Drawing.Point(97, 81);
            this.xLeftGP_label.Name = "xLeftGP_label";
            this.xLeftGP_label.Size = new System.Drawing.Size(13, 13);
            this.xLeftGP_label.TabIndex = 56;
            this.xLeftGP_label.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 80);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 55;
            this.label17.Text = "XAxis Left:";
            // 
            // yBackVar_label
            // 
            this.yBackVar_label.AutoSize = true;
            this.yBackVar_label.Location = new System.Drawing.Point(130, 149);
            this.yBackVar_label.Name = "yBackVar_label";
            this.yBackVar_label.Size = new System.Drawing.Size(13, 13);
            this.yBackVar_label.TabIndex = 54;
            this.yBackVar_label.Text = "0";
            // 
            // yBackGP_label
            // 
            this.yBackGP_label.AutoSize = true;
            this.yBackGP_label.Location = new System.Drawing.Point(97, 149);
            this.yBackGP_label.Name = "yBackGP_label";
            this.yBackGP_label.Size = new System.Drawing.Size(13, 13);
            this.yBackGP_label.TabIndex = 53;
            this.yBackGP_label.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 149);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 13);
            this.label14.TabIndex = 52;
            this.label14.Text = "YAxis Backward:";
            // 
            // yForwardVar_label
            // 
            this.yForwardVar_label.AutoSize = true;
            this.yForwardVar_label.Location = new System.Drawing.Point(130, 130);
            this.yForwardVar_label.Name = "yForwardVar_label";
            this.yForwardVar_label.Size = new System.Drawing.Size(13, 13);
            this.yForwardVar_label.TabIndex = 51;
            this.yForwardVar_label.Text = "0";
            // 
            // yForwardGP_label
            // 
            this.yForwardGP_label.AutoSize = true;
            this.yForwardGP_label.Location = new System.Drawing.Point(97, 130);
            this.yForwardGP_label.Name = "yForwardGP_label";
            this.yForwardGP_label.Size = new System.Drawing.Size(13, 13);
            this.yForwardGP_label.TabIndex = 50;
            this.yForwardGP_label.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 130);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 13);
            this.label11.TabIndex = 49;
            this.label11.Text = "YAxis Forward:";
            // 
            // xRightVar_label
            // 
            this.xRightVar_label.AutoSize = true;
            this.xRightVar_label.Location = new System.Drawing.Point(130, 62);
            this.xRightVar_label.Name = "xRightVar_label";
            this.xRightVar_label.Size = new System.Drawing.Size(13, 13);
            this.xRightVar_label.TabIndex = 48;
            this.xRightVar_label.Text = "0";
            // 
            // xRightGP_label
            // 
            this.xRightGP_label.AutoSize = true;
            this.xRightGP_label.Location = new System.Drawing.Point(97, 62);
            this.xRightGP_label.Name = "xRightGP_label";
            this.xRightGP_label.Size = new System.Drawing.Size(13, 13);
            this.xRightGP_label.TabIndex = 47;
            this.xRightGP_label.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 46;
            this.label8.Text = "XAxis Right:";
            // 
            // pov0Right_label
            // 
            this.pov0Right_label.AutoSize = true;
            this.pov0Right_label.Location = new System.Drawing.Point(282, 207);
            this.pov0Right_label.Name = "pov0Right_label";
            this.pov0Right_label.Size = new System.Drawing.Size(13, 13);
            this.pov0Right_label.TabIndex = 45;
            this.pov0Right_label.Text = "0";
            // 
            // pov0Left_label
            // 
            this.pov0Left_label.AutoSize = true;
            this.pov0Left_label.Location = new System.Drawing.Point(282, 188);
            this.pov0Left_label.Name = "pov0Left_label";
            this.pov0Left_label.Size = new System.Drawing.Size(13, 13);
            this.pov0Left_label.TabIndex = 44;
            this.pov0Left_label.Text = "0";
            // 
            // pov0Backward_label
            // 
            this.pov0Backward_label.AutoSize = true;
            this.pov0Backward_label.Location = new System.Drawing.Point(282, 169);
            this.pov0Backward_label.Name = "pov0Backward_label";
            this.pov0Backward_label.Size = new System.Drawing.Size(13, 13);
            this.pov0Backward_label.TabIndex = 43;
            this.pov0Backward_label.Text = "0";
            // 
            // pov0Forward_label
            // 
            this.pov0Forward_label.AutoSize = true;
            this.pov0Forward_label.Location = new System.Drawing.Point(282, 150);
            this.pov0Forward_label.Name = "pov0Forward_label";
            this.pov0Forward_label.Size = new System.Drawing.Size(13, 13);
            this.pov0Forward_label.TabIndex = 42;
            this.pov0Forward_label.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(170, 206);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "POV0_Right:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(169, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "POV0_Left:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(169, 169);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "POV0_Backward:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(169, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "POV0_Forward:";
            // 
            // pov0Var_label
            // 
            this.pov0Var_label.AutoSize = true;
            this.pov0Var_label.Location = new System.Drawing.Point(282, 111);
            this.pov0Var_label.Name = "pov0Var_label";
            this.pov0Var_label.Size = new System.Drawing.Size(13, 13);
            this.pov0Var_label.TabIndex = 34;
            this.pov0Var_label.Text = "0";
            // 
            // RzAxisVar_label
            // 
            this.RzAxisVar_label.AutoSize = true;
            this.RzAxisVar_label.Location = new System.Drawing.Point(282, 80);
            this.RzAxisVar_label.Name = "RzAxisVar_label";
            this.RzAxisVar_label.Size = new System.Drawing.Size(13, 13);
            this.RzAxisVar_label.TabIndex = 33;
            this.RzAxisVar_label.Text = "0";
            // 
            // zAxisVar_label
            // 
            this.zAxisVar_label.AutoSize = true;
            this.zAxisVar_label.Location = new System.Drawing.Point(130, 206);
            this.zAxisVar_label.Name = "zAxisVar_label";
            this.zAxisVar_label.Size = new System.Drawing.Size(13, 13);
            this.zAxisVar_label.TabIndex = 28;
            this.zAxisVar_label.Text = "0";
            // 
            // yAxisVar_label
            // 
            this.yAxisVar_label.AutoSize = true;
            this.yAxisVar_label.Location = new System.Drawing.Point(130, 111);
            this.yAxisVar_label.Name = "yAxisVar_label";
            this.yAxisVar_label.Size = new System.Drawing.Size(13, 13);
            this.yAxisVar_label.TabIndex = 27;
            this.yAxisVar_label.Text = "0";
            // 
            // xAxisVar_label
            // 
            this.xAxisVar_label.AutoSize = true;
            this.xAxisVar_label.Location = new System.Drawing.Point(130, 43);
            this.xAxisVar_label.Name = "xAxisVar_label";
            this.xAxisVar_label.Size = new System.Drawing.Size(13, 13);
            this.xAxisVar_label.TabIndex = 26;
            this.xAxisVar_label.Text = "0";
            // 
            // labelButtons
            // 
            this.labelButtons.Location = new System.Drawing.Point(71, 243);
            this.labelButtons.Name = "labelButtons";
            this.labelButtons.Size = new System.Drawing.Size(164, 13);
            this.labelButtons.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 243);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Buttons:";
            // 
            // labelPOV0
            // 
            this.labelPOV0.AutoSize = true;
            this.labelPOV0.Location = new System.Drawing.Point(245, 111);
            this.labelPOV0.Name = "labelPOV0";
            this.labelPOV0.Size = new System.Drawing.Size(13, 13);
            this.labelPOV0.TabIndex = 18;
            this.labelPOV0.Text = "0";
            // 
            // labelZRotation
            // 
            this.labelZRotation.AutoSize = true;
            this.labelZRotation.Location = new System.Drawing.Point(246, 80);
            this.labelZRotation.Name = "labelZRotation";
            this.labelZRotation.Size = new System.Drawing.Size(13, 13);
            this.labelZRotation.TabIndex = 17;
            this.labelZRotation.Text = "0";
            // 
            // labelZAxis
            // 
            this.labelZAxis.AutoSize = true;
            this.labelZAxis.Location = new System.Drawing.Point(97, 206);
            this.labelZAxis.Name = "labelZAxis";
            this.labelZAxis.Size = new System.Drawing.Size(13, 13);
            this.labelZAxis.TabIndex = 14;
            this.labelZAxis.Text = "0";
            // 
            // labelYAxis
            // 
            this.labelYAxis.AutoSize = true;
            this.labelYAxis.Location = new System.Drawing.Point(97, 111);
            this.labelYAxis.Name = "labelYAxis";
            this.labelYAxis.Size = new System.Drawing.Size(13, 13);
            this.labelYAxis.TabIndex = 13;
            this.labelYAxis.Text = "0";
            // 
            // labelXAxis
            // 
            this.labelXAxis.AutoSize = true;
            this.labelXAxis.Location = new System.Drawing.Point(97, 43);
            this.labelXAxis.Name = "labelXAxis";
            this.labelXAxis.Size = new System.Drawing.Size(13, 13);
            this.labelXAxis.TabIndex = 12;
            this.labelXAxis.Text = "0";
            // 
            // labelPOV0Text
            // 
            this.labelPOV0Text.AutoSize = true;
            this.labelPOV0Text.Location = new System.Drawing.Point(169, 112);
            this.labelPOV0Text.Name = "labelPOV0Text";
            this.labelPOV0Text.Size = new System.Drawing.Size(38, 13);
            this.labelPOV0Text.TabIndex = 8;
            this.labelPOV0Text.Text = "POV0:";
            // 
            // labelZRotationText
            // 
            this.labelZRotationText.AutoSize = true;
            this.labelZRotationText.Location = new System.Drawing.Point(170, 80);
            this.labelZRotationText.Name = "labelZRotationText";
            this.labelZRotationText.Size = new System.Drawing.Size(42, 13);
            this.labelZRotationText.TabIndex = 5;
            this.labelZRotationText.Text = "RzAxis:";
            // 
            // labelZAxisText
            // 
            this.labelZAxisText.AutoSize = true;
            this.labelZAxisText.Location = new System.Drawing.Point(7, 206);
            this.labelZAxisText.Name = "labelZAxisText";
            this.labelZAxisText.Size = new System.Drawing.Size(36, 13);
            this.labelZAxisText.TabIndex = 2;
            this.labelZAxisText.Text = "ZAxis:";
            // 
            // labelYAxisText
            // 
            this.labelYAxisText.AutoSize = true;
            this.labelYAxisText.Location = new System.Drawing.Point(7, 110);
            this.labelYAxisText.Name = "labelYAxisText";
            this.labelYAxisText.Size = new System.Drawing.Size(36, 13);
            this.labelYAxisText.TabIndex = 1;
            this.labelYAxisText.Text = "YAxis:";
            // 
            // labelXAxisText
            // 
            this.labelXAxisText.AutoSize = true;
            this.labelXAxisText.Location = new System.Drawing.Point(7, 42);
            this.labelXAxisText.Name = "labelXAxisText";
            this.labelXAxisText.Size = new System.Drawing.Size(36, 13);
            this.labelXAxisText.TabIndex = 0;
            this.labelXAxisText.Text = "XAxis:";
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new System.Drawing.Point(411, 315);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(84, 26);
            this.button2.TabIndex = 4;
            this.button2.Text = "Remove";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // eventsGrid
            // 
            this.eventsGrid.AllowUserToAddRows = false;
            this.eventsGrid.AllowUserToDeleteRows = false;
            this.eventsGrid.AllowUserToResizeColumns = false;
            this.eventsGrid.AllowUserToResizeRows = false;
            this.eventsGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.eventsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.eventsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.eventsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.Column1});
            this.eventsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventsGrid.EnableHeadersVisualStyles = false;
            this.eventsGrid.FixLastColumnOnFirstShow = true;
            this.eventsGrid.Location = new System.Drawing.Point(0, 8);
            this.eventsGrid.Margin = new System.Windows.Forms.Padding(4);
            this.eventsGrid.MultiSelect = false;
            this.eventsGrid.Name = "eventsGrid";
            this.eventsGrid.RowHeadersVisible = false;
            this.eventsGrid.RowTemplate.Height = 24;
            this.eventsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.eventsGrid.Size = new System.Drawing.Size(520, 194);
            this.eventsGrid.TabIndex = 2;
            this.eventsGrid.Text = "hkDataGridView2";
            this.eventsGrid.UseDummyScrollbar = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Button";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Press Event";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Release Event";
            this.Column1.Name = "Column1";
            this.Column1.Width = 200;
            // 
            // m_timer1
            // 
            this.m_timer1.Interval = 40;
            this.m_timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(7, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(76, 26);
            this.button1.TabIndex = 3;
            this.button1.Text = "Remove";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gamePadLabel
            // 
            this.gamePadLabel.AutoSize = true;
            this.gamePadLabel.Location = new System.Drawing.Point(7, 11);
            this.gamePadLabel.Name = "gamePadLabel";
            this.gamePadLabel.Size = new System.Drawing.Size(90, 13);
            this.gamePadLabel.TabIndex = 5;
            this.gamePadLabel.Text = "Gamepad to Use:";
            // 
            // button3
            // 
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(411, 5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(133, 26);
            this.button3.TabIndex = 8;
            this.button3.Text = "Run Control Panel...";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(101, 7);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(307, 21);
            this.comboBox1.TabIndex = 9;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Silver;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 46);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            this.splitContainer1.Panel1.Controls.Add(this.panel9);
            this.splitContainer1.Panel1.Controls.Add(this.panel5);
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.panel8);
            this.splitContainer1.Panel2.Controls.Add(this.panel7);
            this.splitContainer1.Panel2.Controls.Add(this.panel6);
            this.splitContainer1.Size = new System.Drawing.Size(780, 642);
            this.splitContainer1.SplitterDistance = 426;
            this.splitContainer1.TabIndex = 117;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel9.Controls.Add(this.groupBox1);
            this.panel9.Location = new System.Drawing.Point(417, 37);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(311, 275);
            this.panel9.TabIndex = 14;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.variablesGrid);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(8, 36);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(400, 382);
            this.panel5.TabIndex = 13;
            // 
            // variablesGrid
            // 
            this.variablesGrid.AllowUserToAddRows = false;
            this.variablesGrid.AllowUserToDeleteRows = false;
            this.variablesGrid.AllowUserToResizeColumns = false;
            this.variablesGrid.AllowUserToResizeRows = false;
            this.variablesGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.variablesGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.variablesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.variablesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn4,
            this.Complement,
            this.Negate});
            this.variablesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.variablesGrid.EnableHeadersVisualStyles = false;
            this.variablesGrid.FixLastColumnOnFirstShow = true;
            this.variablesGrid.Location = new System.Drawing.Point(0, 0);
            this.variablesGrid.Margin = new System.Windows.Forms.Padding(4);
            this.variablesGrid.MultiSelect = false;
            this.variablesGrid.Name = "variablesGrid";
            this.variablesGrid.RowHeadersVisible = false;
            this.variablesGrid.RowTemplate.Height = 24;
            this.variablesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.variablesGrid.Size = new System.Drawing.Size(400, 382);
            this.variablesGrid.TabIndex = 4;
            this.variablesGrid.Text = "hkDataGridView2";
            this.variablesGrid.UseDummyScrollbar = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewTextBoxColumn1.HeaderText = "Joystick / Axis";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Variable";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn4.Width = 137;
            // 
            // Complement
            // 
            this.Complement.HeaderText = "Complement";
            this.Complement.Name = "Complement";
            this.Complement.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Complement.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Complement.Width = 75;
            // 
            // Negate
            // 
            this.Negate.HeaderText = "Negate";
            this.Negate.Name = "Negate";
            this.Negate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Negate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Negate.Width = 68;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(8, 418);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(772, 8);
            this.panel4.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 36);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(8, 390);
            this.panel3.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.assignToCharacterButton);
            this.panel1.Controls.Add(this.gamePadLabel);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 36);
            this.panel1.TabIndex = 10;
            // 
            // assignToCharacterButton
            // 
            this.assignToCharacterButton.AutoSize = true;
            this.assignToCharacterButton.FlatAppearance.BorderSize = 0;
            this.assignToCharacterButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.assignToCharacterButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.assignToCharacterButton.ImageIndex = 0;
            this.assignToCharacterButton.ImageList = this.imageList1;
            this.assignToCharacterButton.Location = new System.Drawing.Point(553, 5);
            this.assignToCharacterButton.Name = "assignToCharacterButton";
            this.assignToCharacterButton.Size = new System.Drawing.Size(214, 26);
            this.assignToCharacterButton.TabIndex = 24;
            this.assignToCharacterButton.Text = "Assign to Current Character";
            this.assignToCharacterButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.assignToCharacterButton.UseVisualStyleBackColor = true;
            this.assignToCharacterButton.Click += new System.EventHandler(this.assignToCharacterButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "AssignGamepadToChar.ico");
            this.imageList1.Images.SetKeyName(1, "UnAssignGamepadToChar.png");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(528, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(252, 202);
            this.panel2.TabIndex = 9;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.eventsGrid);
            this.panel8.Controls.Add(this.panel10);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(8, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(520, 202);
            this.panel8.TabIndex = 8;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(520, 8);
            this.panel10.TabIndex = 5;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(8, 202);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(772, 10);
            this.panel7.TabIndex = 7;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(8, 212);
            this.panel6.TabIndex = 6;
            // 
            // scratchPadBar
            // 
            this.scratchPadBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.scratchPadBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.scratchPadBar.Location = new System.Drawing.Point(0, 0);
            this.scratchPadBar.Name = "scratchPadBar";
            this.scratchPadBar.Size = new System.Drawing.Size(780, 46);
            this.scratchPadBar.TabIndex = 116;
            this.scratchPadBar.TitleString = "Gamepad Editor";
            // 
            // hkGamePadEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(780, 613);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.scratchPadBar);
            this.Name = "hkGamePadEditor";
            this.Size = new System.Drawing.Size(780, 688);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsGrid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.variablesGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label gamePadLabel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.ComboBox comboBox1;
        private hkScratchPadBar scratchPadBar;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button button2;
        private CustomControls.hkDataGridView variablesGrid;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label zAxisVar_label;
        private System.Windows.Forms.Label yAxisVar_label;
        private System.Windows.Forms.Label xAxisVar_label;
        private System.Windows.Forms.Label pov0Var_label;
        private System.Windows.Forms.Label RzAxisVar_label;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label pov0Right_label;
        private System.Windows.Forms.Label pov0Left_label;
        private System.Windows.Forms.Label pov0Backward_label;
        private System.Windows.Forms.Label pov0Forward_label;
        private System.Windows.Forms.Label yBackVar_label;
        private System.Windows.Forms.Label yBackGP_label;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label yForwardVar_label;
        private System.Windows.Forms.Label yForwardGP_label;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label xRightVar_label;
        private System.Windows.Forms.Label xRightGP_label;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label xLeftVar_label;
        private System.Windows.Forms.Label xLeftGP_label;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label xyIdle_label;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Complement;
        private System.Windows.Forms.DataGridViewTextBoxColumn Negate;
        private System.Windows.Forms.Label RxAxisVar_label;
        private System.Windows.Forms.Label labelXRotation;
        private System.Windows.Forms.Label labelXRotationText;
        private System.Windows.Forms.Label RyAxisVar_label;
        private System.Windows.Forms.Label labelYRotation;
        private System.Windows.Forms.Label labelYRotationText;
        private System.Windows.Forms.Button assignToCharacterButton;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelXAxis;
        private System.Windows.Forms.Label labelYAxis;
        private System.Windows.Forms.Label labelZAxis;
        private System.Windows.Forms.Label labelZRotation;
        private System.Windows.Forms.Label labelPOV0;
        private System.Windows.Forms.Label labelXAxisText;
        private System.Windows.Forms.Label labelYAxisText;
        private System.Windows.Forms.Label labelZAxisText;
        private System.Windows.Forms.Label labelZRotationText;
        private System.Windows.Forms.Label labelPOV0Text;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelButtons;
        private CustomControls.hkDataGridView eventsGrid;
        private System.Windows.Forms.Timer m_timer1;

    }
}
