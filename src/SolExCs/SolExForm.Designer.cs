namespace SolExCs
{
    /// <summary>
    ///   The designer part of the form class for SolEx
    /// </summary>
    public partial class SolExForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.TextBox H2OBox;
        private System.Windows.Forms.Label volatileLabel;
        private System.Windows.Forms.Label Hlabel;
        private System.Windows.Forms.Panel volatilePanel;
        private System.Windows.Forms.Label CO2Label;
        private System.Windows.Forms.TextBox CO2Box;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Label ClLabel;
        private System.Windows.Forms.TextBox ClBox;
        private System.Windows.Forms.Label SLabel;
        private System.Windows.Forms.TextBox SBox;
        private System.Windows.Forms.Label degasLabel;
        private System.Windows.Forms.Label TLabel;
        private System.Windows.Forms.TextBox TBox;
        private System.Windows.Forms.CheckBox PofICheckBox;
        private System.Windows.Forms.Label PUnitLabel;
        private System.Windows.Forms.TextBox PBox;
        private System.Windows.Forms.Label paramLabel;
        private System.Windows.Forms.Panel meltPanel;
        private System.Windows.Forms.TextBox SiBox;
        private System.Windows.Forms.Label meltLabel;
        private System.Windows.Forms.Label SiLabel;
        private System.Windows.Forms.Label KLabel;
        private System.Windows.Forms.TextBox KBox;
        private System.Windows.Forms.Label NaLabel;
        private System.Windows.Forms.TextBox NaBox;
        private System.Windows.Forms.Label MgLabel;
        private System.Windows.Forms.TextBox MgBox;
        private System.Windows.Forms.Label FeLabel;
        private System.Windows.Forms.TextBox FeBox;
        private System.Windows.Forms.Label CaLabel;
        private System.Windows.Forms.TextBox CaBox;
        private System.Windows.Forms.Label AlLabel;
        private System.Windows.Forms.TextBox AlBox;
        private System.Windows.Forms.CheckBox PISwitch;
        private System.Windows.Forms.Label PILabel;
        private System.Windows.Forms.TextBox PIBox;
        private System.Windows.Forms.RichTextBox OPWindow;
        private System.Windows.Forms.ComboBox degasStyleBox;
        private System.Windows.Forms.ComboBox paramBox;
        private System.Windows.Forms.ComboBox corkBox;
        private System.Windows.Forms.Label descripLabel;
        private System.Windows.Forms.Button isobarButton;
        private System.Windows.Forms.Label nnoLabel;
        private System.Windows.Forms.TextBox nnoBox;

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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolExForm));
            this.runButton = new System.Windows.Forms.Button();
            this.H2OBox = new System.Windows.Forms.TextBox();
            this.volatileLabel = new System.Windows.Forms.Label();
            this.Hlabel = new System.Windows.Forms.Label();
            this.volatilePanel = new System.Windows.Forms.Panel();
            this.descripLabel = new System.Windows.Forms.Label();
            this.paramBox = new System.Windows.Forms.ComboBox();
            this.corkBox = new System.Windows.Forms.ComboBox();
            this.degasStyleBox = new System.Windows.Forms.ComboBox();
            this.paramLabel = new System.Windows.Forms.Label();
            this.PofICheckBox = new System.Windows.Forms.CheckBox();
            this.PUnitLabel = new System.Windows.Forms.Label();
            this.PBox = new System.Windows.Forms.TextBox();
            this.TLabel = new System.Windows.Forms.Label();
            this.TBox = new System.Windows.Forms.TextBox();
            this.degasLabel = new System.Windows.Forms.Label();
            this.ClLabel = new System.Windows.Forms.Label();
            this.ClBox = new System.Windows.Forms.TextBox();
            this.SLabel = new System.Windows.Forms.Label();
            this.SBox = new System.Windows.Forms.TextBox();
            this.CO2Label = new System.Windows.Forms.Label();
            this.CO2Box = new System.Windows.Forms.TextBox();
            this.resetButton = new System.Windows.Forms.Button();
            this.meltPanel = new System.Windows.Forms.Panel();
            this.nnoLabel = new System.Windows.Forms.Label();
            this.nnoBox = new System.Windows.Forms.TextBox();
            this.isobarButton = new System.Windows.Forms.Button();
            this.PISwitch = new System.Windows.Forms.CheckBox();
            this.PILabel = new System.Windows.Forms.Label();
            this.PIBox = new System.Windows.Forms.TextBox();
            this.KLabel = new System.Windows.Forms.Label();
            this.KBox = new System.Windows.Forms.TextBox();
            this.NaLabel = new System.Windows.Forms.Label();
            this.NaBox = new System.Windows.Forms.TextBox();
            this.MgLabel = new System.Windows.Forms.Label();
            this.MgBox = new System.Windows.Forms.TextBox();
            this.FeLabel = new System.Windows.Forms.Label();
            this.FeBox = new System.Windows.Forms.TextBox();
            this.CaLabel = new System.Windows.Forms.Label();
            this.CaBox = new System.Windows.Forms.TextBox();
            this.AlLabel = new System.Windows.Forms.Label();
            this.AlBox = new System.Windows.Forms.TextBox();
            this.SiLabel = new System.Windows.Forms.Label();
            this.SiBox = new System.Windows.Forms.TextBox();
            this.meltLabel = new System.Windows.Forms.Label();
            this.OPWindow = new System.Windows.Forms.RichTextBox();
            this.volatilePanel.SuspendLayout();
            this.meltPanel.SuspendLayout();
            this.SuspendLayout();

            // runButton
            this.runButton.Location = new System.Drawing.Point(475, 91);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(75, 23);
            this.runButton.TabIndex = 0;
            this.runButton.Text = "Run";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.RunButtonClick);

            // H2OBox
            this.H2OBox.Location = new System.Drawing.Point(6, 16);
            this.H2OBox.Name = "H2OBox";
            this.H2OBox.Size = new System.Drawing.Size(100, 20);
            this.H2OBox.TabIndex = 1;
            this.H2OBox.Text = "3.67";

            // volatileLabel
            this.volatileLabel.AutoSize = true;
            this.volatileLabel.Location = new System.Drawing.Point(3, 0);
            this.volatileLabel.Name = "volatileLabel";
            this.volatileLabel.Size = new System.Drawing.Size(101, 13);
            this.volatileLabel.TabIndex = 2;
            this.volatileLabel.Text = "Volatile Composition";

            // Hlabel
            this.Hlabel.AutoSize = true;
            this.Hlabel.Location = new System.Drawing.Point(112, 19);
            this.Hlabel.Name = "Hlabel";
            this.Hlabel.Size = new System.Drawing.Size(56, 13);
            this.Hlabel.TabIndex = 3;
            this.Hlabel.Text = "H2O /wt%";

            // volatilePanel
            this.volatilePanel.Controls.Add(this.descripLabel);
            this.volatilePanel.Controls.Add(this.paramBox);
            this.volatilePanel.Controls.Add(this.corkBox);
            this.volatilePanel.Controls.Add(this.degasStyleBox);
            this.volatilePanel.Controls.Add(this.paramLabel);
            this.volatilePanel.Controls.Add(this.PofICheckBox);
            this.volatilePanel.Controls.Add(this.PUnitLabel);
            this.volatilePanel.Controls.Add(this.PBox);
            this.volatilePanel.Controls.Add(this.TLabel);
            this.volatilePanel.Controls.Add(this.TBox);
            this.volatilePanel.Controls.Add(this.degasLabel);
            this.volatilePanel.Controls.Add(this.ClLabel);
            this.volatilePanel.Controls.Add(this.ClBox);
            this.volatilePanel.Controls.Add(this.SLabel);
            this.volatilePanel.Controls.Add(this.SBox);
            this.volatilePanel.Controls.Add(this.CO2Label);
            this.volatilePanel.Controls.Add(this.CO2Box);
            this.volatilePanel.Controls.Add(this.volatileLabel);
            this.volatilePanel.Controls.Add(this.Hlabel);
            this.volatilePanel.Controls.Add(this.H2OBox);
            this.volatilePanel.Location = new System.Drawing.Point(12, 12);
            this.volatilePanel.Name = "volatilePanel";
            this.volatilePanel.Size = new System.Drawing.Size(554, 122);
            this.volatilePanel.TabIndex = 4;

            // descripLabel
            this.descripLabel.AutoSize = true;
            this.descripLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.descripLabel.Location = new System.Drawing.Point(261, 0);
            this.descripLabel.Name = "descripLabel";
            this.descripLabel.Size = new System.Drawing.Size(293, 13);
            this.descripLabel.TabIndex = 23;
            this.descripLabel.Text = "SolEx: A model for mixed COHSCl-volatile solubilities in basalt";

            // paramBox
            this.paramBox.FormattingEnabled = true;
            this.paramBox.Items.AddRange(new object[]
            {
                "PI parameterisation",
                "SiO2 parameterisation"
            });
            this.paramBox.Location = new System.Drawing.Point(411, 93);
            this.paramBox.Name = "paramBox";
            this.paramBox.Size = new System.Drawing.Size(140, 21);
            this.paramBox.TabIndex = 22;
            this.paramBox.TextUpdate += new System.EventHandler(this.TextBox_TextChanged);

            // corkBox
            this.corkBox.FormattingEnabled = true;
            this.corkBox.Items.AddRange(new object[]
            {
                "C",
                "K"
            });
            this.corkBox.Location = new System.Drawing.Point(506, 41);
            this.corkBox.Name = "corkBox";
            this.corkBox.Size = new System.Drawing.Size(45, 21);
            this.corkBox.TabIndex = 21;

            // degasStyleBox
            this.degasStyleBox.FormattingEnabled = true;
            this.degasStyleBox.Items.AddRange(new object[]
            {
                "Closed System",
                "Open System"
            });
            this.degasStyleBox.Location = new System.Drawing.Point(411, 16);
            this.degasStyleBox.Name = "degasStyleBox";
            this.degasStyleBox.Size = new System.Drawing.Size(140, 21);
            this.degasStyleBox.TabIndex = 20;

            // paramLabel
            this.paramLabel.AutoSize = true;
            this.paramLabel.Location = new System.Drawing.Point(318, 97);
            this.paramLabel.Name = "paramLabel";
            this.paramLabel.Size = new System.Drawing.Size(87, 13);
            this.paramLabel.TabIndex = 19;
            this.paramLabel.Text = "Melt Composition";

            // PofICheckBox
            this.PofICheckBox.AutoSize = true;
            this.PofICheckBox.Location = new System.Drawing.Point(288, 70);
            this.PofICheckBox.Name = "PofICheckBox";
            this.PofICheckBox.Size = new System.Drawing.Size(117, 17);
            this.PofICheckBox.TabIndex = 17;
            this.PofICheckBox.Text = "Pressure of Interest";
            this.PofICheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PofICheckBox.UseVisualStyleBackColor = true;
            this.PofICheckBox.CheckedChanged += new System.EventHandler(this.TextBox_TextChanged);

            // PUnitLabel
            this.PUnitLabel.AutoSize = true;
            this.PUnitLabel.Location = new System.Drawing.Point(506, 71);
            this.PUnitLabel.Name = "PUnitLabel";
            this.PUnitLabel.Size = new System.Drawing.Size(32, 13);
            this.PUnitLabel.TabIndex = 16;
            this.PUnitLabel.Text = "/bars";

            // PBox
            this.PBox.Enabled = false;
            this.PBox.Location = new System.Drawing.Point(411, 68);
            this.PBox.Name = "PBox";
            this.PBox.Size = new System.Drawing.Size(89, 20);
            this.PBox.TabIndex = 15;
            this.PBox.Text = "100";
            this.PBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // TLabel
            this.TLabel.AutoSize = true;
            this.TLabel.Location = new System.Drawing.Point(338, 45);
            this.TLabel.Name = "TLabel";
            this.TLabel.Size = new System.Drawing.Size(67, 13);
            this.TLabel.TabIndex = 13;
            this.TLabel.Text = "Temperature";

            // TBox
            this.TBox.Location = new System.Drawing.Point(411, 42);
            this.TBox.Name = "TBox";
            this.TBox.Size = new System.Drawing.Size(89, 20);
            this.TBox.TabIndex = 12;
            this.TBox.Text = "1153";

            // degasLabel
            this.degasLabel.AutoSize = true;
            this.degasLabel.Location = new System.Drawing.Point(322, 19);
            this.degasLabel.Name = "degasLabel";
            this.degasLabel.Size = new System.Drawing.Size(83, 13);
            this.degasLabel.TabIndex = 11;
            this.degasLabel.Text = "Degassing Style";

            // ClLabel
            this.ClLabel.AutoSize = true;
            this.ClLabel.Location = new System.Drawing.Point(112, 97);
            this.ClLabel.Name = "ClLabel";
            this.ClLabel.Size = new System.Drawing.Size(44, 13);
            this.ClLabel.TabIndex = 9;
            this.ClLabel.Text = "Cl /ppm";

            // ClBox
            this.ClBox.Location = new System.Drawing.Point(6, 94);
            this.ClBox.Name = "ClBox";
            this.ClBox.Size = new System.Drawing.Size(100, 20);
            this.ClBox.TabIndex = 8;
            this.ClBox.Text = "1572";

            // SLabel
            this.SLabel.AutoSize = true;
            this.SLabel.Location = new System.Drawing.Point(112, 71);
            this.SLabel.Name = "SLabel";
            this.SLabel.Size = new System.Drawing.Size(42, 13);
            this.SLabel.TabIndex = 7;
            this.SLabel.Text = "S /ppm";

            // SBox
            this.SBox.Location = new System.Drawing.Point(6, 68);
            this.SBox.Name = "SBox";
            this.SBox.Size = new System.Drawing.Size(100, 20);
            this.SBox.TabIndex = 6;
            this.SBox.Text = "3560";

            // CO2Label
            this.CO2Label.AutoSize = true;
            this.CO2Label.Location = new System.Drawing.Point(112, 45);
            this.CO2Label.Name = "CO2Label";
            this.CO2Label.Size = new System.Drawing.Size(56, 13);
            this.CO2Label.TabIndex = 5;
            this.CO2Label.Text = "CO2 /ppm";

            // CO2Box
            this.CO2Box.Location = new System.Drawing.Point(6, 42);
            this.CO2Box.Name = "CO2Box";
            this.CO2Box.Size = new System.Drawing.Size(100, 20);
            this.CO2Box.TabIndex = 4;
            this.CO2Box.Text = "4890";
            this.CO2Box.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // resetButton
            this.resetButton.Location = new System.Drawing.Point(394, 91);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(75, 23);
            this.resetButton.TabIndex = 5;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.ResetButtonClick);

            // meltPanel
            this.meltPanel.Controls.Add(this.nnoLabel);
            this.meltPanel.Controls.Add(this.nnoBox);
            this.meltPanel.Controls.Add(this.isobarButton);
            this.meltPanel.Controls.Add(this.resetButton);
            this.meltPanel.Controls.Add(this.runButton);
            this.meltPanel.Controls.Add(this.PISwitch);
            this.meltPanel.Controls.Add(this.PILabel);
            this.meltPanel.Controls.Add(this.PIBox);
            this.meltPanel.Controls.Add(this.KLabel);
            this.meltPanel.Controls.Add(this.KBox);
            this.meltPanel.Controls.Add(this.NaLabel);
            this.meltPanel.Controls.Add(this.NaBox);
            this.meltPanel.Controls.Add(this.MgLabel);
            this.meltPanel.Controls.Add(this.MgBox);
            this.meltPanel.Controls.Add(this.FeLabel);
            this.meltPanel.Controls.Add(this.FeBox);
            this.meltPanel.Controls.Add(this.CaLabel);
            this.meltPanel.Controls.Add(this.CaBox);
            this.meltPanel.Controls.Add(this.AlLabel);
            this.meltPanel.Controls.Add(this.AlBox);
            this.meltPanel.Controls.Add(this.SiLabel);
            this.meltPanel.Controls.Add(this.SiBox);
            this.meltPanel.Controls.Add(this.meltLabel);
            this.meltPanel.Location = new System.Drawing.Point(12, 140);
            this.meltPanel.Name = "meltPanel";
            this.meltPanel.Size = new System.Drawing.Size(554, 120);
            this.meltPanel.TabIndex = 6;

            // nnoLabel
            this.nnoLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nnoLabel.AutoSize = true;
            this.nnoLabel.Location = new System.Drawing.Point(68, 93);
            this.nnoLabel.Name = "nnoLabel";
            this.nnoLabel.Size = new System.Drawing.Size(31, 13);
            this.nnoLabel.TabIndex = 23;
            this.nnoLabel.Text = "NNO";

            // nnoBox
            this.nnoBox.Location = new System.Drawing.Point(9, 91);
            this.nnoBox.Name = "nnoBox";
            this.nnoBox.Size = new System.Drawing.Size(46, 20);
            this.nnoBox.TabIndex = 22;
            this.nnoBox.Text = "1.8";
            this.nnoBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // isobarButton
            this.isobarButton.Location = new System.Drawing.Point(313, 91);
            this.isobarButton.Name = "isobarButton";
            this.isobarButton.Size = new System.Drawing.Size(75, 23);
            this.isobarButton.TabIndex = 21;
            this.isobarButton.Text = "Isobars";
            this.isobarButton.UseVisualStyleBackColor = true;
            this.isobarButton.Click += new System.EventHandler(this.IsobarButtonClick);

            // PISwitch
            this.PISwitch.AutoSize = true;
            this.PISwitch.Location = new System.Drawing.Point(456, 7);
            this.PISwitch.Name = "PISwitch";
            this.PISwitch.Size = new System.Drawing.Size(94, 17);
            this.PISwitch.TabIndex = 17;
            this.PISwitch.Text = "Use PI directly";
            this.PISwitch.UseVisualStyleBackColor = true;
            this.PISwitch.CheckedChanged += new System.EventHandler(this.TextBox_TextChanged);

            // PILabel
            this.PILabel.AutoSize = true;
            this.PILabel.Location = new System.Drawing.Point(519, 26);
            this.PILabel.Name = "PILabel";
            this.PILabel.Size = new System.Drawing.Size(17, 13);
            this.PILabel.TabIndex = 16;
            this.PILabel.Text = "PI";

            // PIBox
            this.PIBox.Enabled = false;
            this.PIBox.Location = new System.Drawing.Point(504, 42);
            this.PIBox.Name = "PIBox";
            this.PIBox.Size = new System.Drawing.Size(46, 20);
            this.PIBox.TabIndex = 15;
            this.PIBox.Text = "-0.0534";

            // KLabel
            this.KLabel.AutoSize = true;
            this.KLabel.Location = new System.Drawing.Point(333, 26);
            this.KLabel.Name = "KLabel";
            this.KLabel.Size = new System.Drawing.Size(28, 13);
            this.KLabel.TabIndex = 14;
            this.KLabel.Text = "K2O";

            // KBox
            this.KBox.Location = new System.Drawing.Point(321, 42);
            this.KBox.Name = "KBox";
            this.KBox.Size = new System.Drawing.Size(46, 20);
            this.KBox.TabIndex = 13;
            this.KBox.Text = "1.89";
            this.KBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // NaLabel
            this.NaLabel.AutoSize = true;
            this.NaLabel.Location = new System.Drawing.Point(275, 26);
            this.NaLabel.Name = "NaLabel";
            this.NaLabel.Size = new System.Drawing.Size(35, 13);
            this.NaLabel.TabIndex = 12;
            this.NaLabel.Text = "Na2O";

            // NaBox
            this.NaBox.Location = new System.Drawing.Point(269, 42);
            this.NaBox.Name = "NaBox";
            this.NaBox.Size = new System.Drawing.Size(46, 20);
            this.NaBox.TabIndex = 11;
            this.NaBox.Text = "2.47";
            this.NaBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // MgLabel
            this.MgLabel.AutoSize = true;
            this.MgLabel.Location = new System.Drawing.Point(224, 26);
            this.MgLabel.Name = "MgLabel";
            this.MgLabel.Size = new System.Drawing.Size(30, 13);
            this.MgLabel.TabIndex = 10;
            this.MgLabel.Text = "MgO";

            // MgBox
            this.MgBox.Location = new System.Drawing.Point(217, 42);
            this.MgBox.Name = "MgBox";
            this.MgBox.Size = new System.Drawing.Size(46, 20);
            this.MgBox.TabIndex = 9;
            this.MgBox.Text = "6.71";
            this.MgBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // FeLabel
            this.FeLabel.AutoSize = true;
            this.FeLabel.Location = new System.Drawing.Point(127, 26);
            this.FeLabel.Name = "FeLabel";
            this.FeLabel.Size = new System.Drawing.Size(27, 13);
            this.FeLabel.TabIndex = 8;
            this.FeLabel.Text = "FeO";

            // FeBox
            this.FeBox.Location = new System.Drawing.Point(113, 42);
            this.FeBox.Name = "FeBox";
            this.FeBox.Size = new System.Drawing.Size(46, 20);
            this.FeBox.TabIndex = 7;
            this.FeBox.Text = "5.82";
            this.FeBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // CaLabel
            this.CaLabel.AutoSize = true;
            this.CaLabel.Location = new System.Drawing.Point(172, 26);
            this.CaLabel.Name = "CaLabel";
            this.CaLabel.Size = new System.Drawing.Size(28, 13);
            this.CaLabel.TabIndex = 6;
            this.CaLabel.Text = "CaO";

            // CaBox
            this.CaBox.Location = new System.Drawing.Point(165, 42);
            this.CaBox.Name = "CaBox";
            this.CaBox.Size = new System.Drawing.Size(46, 20);
            this.CaBox.TabIndex = 5;
            this.CaBox.Text = "10.72";
            this.CaBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // AlLabel
            this.AlLabel.AutoSize = true;
            this.AlLabel.Location = new System.Drawing.Point(68, 26);
            this.AlLabel.Name = "AlLabel";
            this.AlLabel.Size = new System.Drawing.Size(36, 13);
            this.AlLabel.TabIndex = 4;
            this.AlLabel.Text = "Al2O3";

            // AlBox
            this.AlBox.Location = new System.Drawing.Point(61, 42);
            this.AlBox.Name = "AlBox";
            this.AlBox.Size = new System.Drawing.Size(46, 20);
            this.AlBox.TabIndex = 3;
            this.AlBox.Text = "16.38";
            this.AlBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // SiLabel
            this.SiLabel.AutoSize = true;
            this.SiLabel.Location = new System.Drawing.Point(16, 26);
            this.SiLabel.Name = "SiLabel";
            this.SiLabel.Size = new System.Drawing.Size(30, 13);
            this.SiLabel.TabIndex = 2;
            this.SiLabel.Text = "SiO2";

            // SiBox
            this.SiBox.Location = new System.Drawing.Point(9, 42);
            this.SiBox.Name = "SiBox";
            this.SiBox.Size = new System.Drawing.Size(46, 20);
            this.SiBox.TabIndex = 1;
            this.SiBox.Text = "52.12";
            this.SiBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // meltLabel
            this.meltLabel.AutoSize = true;
            this.meltLabel.Location = new System.Drawing.Point(6, 7);
            this.meltLabel.Name = "meltLabel";
            this.meltLabel.Size = new System.Drawing.Size(114, 13);
            this.meltLabel.TabIndex = 0;
            this.meltLabel.Text = "Melt Composition /wt%";

            // OPWindow
            this.OPWindow.Location = new System.Drawing.Point(12, 267);
            this.OPWindow.Name = "OPWindow";
            this.OPWindow.ReadOnly = true;
            this.OPWindow.Size = new System.Drawing.Size(554, 96);
            this.OPWindow.TabIndex = 7;
            this.OPWindow.Text = "";

            // SolExForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 374);
            this.Controls.Add(this.OPWindow);
            this.Controls.Add(this.meltPanel);
            this.Controls.Add(this.volatilePanel);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "SolExForm";
            this.Text = "SolEx";
            this.Load += new System.EventHandler(this.Form_Load);
            this.volatilePanel.ResumeLayout(false);
            this.volatilePanel.PerformLayout();
            this.meltPanel.ResumeLayout(false);
            this.meltPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
