namespace BustoolsCsApp
{
    partial class Form1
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbDeviceNum = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbBmChannel = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbRt1Channel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbRt2Channel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbBcChannel = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbInternal = new System.Windows.Forms.RadioButton();
            this.rbExternal = new System.Windows.Forms.RadioButton();
            this.rbTestBus = new System.Windows.Forms.RadioButton();
            this.rbIntFifo = new System.Windows.Forms.RadioButton();
            this.rbUserTimer = new System.Windows.Forms.RadioButton();
            this.btnInit = new System.Windows.Forms.Button();
            this.tbOutput = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Number";
            // 
            // cbDeviceNum
            // 
            this.cbDeviceNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviceNum.FormattingEnabled = true;
            this.cbDeviceNum.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbDeviceNum.Location = new System.Drawing.Point(110, 12);
            this.cbDeviceNum.Name = "cbDeviceNum";
            this.cbDeviceNum.Size = new System.Drawing.Size(100, 21);
            this.cbDeviceNum.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "BM Channel";
            // 
            // cbBmChannel
            // 
            this.cbBmChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBmChannel.FormattingEnabled = true;
            this.cbBmChannel.Items.AddRange(new object[] {
            "Channel 1",
            "Channel 2"});
            this.cbBmChannel.Location = new System.Drawing.Point(110, 39);
            this.cbBmChannel.Name = "cbBmChannel";
            this.cbBmChannel.Size = new System.Drawing.Size(100, 21);
            this.cbBmChannel.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "RT1 Channel";
            // 
            // cbRt1Channel
            // 
            this.cbRt1Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRt1Channel.FormattingEnabled = true;
            this.cbRt1Channel.Items.AddRange(new object[] {
            "Channel 1",
            "Channel 2"});
            this.cbRt1Channel.Location = new System.Drawing.Point(110, 66);
            this.cbRt1Channel.Name = "cbRt1Channel";
            this.cbRt1Channel.Size = new System.Drawing.Size(100, 21);
            this.cbRt1Channel.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "RT2 Channel";
            // 
            // cbRt2Channel
            // 
            this.cbRt2Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRt2Channel.FormattingEnabled = true;
            this.cbRt2Channel.Items.AddRange(new object[] {
            "Channel 1",
            "Channel 2"});
            this.cbRt2Channel.Location = new System.Drawing.Point(110, 93);
            this.cbRt2Channel.Name = "cbRt2Channel";
            this.cbRt2Channel.Size = new System.Drawing.Size(100, 21);
            this.cbRt2Channel.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "BC Channel";
            // 
            // cbBcChannel
            // 
            this.cbBcChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBcChannel.FormattingEnabled = true;
            this.cbBcChannel.Items.AddRange(new object[] {
            "Channel 1",
            "Channel 2"});
            this.cbBcChannel.Location = new System.Drawing.Point(110, 120);
            this.cbBcChannel.Name = "cbBcChannel";
            this.cbBcChannel.Size = new System.Drawing.Size(100, 21);
            this.cbBcChannel.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbInternal);
            this.groupBox1.Controls.Add(this.rbExternal);
            this.groupBox1.Controls.Add(this.rbTestBus);
            this.groupBox1.Location = new System.Drawing.Point(230, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 100);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bus";
            // 
            // rbInternal
            // 
            this.rbInternal.AutoSize = true;
            this.rbInternal.Checked = true;
            this.rbInternal.Location = new System.Drawing.Point(10, 20);
            this.rbInternal.Name = "rbInternal";
            this.rbInternal.Size = new System.Drawing.Size(120, 17);
            this.rbInternal.TabIndex = 0;
            this.rbInternal.TabStop = true;
            this.rbInternal.Text = "Internal Bus";
            this.rbInternal.UseVisualStyleBackColor = true;
            // 
            // rbExternal
            // 
            this.rbExternal.AutoSize = true;
            this.rbExternal.Location = new System.Drawing.Point(10, 45);
            this.rbExternal.Name = "rbExternal";
            this.rbExternal.Size = new System.Drawing.Size(120, 17);
            this.rbExternal.TabIndex = 1;
            this.rbExternal.Text = "External Bus";
            this.rbExternal.UseVisualStyleBackColor = true;
            // 
            // rbTestBus
            // 
            this.rbTestBus.AutoSize = true;
            this.rbTestBus.Location = new System.Drawing.Point(10, 70);
            this.rbTestBus.Name = "rbTestBus";
            this.rbTestBus.Size = new System.Drawing.Size(120, 17);
            this.rbTestBus.TabIndex = 2;
            this.rbTestBus.Text = "Test Bus";
            this.rbTestBus.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbIntFifo);
            this.groupBox2.Controls.Add(this.rbUserTimer);
            this.groupBox2.Location = new System.Drawing.Point(390, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 75);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mode";
            // 
            // rbIntFifo
            // 
            this.rbIntFifo.AutoSize = true;
            this.rbIntFifo.Checked = true;
            this.rbIntFifo.Location = new System.Drawing.Point(10, 20);
            this.rbIntFifo.Name = "rbIntFifo";
            this.rbIntFifo.Size = new System.Drawing.Size(120, 17);
            this.rbIntFifo.TabIndex = 0;
            this.rbIntFifo.TabStop = true;
            this.rbIntFifo.Text = "Interrupt Fifo";
            this.rbIntFifo.UseVisualStyleBackColor = true;
            // 
            // rbUserTimer
            // 
            this.rbUserTimer.AutoSize = true;
            this.rbUserTimer.Location = new System.Drawing.Point(10, 45);
            this.rbUserTimer.Name = "rbUserTimer";
            this.rbUserTimer.Size = new System.Drawing.Size(120, 17);
            this.rbUserTimer.TabIndex = 1;
            this.rbUserTimer.Text = "User Timer";
            this.rbUserTimer.UseVisualStyleBackColor = true;
            // 
            // btnInit
            // 
            this.btnInit.Location = new System.Drawing.Point(390, 120);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(150, 23);
            this.btnInit.TabIndex = 12;
            this.btnInit.Text = "Init";
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // tbOutput
            // 
            this.tbOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOutput.Location = new System.Drawing.Point(12, 155);
            this.tbOutput.Multiline = true;
            this.tbOutput.Name = "tbOutput";
            this.tbOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOutput.Size = new System.Drawing.Size(616, 314);
            this.tbOutput.TabIndex = 13;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 481);
            this.Controls.Add(this.tbOutput);
            this.Controls.Add(this.btnInit);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbBcChannel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbRt2Channel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbRt1Channel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbBmChannel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbDeviceNum);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "BusTools C# Application";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbDeviceNum;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbBmChannel;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cbRt1Channel;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbRt2Channel;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cbBcChannel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton rbInternal;
        public System.Windows.Forms.RadioButton rbExternal;
        public System.Windows.Forms.RadioButton rbTestBus;
        public System.Windows.Forms.RadioButton rbIntFifo;
        public System.Windows.Forms.RadioButton rbUserTimer;
        public System.Windows.Forms.Button btnInit;
        public System.Windows.Forms.TextBox tbOutput;
    }
}
