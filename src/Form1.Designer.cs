namespace _3DFunctions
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.DrawFunct = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.FunctionParse = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ScaleParse = new System.Windows.Forms.TextBox();
            this.AngleParse = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Fill = new System.Windows.Forms.Button();
            this.RotateXY = new System.Windows.Forms.Button();
            this.Enlarge = new System.Windows.Forms.Button();
            this.Shrink = new System.Windows.Forms.Button();
            this.RotateXZ = new System.Windows.Forms.Button();
            this.ZPlus = new System.Windows.Forms.Button();
            this.ZMinus = new System.Windows.Forms.Button();
            this.YMinus = new System.Windows.Forms.Button();
            this.YPLus = new System.Windows.Forms.Button();
            this.XMinus = new System.Windows.Forms.Button();
            this.XPlus = new System.Windows.Forms.Button();
            this.Rset = new System.Windows.Forms.Button();
            this.ChangeYZ = new System.Windows.Forms.Button();
            this.nest = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Location = new System.Drawing.Point(70, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(865, 557);
            this.panel1.TabIndex = 0;
            // 
            // DrawFunct
            // 
            this.DrawFunct.BackColor = System.Drawing.Color.Transparent;
            this.DrawFunct.Location = new System.Drawing.Point(70, 27);
            this.DrawFunct.Name = "DrawFunct";
            this.DrawFunct.Size = new System.Drawing.Size(124, 34);
            this.DrawFunct.TabIndex = 1;
            this.DrawFunct.Text = "Draw Function";
            this.DrawFunct.UseVisualStyleBackColor = false;
            this.DrawFunct.Click += new System.EventHandler(this.DrawFunct_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "ƒ(x,y) = ";
            // 
            // FunctionParse
            // 
            this.FunctionParse.AutoCompleteCustomSource.AddRange(new string[] {
            "sqrt((x^2+y^2)-9)-10",
            "sin(x)+cos(y)",
            "(1-2^(x/6+y/12))*sin(y)",
            "1/(x^2+y^2)*50",
            "log(x^2,y^2)*2"});
            this.FunctionParse.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.FunctionParse.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.FunctionParse.Location = new System.Drawing.Point(83, 16);
            this.FunctionParse.Name = "FunctionParse";
            this.FunctionParse.Size = new System.Drawing.Size(157, 20);
            this.FunctionParse.TabIndex = 4;
            this.FunctionParse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FunctionParse_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.FunctionParse);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(199, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(246, 43);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enter your function:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(799, 624);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Enter the scale size:";
            // 
            // ScaleParse
            // 
            this.ScaleParse.Location = new System.Drawing.Point(802, 641);
            this.ScaleParse.Name = "ScaleParse";
            this.ScaleParse.Size = new System.Drawing.Size(133, 20);
            this.ScaleParse.TabIndex = 7;
            this.ScaleParse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ScaleParse_KeyPress);
            // 
            // AngleParse
            // 
            this.AngleParse.Location = new System.Drawing.Point(601, 4);
            this.AngleParse.Name = "AngleParse";
            this.AngleParse.Size = new System.Drawing.Size(133, 20);
            this.AngleParse.TabIndex = 8;
            this.AngleParse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AngleParse_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(488, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Enter the POV angle:";
            // 
            // Fill
            // 
            this.Fill.BackColor = System.Drawing.Color.Transparent;
            this.Fill.Location = new System.Drawing.Point(828, 26);
            this.Fill.Name = "Fill";
            this.Fill.Size = new System.Drawing.Size(107, 34);
            this.Fill.TabIndex = 10;
            this.Fill.Text = "Fill On/Off";
            this.Fill.UseVisualStyleBackColor = false;
            this.Fill.Click += new System.EventHandler(this.Fill_Click);
            // 
            // RotateXY
            // 
            this.RotateXY.BackColor = System.Drawing.Color.Transparent;
            this.RotateXY.Location = new System.Drawing.Point(70, 627);
            this.RotateXY.Name = "RotateXY";
            this.RotateXY.Size = new System.Drawing.Size(124, 34);
            this.RotateXY.TabIndex = 12;
            this.RotateXY.Text = "Rotate(x,y)";
            this.RotateXY.UseVisualStyleBackColor = false;
            this.RotateXY.Click += new System.EventHandler(this.RotateXY_Click);
            // 
            // Enlarge
            // 
            this.Enlarge.BackColor = System.Drawing.Color.Transparent;
            this.Enlarge.Location = new System.Drawing.Point(594, 627);
            this.Enlarge.Name = "Enlarge";
            this.Enlarge.Size = new System.Drawing.Size(124, 34);
            this.Enlarge.TabIndex = 13;
            this.Enlarge.Text = "Enlarge";
            this.Enlarge.UseVisualStyleBackColor = false;
            this.Enlarge.Click += new System.EventHandler(this.Enlarge_Click);
            // 
            // Shrink
            // 
            this.Shrink.BackColor = System.Drawing.Color.Transparent;
            this.Shrink.Location = new System.Drawing.Point(329, 627);
            this.Shrink.Name = "Shrink";
            this.Shrink.Size = new System.Drawing.Size(124, 34);
            this.Shrink.TabIndex = 14;
            this.Shrink.Text = "Shrink";
            this.Shrink.UseVisualStyleBackColor = false;
            this.Shrink.Click += new System.EventHandler(this.Shrink_Click);
            // 
            // RotateXZ
            // 
            this.RotateXZ.BackColor = System.Drawing.Color.Transparent;
            this.RotateXZ.Location = new System.Drawing.Point(199, 627);
            this.RotateXZ.Name = "RotateXZ";
            this.RotateXZ.Size = new System.Drawing.Size(124, 34);
            this.RotateXZ.TabIndex = 15;
            this.RotateXZ.Text = "Rotate(x,z)";
            this.RotateXZ.UseVisualStyleBackColor = false;
            this.RotateXZ.Click += new System.EventHandler(this.RotateXZ_Click);
            // 
            // ZPlus
            // 
            this.ZPlus.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ZPlus.Location = new System.Drawing.Point(491, 26);
            this.ZPlus.Name = "ZPlus";
            this.ZPlus.Size = new System.Drawing.Size(60, 34);
            this.ZPlus.TabIndex = 16;
            this.ZPlus.Text = "Z++";
            this.ZPlus.UseVisualStyleBackColor = false;
            this.ZPlus.Click += new System.EventHandler(this.ZPlus_Click);
            // 
            // ZMinus
            // 
            this.ZMinus.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ZMinus.Location = new System.Drawing.Point(492, 627);
            this.ZMinus.Name = "ZMinus";
            this.ZMinus.Size = new System.Drawing.Size(60, 34);
            this.ZMinus.TabIndex = 18;
            this.ZMinus.Text = "Z--";
            this.ZMinus.UseVisualStyleBackColor = false;
            this.ZMinus.Click += new System.EventHandler(this.ZMinus_Click);
            // 
            // YMinus
            // 
            this.YMinus.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.YMinus.Location = new System.Drawing.Point(4, 627);
            this.YMinus.Name = "YMinus";
            this.YMinus.Size = new System.Drawing.Size(60, 34);
            this.YMinus.TabIndex = 19;
            this.YMinus.Text = "Y--";
            this.YMinus.UseVisualStyleBackColor = false;
            this.YMinus.Click += new System.EventHandler(this.YMinus_Click);
            // 
            // YPLus
            // 
            this.YPLus.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.YPLus.Location = new System.Drawing.Point(940, 26);
            this.YPLus.Name = "YPLus";
            this.YPLus.Size = new System.Drawing.Size(60, 34);
            this.YPLus.TabIndex = 20;
            this.YPLus.Text = "Y++";
            this.YPLus.UseVisualStyleBackColor = false;
            this.YPLus.Click += new System.EventHandler(this.YPLus_Click);
            // 
            // XMinus
            // 
            this.XMinus.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.XMinus.Location = new System.Drawing.Point(4, 310);
            this.XMinus.Name = "XMinus";
            this.XMinus.Size = new System.Drawing.Size(60, 34);
            this.XMinus.TabIndex = 21;
            this.XMinus.Text = "X--";
            this.XMinus.UseVisualStyleBackColor = false;
            this.XMinus.Click += new System.EventHandler(this.XMinus_Click);
            // 
            // XPlus
            // 
            this.XPlus.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.XPlus.Location = new System.Drawing.Point(940, 310);
            this.XPlus.Name = "XPlus";
            this.XPlus.Size = new System.Drawing.Size(60, 34);
            this.XPlus.TabIndex = 22;
            this.XPlus.Text = "X++";
            this.XPlus.UseVisualStyleBackColor = false;
            this.XPlus.Click += new System.EventHandler(this.XPlus_Click);
            // 
            // Rset
            // 
            this.Rset.BackColor = System.Drawing.Color.OliveDrab;
            this.Rset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Rset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Rset.Location = new System.Drawing.Point(435, 667);
            this.Rset.Name = "Rset";
            this.Rset.Size = new System.Drawing.Size(160, 42);
            this.Rset.TabIndex = 23;
            this.Rset.Text = "Reset All Settings";
            this.Rset.UseVisualStyleBackColor = false;
            this.Rset.Click += new System.EventHandler(this.Rset_Click);
            // 
            // ChangeYZ
            // 
            this.ChangeYZ.BackColor = System.Drawing.Color.Transparent;
            this.ChangeYZ.Location = new System.Drawing.Point(602, 25);
            this.ChangeYZ.Name = "ChangeYZ";
            this.ChangeYZ.Size = new System.Drawing.Size(116, 36);
            this.ChangeYZ.TabIndex = 24;
            this.ChangeYZ.Text = "Change Y and Z Axes";
            this.ChangeYZ.UseVisualStyleBackColor = false;
            this.ChangeYZ.Click += new System.EventHandler(this.ChangeYZ_Click);
            // 
            // nest
            // 
            this.nest.BackColor = System.Drawing.Color.Transparent;
            this.nest.Location = new System.Drawing.Point(720, 26);
            this.nest.Name = "nest";
            this.nest.Size = new System.Drawing.Size(102, 34);
            this.nest.TabIndex = 25;
            this.nest.Text = "Net On/Off";
            this.nest.UseVisualStyleBackColor = false;
            this.nest.Click += new System.EventHandler(this.nest_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(387, 712);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(258, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "If the graph looks strange,try changing the scale size.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Narkisim", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(881, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 15);
            this.label5.TabIndex = 27;
            this.label5.Text = "by Seldenix Renrifen ";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(1028, 750);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nest);
            this.Controls.Add(this.ChangeYZ);
            this.Controls.Add(this.Rset);
            this.Controls.Add(this.XPlus);
            this.Controls.Add(this.XMinus);
            this.Controls.Add(this.YPLus);
            this.Controls.Add(this.YMinus);
            this.Controls.Add(this.ZMinus);
            this.Controls.Add(this.ZPlus);
            this.Controls.Add(this.RotateXZ);
            this.Controls.Add(this.Shrink);
            this.Controls.Add(this.Enlarge);
            this.Controls.Add(this.RotateXY);
            this.Controls.Add(this.Fill);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.AngleParse);
            this.Controls.Add(this.ScaleParse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.DrawFunct);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.Text = "3D Grapher";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button DrawFunct;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox FunctionParse;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ScaleParse;
        private System.Windows.Forms.TextBox AngleParse;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Fill;
        private System.Windows.Forms.Button RotateXY;
        private System.Windows.Forms.Button Enlarge;
        private System.Windows.Forms.Button Shrink;
        private System.Windows.Forms.Button RotateXZ;
        private System.Windows.Forms.Button ZPlus;
        private System.Windows.Forms.Button ZMinus;
        private System.Windows.Forms.Button YMinus;
        private System.Windows.Forms.Button YPLus;
        private System.Windows.Forms.Button XMinus;
        private System.Windows.Forms.Button XPlus;
        private System.Windows.Forms.Button Rset;
        private System.Windows.Forms.Button ChangeYZ;
        private System.Windows.Forms.Button nest;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
