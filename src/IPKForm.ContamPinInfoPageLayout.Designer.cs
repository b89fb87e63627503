namespace IPK
{
    public partial class IPKForm
    {
        // InitializeComponentPart3 and InitializeComponentPart6, the two parts of InitializeComponent
        // (IPKForm.Designer.cs) that the other designer files leave out: the layout, parents and
        // events of the controls created in InitializeComponent that no other part places.
        private void InitializeComponentPart3()
        {
            this.AccContamAreaChkBox.CheckedChanged += new System.EventHandler(this.AccContamAreaChkBox_CheckedChanged);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.Location = new System.Drawing.Point(197, 148);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(15, 13);
            this.label87.TabIndex = 430;
            this.label87.Text = "%";
            // 
            // ContamAreaPctgChkBox
            // 
            this.ContamAreaPctgChkBox.AutoSize = true;
            this.ContamAreaPctgChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContamAreaPctgChkBox.Location = new System.Drawing.Point(27, 147);
            this.ContamAreaPctgChkBox.Name = "ContamAreaPctgChkBox";
            this.ContamAreaPctgChkBox.Size = new System.Drawing.Size(66, 17);
            this.ContamAreaPctgChkBox.TabIndex = 431;
            this.ContamAreaPctgChkBox.Text = "Area (%)";
            this.ContamAreaPctgChkBox.UseVisualStyleBackColor = true;
            this.ContamAreaPctgChkBox.CheckedChanged += new System.EventHandler(this.ContamAreaPctgChkBox_CheckedChanged);
            // 
            // SetContamAreaPctgTxtBox
            // 
            this.SetContamAreaPctgTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetContamAreaPctgTxtBox.Location = new System.Drawing.Point(136, 145);
            this.SetContamAreaPctgTxtBox.Name = "SetContamAreaPctgTxtBox";
            this.SetContamAreaPctgTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetContamAreaPctgTxtBox.TabIndex = 432;
            this.SetContamAreaPctgTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label93.Location = new System.Drawing.Point(197, 331);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(15, 13);
            this.label93.TabIndex = 433;
            this.label93.Text = "%";
            // 
            // SetCWAreaPctgTxtBox
            // 
            this.SetCWAreaPctgTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetCWAreaPctgTxtBox.Location = new System.Drawing.Point(136, 328);
            this.SetCWAreaPctgTxtBox.Name = "SetCWAreaPctgTxtBox";
            this.SetCWAreaPctgTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetCWAreaPctgTxtBox.TabIndex = 434;
            this.SetCWAreaPctgTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CWAreaPctgChkBox
            // 
            this.CWAreaPctgChkBox.AutoSize = true;
            this.CWAreaPctgChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CWAreaPctgChkBox.Location = new System.Drawing.Point(27, 330);
            this.CWAreaPctgChkBox.Name = "CWAreaPctgChkBox";
            this.CWAreaPctgChkBox.Size = new System.Drawing.Size(66, 17);
            this.CWAreaPctgChkBox.TabIndex = 435;
            this.CWAreaPctgChkBox.Text = "Area (%)";
            this.CWAreaPctgChkBox.UseVisualStyleBackColor = true;
            this.CWAreaPctgChkBox.CheckedChanged += new System.EventHandler(this.CWAreaPctgChkBox_CheckedChanged);
            // 
            // ContamChkBox
            // 
            this.ContamChkBox.AutoSize = true;
            this.ContamChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContamChkBox.Location = new System.Drawing.Point(13, 59);
            this.ContamChkBox.Name = "ContamChkBox";
            this.ContamChkBox.Size = new System.Drawing.Size(121, 17);
            this.ContamChkBox.TabIndex = 436;
            this.ContamChkBox.Text = "Black Contamination";
            this.ContamChkBox.UseVisualStyleBackColor = true;
            this.ContamChkBox.CheckedChanged += new System.EventHandler(this.ContamChkBox_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(197, 83);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 13);
            this.label19.TabIndex = 437;
            this.label19.Text = "μm²";
            // 
            // SetContamAreaTxtBox
            // 
            this.SetContamAreaTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetContamAreaTxtBox.Location = new System.Drawing.Point(136, 80);
            this.SetContamAreaTxtBox.Name = "SetContamAreaTxtBox";
            this.SetContamAreaTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetContamAreaTxtBox.TabIndex = 438;
            this.SetContamAreaTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CWThresholdTB
            // 
            this.CWThresholdTB.AutoSize = false;
            this.CWThresholdTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.CWThresholdTB.LargeChange = 25;
            this.CWThresholdTB.Location = new System.Drawing.Point(16, 374);
            this.CWThresholdTB.Maximum = 254;
            this.CWThresholdTB.Name = "CWThresholdTB";
            this.CWThresholdTB.Size = new System.Drawing.Size(200, 25);
            this.CWThresholdTB.TabIndex = 439;
            this.CWThresholdTB.TickFrequency = 20;
            this.CWThresholdTB.Scroll += new System.EventHandler(this.CWThresholdTB_Scroll);
            // 
            // lblContamType
            // 
            this.lblContamType.AutoSize = true;
            this.lblContamType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContamType.Location = new System.Drawing.Point(27, 170);
            this.lblContamType.Name = "lblContamType";
            this.lblContamType.Size = new System.Drawing.Size(54, 13);
            this.lblContamType.TabIndex = 440;
            this.lblContamType.Text = "Threshold";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(27, 355);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 13);
            this.label13.TabIndex = 441;
            this.label13.Text = "Threshold";
            // 
            // CWThresholdTxtBox
            // 
            this.CWThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CWThresholdTxtBox.Location = new System.Drawing.Point(136, 352);
            this.CWThresholdTxtBox.Name = "CWThresholdTxtBox";
            this.CWThresholdTxtBox.Size = new System.Drawing.Size(60, 20);
            this.CWThresholdTxtBox.TabIndex = 442;
            this.CWThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CWThresholdTxtBox.TextChanged += new System.EventHandler(this.CWThresholdTxtBox_TextChanged);
            // 
            // AdhesiveChkBox
            // 
            this.AdhesiveChkBox.AutoSize = true;
            this.AdhesiveChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AdhesiveChkBox.Location = new System.Drawing.Point(13, 243);
            this.AdhesiveChkBox.Name = "AdhesiveChkBox";
            this.AdhesiveChkBox.Size = new System.Drawing.Size(124, 17);
            this.AdhesiveChkBox.TabIndex = 443;
            this.AdhesiveChkBox.Text = "White Contamination";
            this.AdhesiveChkBox.UseVisualStyleBackColor = true;
            this.AdhesiveChkBox.CheckedChanged += new System.EventHandler(this.AdhesiveChkBox_CheckedChanged);
            // 
            // SetCWLengthTxtBox
            // 
            this.SetCWLengthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetCWLengthTxtBox.Location = new System.Drawing.Point(136, 306);
            this.SetCWLengthTxtBox.Name = "SetCWLengthTxtBox";
            this.SetCWLengthTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetCWLengthTxtBox.TabIndex = 444;
            this.SetCWLengthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ContamAreaChkBox
            // 
            this.ContamAreaChkBox.AutoSize = true;
            this.ContamAreaChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContamAreaChkBox.Location = new System.Drawing.Point(27, 82);
            this.ContamAreaChkBox.Name = "ContamAreaChkBox";
            this.ContamAreaChkBox.Size = new System.Drawing.Size(48, 17);
            this.ContamAreaChkBox.TabIndex = 445;
            this.ContamAreaChkBox.Text = "Area";
            this.ContamAreaChkBox.UseVisualStyleBackColor = true;
            this.ContamAreaChkBox.CheckedChanged += new System.EventHandler(this.ContamAreaChkBox_CheckedChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(197, 105);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(21, 13);
            this.label29.TabIndex = 446;
            this.label29.Text = "μm";
            // 
            // ContamWidthChkBox
            // 
            this.ContamWidthChkBox.AutoSize = true;
            this.ContamWidthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContamWidthChkBox.Location = new System.Drawing.Point(27, 104);
            this.ContamWidthChkBox.Name = "ContamWidthChkBox";
            this.ContamWidthChkBox.Size = new System.Drawing.Size(54, 17);
            this.ContamWidthChkBox.TabIndex = 447;
            this.ContamWidthChkBox.Text = "Width";
            this.ContamWidthChkBox.UseVisualStyleBackColor = true;
            this.ContamWidthChkBox.CheckedChanged += new System.EventHandler(this.ContamWidthChkBox_CheckedChanged);
            // 
            // CWLengthChkBox
            // 
            this.CWLengthChkBox.AutoSize = true;
            this.CWLengthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CWLengthChkBox.Location = new System.Drawing.Point(27, 308);
            this.CWLengthChkBox.Name = "CWLengthChkBox";
            this.CWLengthChkBox.Size = new System.Drawing.Size(59, 17);
            this.CWLengthChkBox.TabIndex = 448;
            this.CWLengthChkBox.Text = "Length";
            this.CWLengthChkBox.UseVisualStyleBackColor = true;
            this.CWLengthChkBox.CheckedChanged += new System.EventHandler(this.CWLengthChkBox_CheckedChanged);
            // 
            // ContamLengthChkBox
            // 
            this.ContamLengthChkBox.AutoSize = true;
            this.ContamLengthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContamLengthChkBox.Location = new System.Drawing.Point(27, 126);
            this.ContamLengthChkBox.Name = "ContamLengthChkBox";
            this.ContamLengthChkBox.Size = new System.Drawing.Size(59, 17);
            this.ContamLengthChkBox.TabIndex = 449;
            this.ContamLengthChkBox.Text = "Length";
            this.ContamLengthChkBox.UseVisualStyleBackColor = true;
            this.ContamLengthChkBox.CheckedChanged += new System.EventHandler(this.ContamLengthChkBox_CheckedChanged);
            // 
            // CWWidthChkBox
            // 
            this.CWWidthChkBox.AutoSize = true;
            this.CWWidthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CWWidthChkBox.Location = new System.Drawing.Point(27, 286);
            this.CWWidthChkBox.Name = "CWWidthChkBox";
            this.CWWidthChkBox.Size = new System.Drawing.Size(54, 17);
            this.CWWidthChkBox.TabIndex = 450;
            this.CWWidthChkBox.Text = "Width";
            this.CWWidthChkBox.UseVisualStyleBackColor = true;
            this.CWWidthChkBox.CheckedChanged += new System.EventHandler(this.CWWidthChkBox_CheckedChanged);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(197, 265);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(24, 13);
            this.label80.TabIndex = 451;
            this.label80.Text = "μm²";
            // 
            // CWAreaChkBox
            // 
            this.CWAreaChkBox.AutoSize = true;
            this.CWAreaChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CWAreaChkBox.Location = new System.Drawing.Point(27, 264);
            this.CWAreaChkBox.Name = "CWAreaChkBox";
            this.CWAreaChkBox.Size = new System.Drawing.Size(48, 17);
            this.CWAreaChkBox.TabIndex = 452;
            this.CWAreaChkBox.Text = "Area";
            this.CWAreaChkBox.UseVisualStyleBackColor = true;
            this.CWAreaChkBox.CheckedChanged += new System.EventHandler(this.CWAreaChkBox_CheckedChanged);
            // 
            // SetContamWidthTxtBox
            // 
            this.SetContamWidthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetContamWidthTxtBox.Location = new System.Drawing.Point(136, 102);
            this.SetContamWidthTxtBox.Name = "SetContamWidthTxtBox";
            this.SetContamWidthTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetContamWidthTxtBox.TabIndex = 453;
            this.SetContamWidthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SetCWAreaTxtBox
            // 
            this.SetCWAreaTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetCWAreaTxtBox.Location = new System.Drawing.Point(136, 262);
            this.SetCWAreaTxtBox.Name = "SetCWAreaTxtBox";
            this.SetCWAreaTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetCWAreaTxtBox.TabIndex = 454;
            this.SetCWAreaTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.Location = new System.Drawing.Point(197, 309);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(21, 13);
            this.label81.TabIndex = 455;
            this.label81.Text = "μm";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(197, 127);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(21, 13);
            this.label44.TabIndex = 456;
            this.label44.Text = "μm";
            // 
            // SetContamLengthTxtBox
            // 
            this.SetContamLengthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetContamLengthTxtBox.Location = new System.Drawing.Point(136, 124);
            this.SetContamLengthTxtBox.Name = "SetContamLengthTxtBox";
            this.SetContamLengthTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetContamLengthTxtBox.TabIndex = 457;
            this.SetContamLengthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SetCWWidthTxtBox
            // 
            this.SetCWWidthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetCWWidthTxtBox.Location = new System.Drawing.Point(136, 284);
            this.SetCWWidthTxtBox.Name = "SetCWWidthTxtBox";
            this.SetCWWidthTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetCWWidthTxtBox.TabIndex = 458;
            this.SetCWWidthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(197, 287);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(21, 13);
            this.label46.TabIndex = 459;
            this.label46.Text = "μm";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.OrientationGB);
            this.panel2.Location = new System.Drawing.Point(11, 145);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(241, 395);
            this.panel2.TabIndex = 403;
            this.panel2.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.PinLocationChkBox);
            this.groupBox3.Controls.Add(this.rdbPinLocationBR);
            this.groupBox3.Controls.Add(this.rdbPinLocationBL);
            this.groupBox3.Controls.Add(this.rdbPinLocationTR);
            this.groupBox3.Controls.Add(this.rdbPinLocationTL);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(3, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(233, 100);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Pin Location";
            // 
            // PinLocationChkBox
            // 
            this.PinLocationChkBox.AutoSize = true;
            this.PinLocationChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PinLocationChkBox.Location = new System.Drawing.Point(10, 22);
            this.PinLocationChkBox.Name = "PinLocationChkBox";
            this.PinLocationChkBox.Size = new System.Drawing.Size(117, 17);
            this.PinLocationChkBox.TabIndex = 0;
            this.PinLocationChkBox.Text = "Check Pin Location";
            this.PinLocationChkBox.UseVisualStyleBackColor = true;
            this.PinLocationChkBox.CheckedChanged += new System.EventHandler(this.PinLocationChkBox_CheckedChanged);
            // 
            // rdbPinLocationBR
            // 
            this.rdbPinLocationBR.AutoSize = true;
            this.rdbPinLocationBR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbPinLocationBR.Location = new System.Drawing.Point(125, 72);
            this.rdbPinLocationBR.Name = "rdbPinLocationBR";
            this.rdbPinLocationBR.Size = new System.Drawing.Size(87, 17);
            this.rdbPinLocationBR.TabIndex = 4;
            this.rdbPinLocationBR.Text = "Bottom Right";
            this.rdbPinLocationBR.UseVisualStyleBackColor = true;
            this.rdbPinLocationBR.CheckedChanged += new System.EventHandler(this.rdbPinLocationBR_CheckedChanged);
            // 
            // rdbPinLocationBL
            // 
            this.rdbPinLocationBL.AutoSize = true;
            this.rdbPinLocationBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbPinLocationBL.Location = new System.Drawing.Point(25, 72);
            this.rdbPinLocationBL.Name = "rdbPinLocationBL";
            this.rdbPinLocationBL.Size = new System.Drawing.Size(80, 17);
            this.rdbPinLocationBL.TabIndex = 3;
            this.rdbPinLocationBL.Text = "Bottom Left";
            this.rdbPinLocationBL.UseVisualStyleBackColor = true;
            this.rdbPinLocationBL.CheckedChanged += new System.EventHandler(this.rdbPinLocationBL_CheckedChanged);
            // 
            // rdbPinLocationTR
            // 
            this.rdbPinLocationTR.AutoSize = true;
            this.rdbPinLocationTR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbPinLocationTR.Location = new System.Drawing.Point(125, 47);
            this.rdbPinLocationTR.Name = "rdbPinLocationTR";
            this.rdbPinLocationTR.Size = new System.Drawing.Size(73, 17);
            this.rdbPinLocationTR.TabIndex = 2;
            this.rdbPinLocationTR.Text = "Top Right";
            this.rdbPinLocationTR.UseVisualStyleBackColor = true;
            this.rdbPinLocationTR.CheckedChanged += new System.EventHandler(this.rdbPinLocationTR_CheckedChanged);
            // 
            // rdbPinLocationTL
            // 
            this.rdbPinLocationTL.AutoSize = true;
            this.rdbPinLocationTL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbPinLocationTL.Location = new System.Drawing.Point(25, 47);
            this.rdbPinLocationTL.Name = "rdbPinLocationTL";
            this.rdbPinLocationTL.Size = new System.Drawing.Size(66, 17);
            this.rdbPinLocationTL.TabIndex = 1;
            this.rdbPinLocationTL.Text = "Top Left";
            this.rdbPinLocationTL.UseVisualStyleBackColor = true;
            this.rdbPinLocationTL.CheckedChanged += new System.EventHandler(this.rdbPinLocationTL_CheckedChanged);
            // 
            // OrientationGB
            // 
            this.OrientationGB.Controls.Add(this.PinOrientationChkBox);
            this.OrientationGB.Controls.Add(this.label3);
            this.OrientationGB.Controls.Add(this.label40);
            this.OrientationGB.Controls.Add(this.label89);
            this.OrientationGB.Controls.Add(this.label92);
            this.OrientationGB.Controls.Add(this.PinDiameterChkBox);
            this.OrientationGB.Controls.Add(this.SetMinPinDiameterTxtBox);
            this.OrientationGB.Controls.Add(this.SetMaxPinDiameterTxtBox);
            this.OrientationGB.Controls.Add(this.label165);
            this.OrientationGB.Controls.Add(this.label167);
            this.OrientationGB.Controls.Add(this.PinOrientationScoretxtbox);
            this.OrientationGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrientationGB.Location = new System.Drawing.Point(3, 105);
            this.OrientationGB.Name = "OrientationGB";
            this.OrientationGB.Size = new System.Drawing.Size(233, 145);
            this.OrientationGB.TabIndex = 1;
            this.OrientationGB.TabStop = false;
            this.OrientationGB.Text = "Pin Orientation";
            // 
            // PinOrientationChkBox
            // 
            this.PinOrientationChkBox.AutoSize = true;
            this.PinOrientationChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PinOrientationChkBox.Location = new System.Drawing.Point(10, 22);
            this.PinOrientationChkBox.Name = "PinOrientationChkBox";
            this.PinOrientationChkBox.Size = new System.Drawing.Size(134, 17);
            this.PinOrientationChkBox.TabIndex = 0;
            this.PinOrientationChkBox.Text = "Check Pin Orientation";
            this.PinOrientationChkBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(27, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Min Score";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(197, 47);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(15, 13);
            this.label40.TabIndex = 2;
            this.label40.Text = "%";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label89.Location = new System.Drawing.Point(27, 97);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(24, 13);
            this.label89.TabIndex = 3;
            this.label89.Text = "Min";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label92.Location = new System.Drawing.Point(27, 120);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(27, 13);
            this.label92.TabIndex = 4;
            this.label92.Text = "Max";
            // 
            // PinDiameterChkBox
            // 
            this.PinDiameterChkBox.AutoSize = true;
            this.PinDiameterChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PinDiameterChkBox.Location = new System.Drawing.Point(10, 72);
            this.PinDiameterChkBox.Name = "PinDiameterChkBox";
            this.PinDiameterChkBox.Size = new System.Drawing.Size(120, 17);
            this.PinDiameterChkBox.TabIndex = 5;
            this.PinDiameterChkBox.Text = "Check Pin Diameter";
            this.PinDiameterChkBox.UseVisualStyleBackColor = true;
            this.PinDiameterChkBox.CheckedChanged += new System.EventHandler(this.PinDiameterChkBox_CheckedChanged);
            // 
            // SetMinPinDiameterTxtBox
            // 
            this.SetMinPinDiameterTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetMinPinDiameterTxtBox.Location = new System.Drawing.Point(136, 94);
            this.SetMinPinDiameterTxtBox.Name = "SetMinPinDiameterTxtBox";
            this.SetMinPinDiameterTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetMinPinDiameterTxtBox.TabIndex = 6;
            this.SetMinPinDiameterTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SetMaxPinDiameterTxtBox
            // 
            this.SetMaxPinDiameterTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetMaxPinDiameterTxtBox.Location = new System.Drawing.Point(136, 117);
            this.SetMaxPinDiameterTxtBox.Name = "SetMaxPinDiameterTxtBox";
            this.SetMaxPinDiameterTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetMaxPinDiameterTxtBox.TabIndex = 7;
            this.SetMaxPinDiameterTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label165.Location = new System.Drawing.Point(197, 97);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(21, 13);
            this.label165.TabIndex = 8;
            this.label165.Text = "μm";
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label167.Location = new System.Drawing.Point(197, 120);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(21, 13);
            this.label167.TabIndex = 9;
            this.label167.Text = "μm";
            // 
            // PinOrientationScoretxtbox
            // 
            this.PinOrientationScoretxtbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PinOrientationScoretxtbox.Location = new System.Drawing.Point(136, 44);
            this.PinOrientationScoretxtbox.Name = "PinOrientationScoretxtbox";
            this.PinOrientationScoretxtbox.Size = new System.Drawing.Size(60, 20);
            this.PinOrientationScoretxtbox.TabIndex = 10;
            this.PinOrientationScoretxtbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // EmptyChkBox
            // 
            this.EmptyChkBox.AutoSize = true;
            this.EmptyChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmptyChkBox.Location = new System.Drawing.Point(10, 10);
            this.EmptyChkBox.Name = "EmptyChkBox";
            this.EmptyChkBox.Size = new System.Drawing.Size(88, 17);
            this.EmptyChkBox.TabIndex = 1;
            this.EmptyChkBox.Text = "Empty Pocket";
            this.EmptyChkBox.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.ChipInCompensationTxtBox);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(6, 34);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(240, 50);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Chip In ROI";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(10, 23);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(73, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Compensation";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(185, 23);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(21, 13);
            this.label37.TabIndex = 1;
            this.label37.Text = "μm";
            // 
            // ChipInCompensationTxtBox
            // 
            this.ChipInCompensationTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChipInCompensationTxtBox.Location = new System.Drawing.Point(120, 20);
            this.ChipInCompensationTxtBox.Name = "ChipInCompensationTxtBox";
            this.ChipInCompensationTxtBox.Size = new System.Drawing.Size(60, 20);
            this.ChipInCompensationTxtBox.TabIndex = 2;
            this.ChipInCompensationTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(10, 96);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(86, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "Pixel Sensitivity";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(185, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "px";
            // 
            // PixelSensTxtBox
            // 
            this.PixelSensTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PixelSensTxtBox.Location = new System.Drawing.Point(120, 93);
            this.PixelSensTxtBox.Name = "PixelSensTxtBox";
            this.PixelSensTxtBox.Size = new System.Drawing.Size(60, 20);
            this.PixelSensTxtBox.TabIndex = 5;
            this.PixelSensTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tpSettingSubROIs
            // 
            this.tpSettingSubROIs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.tpSettingSubROIs.Controls.Add(this.label26);
            this.tpSettingSubROIs.Controls.Add(this.cbbInspectionType);
            this.tpSettingSubROIs.Controls.Add(this.btnSettingMain);
            this.tpSettingSubROIs.Location = new System.Drawing.Point(4, 4);
            this.tpSettingSubROIs.Name = "tpSettingSubROIs";
            this.tpSettingSubROIs.Padding = new System.Windows.Forms.Padding(3);
            this.tpSettingSubROIs.Size = new System.Drawing.Size(257, 584);
            this.tpSettingSubROIs.TabIndex = 1;
            this.tpSettingSubROIs.Text = "SubROIs";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(6, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(100, 16);
            this.label26.TabIndex = 0;
            this.label26.Text = "Inspection Type";
            // 
            // cbbInspectionType
            // 
            this.cbbInspectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbInspectionType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbInspectionType.FormattingEnabled = true;
            this.cbbInspectionType.Items.AddRange(new object[] {
            "Score"});
            this.cbbInspectionType.Location = new System.Drawing.Point(112, 6);
            this.cbbInspectionType.Name = "cbbInspectionType";
            this.cbbInspectionType.Size = new System.Drawing.Size(135, 24);
            this.cbbInspectionType.TabIndex = 1;
            this.cbbInspectionType.SelectedIndexChanged += new System.EventHandler(this.cbbInspectionType_SelectedIndexChanged);
            // 
            // btnSettingMain
            // 
            this.btnSettingMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettingMain.Location = new System.Drawing.Point(172, 511);
            this.btnSettingMain.Name = "btnSettingMain";
            this.btnSettingMain.Size = new System.Drawing.Size(75, 30);
            this.btnSettingMain.TabIndex = 2;
            this.btnSettingMain.Text = "Main";
            this.btnSettingMain.UseVisualStyleBackColor = true;
            this.btnSettingMain.Click += new System.EventHandler(this.btnSettingMain_Click);
            // 
            // lblSettingTemplateNo
            // 
            this.lblSettingTemplateNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingTemplateNo.Location = new System.Drawing.Point(6, 34);
            this.lblSettingTemplateNo.Name = "lblSettingTemplateNo";
            this.lblSettingTemplateNo.Size = new System.Drawing.Size(249, 30);
            this.lblSettingTemplateNo.TabIndex = 2;
            this.lblSettingTemplateNo.Text = "Template 1";
            this.lblSettingTemplateNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(6, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(249, 34);
            this.label27.TabIndex = 3;
            this.label27.Text = "Setting";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChipPanel
            // 
            this.ChipPanel.Controls.Add(this.btnFiveInnerLength);
            this.ChipPanel.Controls.Add(this.groupBox5);
            this.ChipPanel.Controls.Add(this.ChipSettingGB);
            this.ChipPanel.Controls.Add(this.gbInnerLength);
            this.ChipPanel.Controls.Add(this.btnCornerChip);
            this.ChipPanel.Controls.Add(this.BackChipSettingBtn);
            this.ChipPanel.Controls.Add(this.gbCornerChip);
            this.ChipPanel.Controls.Add(this.gbFiveInnerLength);
            this.ChipPanel.Location = new System.Drawing.Point(0, 0);
            this.ChipPanel.Name = "ChipPanel";
            this.ChipPanel.Size = new System.Drawing.Size(255, 645);
            this.ChipPanel.TabIndex = 404;
            // 
            // btnFiveInnerLength
            // 
            this.btnFiveInnerLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFiveInnerLength.Location = new System.Drawing.Point(128, 12);
            this.btnFiveInnerLength.Name = "btnFiveInnerLength";
            this.btnFiveInnerLength.Size = new System.Drawing.Size(120, 30);
            this.btnFiveInnerLength.TabIndex = 0;
            this.btnFiveInnerLength.Text = "Five Inner Length";
            this.btnFiveInnerLength.UseVisualStyleBackColor = true;
            this.btnFiveInnerLength.Visible = false;
            this.btnFiveInnerLength.Click += new System.EventHandler(this.btnFiveInnerLength_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label83);
            this.groupBox5.Controls.Add(this.txbMinChipOutWidth);
            this.groupBox5.Controls.Add(this.BtnChipOutOrAnd);
            this.groupBox5.Controls.Add(this.ChipOutWidthChkBox);
            this.groupBox5.Controls.Add(this.txbMinChipOutLength);
            this.groupBox5.Controls.Add(this.label82);
            this.groupBox5.Controls.Add(this.ChipOutLengthChkBox);
            this.groupBox5.Controls.Add(this.ChipOutColorComboBox);
            this.groupBox5.Controls.Add(this.ChipOutThresholdTB);
            this.groupBox5.Controls.Add(this.YellowZoneChipChkBox);
            this.groupBox5.Controls.Add(this.label52);
            this.groupBox5.Controls.Add(this.ChipOutCompensationTxtBox);
            this.groupBox5.Controls.Add(this.label53);
            this.groupBox5.Controls.Add(this.ChipOutThresholdTxtBox);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(14, 481);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(234, 114);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Chip Out Setting";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.Location = new System.Drawing.Point(112, 43);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(21, 13);
            this.label83.TabIndex = 0;
            this.label83.Text = "μm";
            // 
            // txbMinChipOutWidth
            // 
            this.txbMinChipOutWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbMinChipOutWidth.Location = new System.Drawing.Point(70, 40);
            this.txbMinChipOutWidth.Name = "txbMinChipOutWidth";
            this.txbMinChipOutWidth.Size = new System.Drawing.Size(40, 20);
            this.txbMinChipOutWidth.TabIndex = 1;
            this.txbMinChipOutWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BtnChipOutOrAnd
            // 
            this.BtnChipOutOrAnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnChipOutOrAnd.Location = new System.Drawing.Point(184, 16);
            this.BtnChipOutOrAnd.Name = "BtnChipOutOrAnd";
            this.BtnChipOutOrAnd.Size = new System.Drawing.Size(43, 21);
            this.BtnChipOutOrAnd.TabIndex = 2;
            this.BtnChipOutOrAnd.Text = "AND";
            this.BtnChipOutOrAnd.UseVisualStyleBackColor = true;
            this.BtnChipOutOrAnd.Click += new System.EventHandler(this.BtnChipOutOrAnd_Click);
            // 
            // ChipOutWidthChkBox
            // 
            this.ChipOutWidthChkBox.AutoSize = true;
            this.ChipOutWidthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChipOutWidthChkBox.Location = new System.Drawing.Point(8, 42);
            this.ChipOutWidthChkBox.Name = "ChipOutWidthChkBox";
            this.ChipOutWidthChkBox.Size = new System.Drawing.Size(54, 17);
            this.ChipOutWidthChkBox.TabIndex = 3;
            this.ChipOutWidthChkBox.Text = "Width";
            this.ChipOutWidthChkBox.UseVisualStyleBackColor = true;
            this.ChipOutWidthChkBox.CheckedChanged += new System.EventHandler(this.ChipOutWidthChkBox_CheckedChanged);
            // 
            // txbMinChipOutLength
            // 
            this.txbMinChipOutLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbMinChipOutLength.Location = new System.Drawing.Point(70, 62);
            this.txbMinChipOutLength.Name = "txbMinChipOutLength";
            this.txbMinChipOutLength.Size = new System.Drawing.Size(40, 20);
            this.txbMinChipOutLength.TabIndex = 4;
            this.txbMinChipOutLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(112, 65);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(21, 13);
            this.label82.TabIndex = 5;
            this.label82.Text = "μm";
            // 
            // ChipOutLengthChkBox
            // 
            this.ChipOutLengthChkBox.AutoSize = true;
            this.ChipOutLengthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChipOutLengthChkBox.Location = new System.Drawing.Point(8, 64);
            this.ChipOutLengthChkBox.Name = "ChipOutLengthChkBox";
            this.ChipOutLengthChkBox.Size = new System.Drawing.Size(59, 17);
            this.ChipOutLengthChkBox.TabIndex = 6;
            this.ChipOutLengthChkBox.Text = "Length";
            this.ChipOutLengthChkBox.UseVisualStyleBackColor = true;
            this.ChipOutLengthChkBox.CheckedChanged += new System.EventHandler(this.ChipOutLengthChkBox_CheckedChanged);
            // 
            // ChipOutColorComboBox
            // 
            this.ChipOutColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChipOutColorComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChipOutColorComboBox.FormattingEnabled = true;
            this.ChipOutColorComboBox.Items.AddRange(new object[] {
            "Black",
            "White"});
            this.ChipOutColorComboBox.Location = new System.Drawing.Point(112, 16);
            this.ChipOutColorComboBox.Name = "ChipOutColorComboBox";
            this.ChipOutColorComboBox.Size = new System.Drawing.Size(64, 21);
            this.ChipOutColorComboBox.TabIndex = 7;
            // 
            // ChipOutThresholdTB
            // 
            this.ChipOutThresholdTB.AutoSize = false;
            this.ChipOutThresholdTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.ChipOutThresholdTB.LargeChange = 25;
            this.ChipOutThresholdTB.Location = new System.Drawing.Point(8, 85);
            this.ChipOutThresholdTB.Maximum = 254;
            this.ChipOutThresholdTB.Name = "ChipOutThresholdTB";
            this.ChipOutThresholdTB.Size = new System.Drawing.Size(218, 25);
            this.ChipOutThresholdTB.TabIndex = 8;
            this.ChipOutThresholdTB.TickFrequency = 20;
            this.ChipOutThresholdTB.Scroll += new System.EventHandler(this.ChipOutThresholdTB_Scroll);
            // 
            // YellowZoneChipChkBox
            // 
            this.YellowZoneChipChkBox.AutoSize = true;
            this.YellowZoneChipChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YellowZoneChipChkBox.Location = new System.Drawing.Point(8, 19);
            this.YellowZoneChipChkBox.Name = "YellowZoneChipChkBox";
            this.YellowZoneChipChkBox.Size = new System.Drawing.Size(66, 17);
            this.YellowZoneChipChkBox.TabIndex = 9;
            this.YellowZoneChipChkBox.Text = "Chip Out";
            this.YellowZoneChipChkBox.UseVisualStyleBackColor = true;
            this.YellowZoneChipChkBox.CheckedChanged += new System.EventHandler(this.YellowZoneChipChkBox_CheckedChanged);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(136, 65);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(37, 13);
            this.label52.TabIndex = 10;
            this.label52.Text = "Comp.";
            // 
            // ChipOutCompensationTxtBox
            // 
            this.ChipOutCompensationTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChipOutCompensationTxtBox.Location = new System.Drawing.Point(188, 62);
            this.ChipOutCompensationTxtBox.Name = "ChipOutCompensationTxtBox";
            this.ChipOutCompensationTxtBox.Size = new System.Drawing.Size(40, 20);
            this.ChipOutCompensationTxtBox.TabIndex = 11;
            this.ChipOutCompensationTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(136, 43);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(51, 13);
            this.label53.TabIndex = 12;
            this.label53.Text = "Threshold";
            // 
            // ChipOutThresholdTxtBox
            // 
            this.ChipOutThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChipOutThresholdTxtBox.Location = new System.Drawing.Point(188, 40);
            this.ChipOutThresholdTxtBox.Name = "ChipOutThresholdTxtBox";
            this.ChipOutThresholdTxtBox.Size = new System.Drawing.Size(40, 20);
            this.ChipOutThresholdTxtBox.TabIndex = 13;
            this.ChipOutThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ChipOutThresholdTxtBox.TextChanged += new System.EventHandler(this.ChipOutThresholdTxtBox_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(77, 20);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(31, 13);
            this.label25.TabIndex = 14;
            this.label25.Text = "Color";
            // 
            // ChipSettingGB
            // 
            this.ChipSettingGB.Controls.Add(this.gbChipROI);
            this.ChipSettingGB.Controls.Add(this.WhiteChipThresholdLbl);
            this.ChipSettingGB.Controls.Add(this.WhiteChipThresholdTxtBox);
            this.ChipSettingGB.Controls.Add(this.gbUnitEdgeMethod);
            this.ChipSettingGB.Controls.Add(this.RedZoneChipChkBox);
            this.ChipSettingGB.Controls.Add(this.ChipThresholdTxtBox);
            this.ChipSettingGB.Controls.Add(this.ChipThresholdLbl);
            this.ChipSettingGB.Controls.Add(this.ChipColorComboBox);
            this.ChipSettingGB.Controls.Add(this.ChipThresholdTB);
            this.ChipSettingGB.Controls.Add(this.label4);
            this.ChipSettingGB.Controls.Add(this.gbDetailLengthSetting);
            this.ChipSettingGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChipSettingGB.Location = new System.Drawing.Point(10, 49);
            this.ChipSettingGB.Name = "ChipSettingGB";
            this.ChipSettingGB.Size = new System.Drawing.Size(240, 430);
            this.ChipSettingGB.TabIndex = 2;
            this.ChipSettingGB.TabStop = false;
            this.ChipSettingGB.Text = "Chip In Setting";
            // 
            // gbChipROI
            // 
            this.gbChipROI.Controls.Add(this.lblPurpleChipum);
            this.gbChipROI.Controls.Add(this.txbPurpleChipInCompensation);
            this.gbChipROI.Controls.Add(this.lblPurpleChipInCompensation);
            this.gbChipROI.Controls.Add(this.ChipROIChkBox);
            this.gbChipROI.Controls.Add(this.label32);
            this.gbChipROI.Controls.Add(this.label78);
            this.gbChipROI.Controls.Add(this.txbChipROIBtm);
            this.gbChipROI.Controls.Add(this.label79);
            this.gbChipROI.Controls.Add(this.txbChipROIRight);
            this.gbChipROI.Controls.Add(this.label10);
            this.gbChipROI.Controls.Add(this.label14);
            this.gbChipROI.Controls.Add(this.txbChipROITop);
            this.gbChipROI.Controls.Add(this.label15);
            this.gbChipROI.Controls.Add(this.txbChipROILeft);
            this.gbChipROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbChipROI.Location = new System.Drawing.Point(0, 338);
            this.gbChipROI.Name = "gbChipROI";
            this.gbChipROI.Size = new System.Drawing.Size(240, 88);
            this.gbChipROI.TabIndex = 0;
            this.gbChipROI.TabStop = false;
            this.gbChipROI.Text = "     Chip ROI Compensation";
            // 
            // lblPurpleChipum
            // 
            this.lblPurpleChipum.AutoSize = true;
            this.lblPurpleChipum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurpleChipum.Location = new System.Drawing.Point(202, 65);
            this.lblPurpleChipum.Name = "lblPurpleChipum";
            this.lblPurpleChipum.Size = new System.Drawing.Size(21, 13);
            this.lblPurpleChipum.TabIndex = 0;
            this.lblPurpleChipum.Text = "μm";
            // 
            // txbPurpleChipInCompensation
            // 
            this.txbPurpleChipInCompensation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbPurpleChipInCompensation.Location = new System.Drawing.Point(155, 62);
            this.txbPurpleChipInCompensation.Name = "txbPurpleChipInCompensation";
            this.txbPurpleChipInCompensation.Size = new System.Drawing.Size(45, 20);
            this.txbPurpleChipInCompensation.TabIndex = 1;
            this.txbPurpleChipInCompensation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPurpleChipInCompensation
            // 
            this.lblPurpleChipInCompensation.AutoSize = true;
            this.lblPurpleChipInCompensation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurpleChipInCompensation.Location = new System.Drawing.Point(9, 65);
            this.lblPurpleChipInCompensation.Name = "lblPurpleChipInCompensation";
            this.lblPurpleChipInCompensation.Size = new System.Drawing.Size(110, 13);
            this.lblPurpleChipInCompensation.TabIndex = 2;
            this.lblPurpleChipInCompensation.Text = "Purple Chip In Comp.";
            // 
            // ChipROIChkBox
            // 
            this.ChipROIChkBox.AutoSize = true;
            this.ChipROIChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChipROIChkBox.Location = new System.Drawing.Point(9, 2);
            this.ChipROIChkBox.Name = "ChipROIChkBox";
            this.ChipROIChkBox.Size = new System.Drawing.Size(15, 14);
            this.ChipROIChkBox.TabIndex = 3;
            this.ChipROIChkBox.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(202, 21);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(21, 13);
            this.label32.TabIndex = 4;
            this.label32.Text = "μm";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(110, 43);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(40, 13);
            this.label78.TabIndex = 5;
            this.label78.Text = "Bottom";
            // 
            // txbChipROIBtm
            // 
            this.txbChipROIBtm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbChipROIBtm.Location = new System.Drawing.Point(155, 40);
            this.txbChipROIBtm.Name = "txbChipROIBtm";
            this.txbChipROIBtm.Size = new System.Drawing.Size(45, 20);
            this.txbChipROIBtm.TabIndex = 6;
            this.txbChipROIBtm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.Location = new System.Drawing.Point(110, 21);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(32, 13);
            this.label79.TabIndex = 7;
            this.label79.Text = "Right";
            // 
            // txbChipROIRight
            // 
            this.txbChipROIRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbChipROIRight.Location = new System.Drawing.Point(155, 18);
            this.txbChipROIRight.Name = "txbChipROIRight";
            this.txbChipROIRight.Size = new System.Drawing.Size(45, 20);
            this.txbChipROIRight.TabIndex = 8;
            this.txbChipROIRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(202, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "μm";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(9, 43);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(26, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Top";
            // 
            // txbChipROITop
            // 
            this.txbChipROITop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbChipROITop.Location = new System.Drawing.Point(50, 40);
            this.txbChipROITop.Name = "txbChipROITop";
            this.txbChipROITop.Size = new System.Drawing.Size(45, 20);
            this.txbChipROITop.TabIndex = 11;
            this.txbChipROITop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(9, 21);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(25, 13);
            this.label15.TabIndex = 12;
            this.label15.Text = "Left";
            // 
            // txbChipROILeft
            // 
            this.txbChipROILeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbChipROILeft.Location = new System.Drawing.Point(50, 18);
            this.txbChipROILeft.Name = "txbChipROILeft";
            this.txbChipROILeft.Size = new System.Drawing.Size(45, 20);
            this.txbChipROILeft.TabIndex = 13;
            this.txbChipROILeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WhiteChipThresholdLbl
            // 
            this.WhiteChipThresholdLbl.AutoSize = true;
            this.WhiteChipThresholdLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WhiteChipThresholdLbl.Location = new System.Drawing.Point(11, 69);
            this.WhiteChipThresholdLbl.Name = "WhiteChipThresholdLbl";
            this.WhiteChipThresholdLbl.Size = new System.Drawing.Size(146, 16);
            this.WhiteChipThresholdLbl.TabIndex = 1;
            this.WhiteChipThresholdLbl.Text = "White Chip In Threshold";
            // 
            // WhiteChipThresholdTxtBox
            // 
            this.WhiteChipThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WhiteChipThresholdTxtBox.Location = new System.Drawing.Point(158, 66);
            this.WhiteChipThresholdTxtBox.Name = "WhiteChipThresholdTxtBox";
            this.WhiteChipThresholdTxtBox.Size = new System.Drawing.Size(60, 22);
            this.WhiteChipThresholdTxtBox.TabIndex = 2;
            this.WhiteChipThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.WhiteChipThresholdTxtBox.TextChanged += new System.EventHandler(this.WhiteChipThresholdTxtBox_TextChanged);
            // 
            // gbUnitEdgeMethod
            // 
            this.gbUnitEdgeMethod.Controls.Add(this.lblNote);
            this.gbUnitEdgeMethod.Controls.Add(this.btnGoDetailLengthSetting);
            this.gbUnitEdgeMethod.Controls.Add(this.lblChipInCompensateUnit);
            this.gbUnitEdgeMethod.Controls.Add(this.txbChipInCompensate_Pixel);
            this.gbUnitEdgeMethod.Controls.Add(this.lblChipInCompensate);
            this.gbUnitEdgeMethod.Controls.Add(this.UnitEdgeChkBox);
            this.gbUnitEdgeMethod.Controls.Add(this.btnInnerLength);
        }

        private void InitializeComponentPart6()
        {
            this.btn5ILDepthAUnit.Text = "um";
            this.btn5ILDepthAUnit.UseVisualStyleBackColor = true;
            this.btn5ILDepthAUnit.Click += new System.EventHandler(this.btn5ILDepthAUnit_Click);
            // 
            // txb5InnerLengthDepthA
            // 
            this.txb5InnerLengthDepthA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txb5InnerLengthDepthA.Location = new System.Drawing.Point(125, 68);
            this.txb5InnerLengthDepthA.Name = "txb5InnerLengthDepthA";
            this.txb5InnerLengthDepthA.Size = new System.Drawing.Size(44, 20);
            this.txb5InnerLengthDepthA.TabIndex = 425;
            this.txb5InnerLengthDepthA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(24, 71);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(36, 13);
            this.label45.TabIndex = 424;
            this.label45.Text = "Depth";
            // 
            // txb5InnerLengthA
            // 
            this.txb5InnerLengthA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txb5InnerLengthA.Location = new System.Drawing.Point(125, 46);
            this.txb5InnerLengthA.Name = "txb5InnerLengthA";
            this.txb5InnerLengthA.Size = new System.Drawing.Size(44, 20);
            this.txb5InnerLengthA.TabIndex = 423;
            this.txb5InnerLengthA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn5InnerLengthAUnit
            // 
            this.btn5InnerLengthAUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5InnerLengthAUnit.Location = new System.Drawing.Point(175, 46);
            this.btn5InnerLengthAUnit.Name = "btn5InnerLengthAUnit";
            this.btn5InnerLengthAUnit.Size = new System.Drawing.Size(32, 20);
            this.btn5InnerLengthAUnit.TabIndex = 422;
            this.btn5InnerLengthAUnit.Text = "%";
            this.btn5InnerLengthAUnit.UseVisualStyleBackColor = true;
            this.btn5InnerLengthAUnit.Click += new System.EventHandler(this.btn5InnerLengthAUnit_Click);
            // 
            // txbChipDepthA
            // 
            this.txbChipDepthA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbChipDepthA.Location = new System.Drawing.Point(133, 19);
            this.txbChipDepthA.Name = "txbChipDepthA";
            this.txbChipDepthA.Size = new System.Drawing.Size(60, 22);
            this.txbChipDepthA.TabIndex = 421;
            this.txbChipDepthA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblInnerLengthA
            // 
            this.lblInnerLengthA.AutoSize = true;
            this.lblInnerLengthA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInnerLengthA.Location = new System.Drawing.Point(24, 50);
            this.lblInnerLengthA.Name = "lblInnerLengthA";
            this.lblInnerLengthA.Size = new System.Drawing.Size(77, 13);
            this.lblInnerLengthA.TabIndex = 420;
            this.lblInnerLengthA.Text = "Inner Length A";
            // 
            // chbChipDepthA
            // 
            this.chbChipDepthA.AutoSize = true;
            this.chbChipDepthA.Checked = true;
            this.chbChipDepthA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbChipDepthA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbChipDepthA.Location = new System.Drawing.Point(6, 21);
            this.chbChipDepthA.Name = "chbChipDepthA";
            this.chbChipDepthA.Size = new System.Drawing.Size(105, 20);
            this.chbChipDepthA.TabIndex = 419;
            this.chbChipDepthA.Text = "Chip Depth A";
            this.chbChipDepthA.UseVisualStyleBackColor = true;
            this.chbChipDepthA.CheckedChanged += new System.EventHandler(this.chbChipDepthA_CheckedChanged);
            // 
            // InfoPage
            // 
            this.InfoPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.InfoPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InfoPage.Controls.Add(this.label76);
            this.InfoPage.Controls.Add(this.label75);
            this.InfoPage.Controls.Add(this.label74);
            this.InfoPage.Controls.Add(this.label73);
            this.InfoPage.Controls.Add(this.TrainDieT4PicBox);
            this.InfoPage.Controls.Add(this.TrainDieT3PicBox);
            this.InfoPage.Controls.Add(this.TrainDieT2PicBox);
            this.InfoPage.Controls.Add(this.TrainDieT1PicBox);
            this.InfoPage.Controls.Add(this.TrainDiePicBox);
            this.InfoPage.Controls.Add(this.tcInfo);
            this.InfoPage.Location = new System.Drawing.Point(4, 4);
            this.InfoPage.Name = "InfoPage";
            this.InfoPage.Size = new System.Drawing.Size(259, 653);
            this.InfoPage.TabIndex = 0;
            this.InfoPage.Text = "Info";
            this.InfoPage.UseVisualStyleBackColor = true;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(131, 98);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(60, 13);
            this.label76.TabIndex = 0;
            this.label76.Text = "Template 4";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.Location = new System.Drawing.Point(6, 98);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(60, 13);
            this.label75.TabIndex = 1;
            this.label75.Text = "Template 3";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(131, 2);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(60, 13);
            this.label74.TabIndex = 2;
            this.label74.Text = "Template 2";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.Location = new System.Drawing.Point(6, 2);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(60, 13);
            this.label73.TabIndex = 3;
            this.label73.Text = "Template 1";
            // 
            // TrainDieT4PicBox
            // 
            this.TrainDieT4PicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TrainDieT4PicBox.Location = new System.Drawing.Point(131, 112);
            this.TrainDieT4PicBox.Name = "TrainDieT4PicBox";
            this.TrainDieT4PicBox.Size = new System.Drawing.Size(120, 80);
            this.TrainDieT4PicBox.TabIndex = 4;
            this.TrainDieT4PicBox.TabStop = false;
            this.TrainDieT4PicBox.DoubleClick += new System.EventHandler(this.TrainDiePicBox_DoubleClick);
            // 
            // TrainDieT3PicBox
            // 
            this.TrainDieT3PicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TrainDieT3PicBox.Location = new System.Drawing.Point(6, 112);
            this.TrainDieT3PicBox.Name = "TrainDieT3PicBox";
            this.TrainDieT3PicBox.Size = new System.Drawing.Size(120, 80);
            this.TrainDieT3PicBox.TabIndex = 5;
            this.TrainDieT3PicBox.TabStop = false;
            this.TrainDieT3PicBox.DoubleClick += new System.EventHandler(this.TrainDiePicBox_DoubleClick);
            // 
            // TrainDieT2PicBox
            // 
            this.TrainDieT2PicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TrainDieT2PicBox.Location = new System.Drawing.Point(131, 16);
            this.TrainDieT2PicBox.Name = "TrainDieT2PicBox";
            this.TrainDieT2PicBox.Size = new System.Drawing.Size(120, 80);
            this.TrainDieT2PicBox.TabIndex = 6;
            this.TrainDieT2PicBox.TabStop = false;
            this.TrainDieT2PicBox.DoubleClick += new System.EventHandler(this.TrainDiePicBox_DoubleClick);
            // 
            // TrainDieT1PicBox
            // 
            this.TrainDieT1PicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TrainDieT1PicBox.Location = new System.Drawing.Point(6, 16);
            this.TrainDieT1PicBox.Name = "TrainDieT1PicBox";
            this.TrainDieT1PicBox.Size = new System.Drawing.Size(120, 80);
            this.TrainDieT1PicBox.TabIndex = 7;
            this.TrainDieT1PicBox.TabStop = false;
            this.TrainDieT1PicBox.DoubleClick += new System.EventHandler(this.TrainDiePicBox_DoubleClick);
            // 
            // TrainDiePicBox
            // 
            this.TrainDiePicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TrainDiePicBox.Location = new System.Drawing.Point(6, 2);
            this.TrainDiePicBox.Name = "TrainDiePicBox";
            this.TrainDiePicBox.Size = new System.Drawing.Size(245, 190);
            this.TrainDiePicBox.TabIndex = 8;
            this.TrainDiePicBox.TabStop = false;
            this.TrainDiePicBox.DoubleClick += new System.EventHandler(this.TrainDiePicBox_DoubleClick);
            // 
            // tcInfo
            // 
            this.tcInfo.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpInfoMain);
            this.tcInfo.Controls.Add(this.tpInfoMarking);
            this.tcInfo.Controls.Add(this.tpInfoSubROIs);
            this.tcInfo.Location = new System.Drawing.Point(-5, 196);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new System.Drawing.Size(265, 484);
            this.tcInfo.TabIndex = 9;
            // 
            // tpInfoMain
            // 
            this.tpInfoMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.tpInfoMain.Controls.Add(this.lblInnerChipLength);
            this.tpInfoMain.Controls.Add(this.lblInnerChipDepth);
            this.tpInfoMain.Controls.Add(this.lblInnerChipDepthResult);
            this.tpInfoMain.Controls.Add(this.lblInnerChipLengthResult);
            this.tpInfoMain.Controls.Add(this.CurStepLbl);
            this.tpInfoMain.Controls.Add(this.PreStepLbl);
            this.tpInfoMain.Controls.Add(this.TapeCountLbl);
            this.tpInfoMain.Controls.Add(this.labelAngle);
            this.tpInfoMain.Controls.Add(this.AngleLbl);
            this.tpInfoMain.Controls.Add(this.btnSubROIs);
            this.tpInfoMain.Controls.Add(this.labelChipDepth);
            this.tpInfoMain.Controls.Add(this.btnMarking);
            this.tpInfoMain.Controls.Add(this.lblChipInWidth);
            this.tpInfoMain.Controls.Add(this.lblMarkFailCategory);
            this.tpInfoMain.Controls.Add(this.labelChipLength);
            this.tpInfoMain.Controls.Add(this.chbTextNotFound);
            this.tpInfoMain.Controls.Add(this.lblMarkResult);
            this.tpInfoMain.Controls.Add(this.lblChipInLength);
            this.tpInfoMain.Controls.Add(this.lblMarkChar);
            this.tpInfoMain.Controls.Add(this.lblMarkText);
            this.tpInfoMain.Controls.Add(this.chbCharUnderprinted);
            this.tpInfoMain.Controls.Add(this.chbCharMismatch);
            this.tpInfoMain.Controls.Add(this.lblUnderprinted);
            this.tpInfoMain.Controls.Add(this.chbCharNotFound);
            this.tpInfoMain.Controls.Add(this.lblNotFound);
            this.tpInfoMain.Controls.Add(this.chbCharOverprinted);
            this.tpInfoMain.Controls.Add(this.lblOverprinted);
            this.tpInfoMain.Controls.Add(this.lblCharUnderprinted);
            this.tpInfoMain.Controls.Add(this.lblMismatch);
            this.tpInfoMain.Controls.Add(this.chbTextUnderprinted);
            this.tpInfoMain.Controls.Add(this.lblCharMismatch);
            this.tpInfoMain.Controls.Add(this.chbTextMismatch);
            this.tpInfoMain.Controls.Add(this.lblTextMismatch);
            this.tpInfoMain.Controls.Add(this.chbTextOverprinted);
            this.tpInfoMain.Controls.Add(this.lblCharOverprinted);
            this.tpInfoMain.Controls.Add(this.lblTextNotFound);
            this.tpInfoMain.Controls.Add(this.lblTextOverprinted);
            this.tpInfoMain.Controls.Add(this.lblCharNotFound);
            this.tpInfoMain.Controls.Add(this.lblTextUnderprinted);
            this.tpInfoMain.Controls.Add(this.pbTemplate4Indicator);
            this.tpInfoMain.Controls.Add(this.pbTemplate3Indicator);
            this.tpInfoMain.Controls.Add(this.pbTemplate2Indicator);
            this.tpInfoMain.Controls.Add(this.pbTemplate1Indicator);
            this.tpInfoMain.Controls.Add(this.lblTemplateNo);
            this.tpInfoMain.Controls.Add(this.label8);
            this.tpInfoMain.Controls.Add(this.label1);
            this.tpInfoMain.Controls.Add(this.lblHeightResult);
            this.tpInfoMain.Controls.Add(this.lblContam);
            this.tpInfoMain.Controls.Add(this.lblHeight);
            this.tpInfoMain.Controls.Add(this.lblContamResult);
            this.tpInfoMain.Controls.Add(this.lblWidthResult);
            this.tpInfoMain.Controls.Add(this.lblCrack);
            this.tpInfoMain.Controls.Add(this.lblWidth);
            this.tpInfoMain.Controls.Add(this.OffsetStatusLbl);
            this.tpInfoMain.Controls.Add(this.labelScore);
            this.tpInfoMain.Controls.Add(this.lblCrackResult);
            this.tpInfoMain.Controls.Add(this.lblDieBackResult);
            this.tpInfoMain.Controls.Add(this.OffsetScoreLbl);
            this.tpInfoMain.Controls.Add(this.lblDieBack);
            this.tpInfoMain.Location = new System.Drawing.Point(4, 4);
            this.tpInfoMain.Name = "tpInfoMain";
            this.tpInfoMain.Padding = new System.Windows.Forms.Padding(3);
            this.tpInfoMain.Size = new System.Drawing.Size(257, 458);
            this.tpInfoMain.TabIndex = 0;
            this.tpInfoMain.Text = "Main";
            // 
            // lblInnerChipLength
            // 
            this.lblInnerChipLength.BackColor = System.Drawing.Color.White;
            this.lblInnerChipLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInnerChipLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInnerChipLength.Location = new System.Drawing.Point(3, 216);
            this.lblInnerChipLength.Name = "lblInnerChipLength";
            this.lblInnerChipLength.Size = new System.Drawing.Size(120, 18);
            this.lblInnerChipLength.TabIndex = 0;
            this.lblInnerChipLength.Text = "Inner Chip Length";
            this.lblInnerChipLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInnerChipDepth
            // 
            this.lblInnerChipDepth.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblInnerChipDepth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInnerChipDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInnerChipDepth.Location = new System.Drawing.Point(3, 198);
            this.lblInnerChipDepth.Name = "lblInnerChipDepth";
            this.lblInnerChipDepth.Size = new System.Drawing.Size(120, 18);
            this.lblInnerChipDepth.TabIndex = 1;
            this.lblInnerChipDepth.Text = "Inner Chip Depth";
            this.lblInnerChipDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInnerChipDepthResult
            // 
            this.lblInnerChipDepthResult.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblInnerChipDepthResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInnerChipDepthResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInnerChipDepthResult.Location = new System.Drawing.Point(123, 198);
            this.lblInnerChipDepthResult.Name = "lblInnerChipDepthResult";
            this.lblInnerChipDepthResult.Size = new System.Drawing.Size(129, 18);
            this.lblInnerChipDepthResult.TabIndex = 2;
            this.lblInnerChipDepthResult.Text = "-----";
            this.lblInnerChipDepthResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInnerChipLengthResult
            // 
            this.lblInnerChipLengthResult.BackColor = System.Drawing.Color.White;
            this.lblInnerChipLengthResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInnerChipLengthResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInnerChipLengthResult.Location = new System.Drawing.Point(123, 216);
            this.lblInnerChipLengthResult.Name = "lblInnerChipLengthResult";
            this.lblInnerChipLengthResult.Size = new System.Drawing.Size(129, 18);
            this.lblInnerChipLengthResult.TabIndex = 3;
            this.lblInnerChipLengthResult.Text = "-----";
            this.lblInnerChipLengthResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CurStepLbl
            // 
            this.CurStepLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurStepLbl.Location = new System.Drawing.Point(76, 412);
            this.CurStepLbl.Name = "CurStepLbl";
            this.CurStepLbl.Size = new System.Drawing.Size(70, 16);
            this.CurStepLbl.TabIndex = 4;
            this.CurStepLbl.Text = "Cur : 0";
            // 
            // PreStepLbl
            // 
            this.PreStepLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PreStepLbl.Location = new System.Drawing.Point(3, 412);
            this.PreStepLbl.Name = "PreStepLbl";
            this.PreStepLbl.Size = new System.Drawing.Size(70, 16);
            this.PreStepLbl.TabIndex = 5;
            this.PreStepLbl.Text = "Pre : 0";
            // 
            // TapeCountLbl
            // 
            this.TapeCountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TapeCountLbl.Location = new System.Drawing.Point(149, 412);
            this.TapeCountLbl.Name = "TapeCountLbl";
            this.TapeCountLbl.Size = new System.Drawing.Size(105, 16);
            this.TapeCountLbl.TabIndex = 6;
            this.TapeCountLbl.Text = "Tape Count : ";
            // 
            // labelAngle
            // 
            this.labelAngle.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelAngle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAngle.Location = new System.Drawing.Point(3, 162);
            this.labelAngle.Name = "labelAngle";
            this.labelAngle.Size = new System.Drawing.Size(120, 18);
            this.labelAngle.TabIndex = 7;
            this.labelAngle.Text = "Angle";
            this.labelAngle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AngleLbl
            // 
            this.AngleLbl.BackColor = System.Drawing.Color.LightSteelBlue;
            this.AngleLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AngleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AngleLbl.Location = new System.Drawing.Point(123, 162);
            this.AngleLbl.Name = "AngleLbl";
            this.AngleLbl.Size = new System.Drawing.Size(129, 18);
            this.AngleLbl.TabIndex = 8;
            this.AngleLbl.Text = "-----";
            this.AngleLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSubROIs
            // 
            this.btnSubROIs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubROIs.Location = new System.Drawing.Point(3, 378);
            this.btnSubROIs.Name = "btnSubROIs";
            this.btnSubROIs.Size = new System.Drawing.Size(80, 28);
            this.btnSubROIs.TabIndex = 9;
            this.btnSubROIs.Text = "SubROIs";
            this.btnSubROIs.UseVisualStyleBackColor = true;
            this.btnSubROIs.Click += new System.EventHandler(this.btnSubROIs_Click);
            // 
            // labelChipDepth
            // 
            this.labelChipDepth.BackColor = System.Drawing.Color.White;
            this.labelChipDepth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelChipDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChipDepth.Location = new System.Drawing.Point(3, 108);
            this.labelChipDepth.Name = "labelChipDepth";
            this.labelChipDepth.Size = new System.Drawing.Size(120, 18);
            this.labelChipDepth.TabIndex = 10;
            this.labelChipDepth.Text = "Chip Depth";
            this.labelChipDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMarking
            // 
            this.btnMarking.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMarking.Location = new System.Drawing.Point(88, 378);
            this.btnMarking.Name = "btnMarking";
            this.btnMarking.Size = new System.Drawing.Size(80, 28);
            this.btnMarking.TabIndex = 11;
            this.btnMarking.Text = "Marking";
            this.btnMarking.UseVisualStyleBackColor = true;
            this.btnMarking.Click += new System.EventHandler(this.btnMarking_Click);
            // 
            // lblChipInWidth
            // 
            this.lblChipInWidth.BackColor = System.Drawing.Color.White;
            this.lblChipInWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChipInWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChipInWidth.Location = new System.Drawing.Point(123, 108);
            this.lblChipInWidth.Name = "lblChipInWidth";
            this.lblChipInWidth.Size = new System.Drawing.Size(129, 18);
            this.lblChipInWidth.TabIndex = 12;
            this.lblChipInWidth.Text = "-----";
            this.lblChipInWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMarkFailCategory
            // 
            this.lblMarkFailCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMarkFailCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarkFailCategory.Location = new System.Drawing.Point(3, 282);
            this.lblMarkFailCategory.Name = "lblMarkFailCategory";
            this.lblMarkFailCategory.Size = new System.Drawing.Size(110, 18);
            this.lblMarkFailCategory.TabIndex = 13;
            this.lblMarkFailCategory.Text = "Fail Category";
            this.lblMarkFailCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelChipLength
            // 
            this.labelChipLength.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelChipLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelChipLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChipLength.Location = new System.Drawing.Point(3, 90);
            this.labelChipLength.Name = "labelChipLength";
            this.labelChipLength.Size = new System.Drawing.Size(120, 18);
            this.labelChipLength.TabIndex = 14;
            this.labelChipLength.Text = "Chip Length";
            this.labelChipLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbTextNotFound
            // 
            this.chbTextNotFound.AutoSize = true;
            this.chbTextNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTextNotFound.Location = new System.Drawing.Point(141, 302);
            this.chbTextNotFound.Name = "chbTextNotFound";
            this.chbTextNotFound.Size = new System.Drawing.Size(15, 14);
            this.chbTextNotFound.TabIndex = 15;
            this.chbTextNotFound.UseVisualStyleBackColor = true;
            // 
            // lblMarkResult
            // 
            this.lblMarkResult.AutoSize = true;
            this.lblMarkResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarkResult.Location = new System.Drawing.Point(3, 266);
            this.lblMarkResult.Name = "lblMarkResult";
            this.lblMarkResult.Size = new System.Drawing.Size(89, 13);
            this.lblMarkResult.TabIndex = 16;
            this.lblMarkResult.Text = "Marking Result";
            // 
            // lblChipInLength
            // 
            this.lblChipInLength.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblChipInLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChipInLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChipInLength.Location = new System.Drawing.Point(123, 90);
            this.lblChipInLength.Name = "lblChipInLength";
            this.lblChipInLength.Size = new System.Drawing.Size(129, 18);
            this.lblChipInLength.TabIndex = 17;
            this.lblChipInLength.Text = "-----";
            this.lblChipInLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMarkChar
            // 
            this.lblMarkChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMarkChar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarkChar.Location = new System.Drawing.Point(183, 282);
            this.lblMarkChar.Name = "lblMarkChar";
            this.lblMarkChar.Size = new System.Drawing.Size(69, 18);
            this.lblMarkChar.TabIndex = 18;
            this.lblMarkChar.Text = "Char";
            this.lblMarkChar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMarkText
            // 
            this.lblMarkText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMarkText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarkText.Location = new System.Drawing.Point(113, 282);
            this.lblMarkText.Name = "lblMarkText";
            this.lblMarkText.Size = new System.Drawing.Size(70, 18);
            this.lblMarkText.TabIndex = 19;
            this.lblMarkText.Text = "Text";
            this.lblMarkText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbCharUnderprinted
            // 
            this.chbCharUnderprinted.AutoSize = true;
            this.chbCharUnderprinted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCharUnderprinted.Location = new System.Drawing.Point(211, 356);
            this.chbCharUnderprinted.Name = "chbCharUnderprinted";
            this.chbCharUnderprinted.Size = new System.Drawing.Size(15, 14);
            this.chbCharUnderprinted.TabIndex = 20;
            this.chbCharUnderprinted.UseVisualStyleBackColor = true;
            // 
            // chbCharMismatch
            // 
            this.chbCharMismatch.AutoSize = true;
            this.chbCharMismatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCharMismatch.Location = new System.Drawing.Point(211, 320);
            this.chbCharMismatch.Name = "chbCharMismatch";
            this.chbCharMismatch.Size = new System.Drawing.Size(15, 14);
            this.chbCharMismatch.TabIndex = 21;
            this.chbCharMismatch.UseVisualStyleBackColor = true;
            // 
            // lblUnderprinted
            // 
            this.lblUnderprinted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUnderprinted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnderprinted.Location = new System.Drawing.Point(3, 354);
            this.lblUnderprinted.Name = "lblUnderprinted";
            this.lblUnderprinted.Size = new System.Drawing.Size(110, 18);
            this.lblUnderprinted.TabIndex = 22;
            this.lblUnderprinted.Text = "Underprinted";
            this.lblUnderprinted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbCharNotFound
            // 
            this.chbCharNotFound.AutoSize = true;
            this.chbCharNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCharNotFound.Location = new System.Drawing.Point(211, 302);
            this.chbCharNotFound.Name = "chbCharNotFound";
            this.chbCharNotFound.Size = new System.Drawing.Size(15, 14);
            this.chbCharNotFound.TabIndex = 23;
            this.chbCharNotFound.UseVisualStyleBackColor = true;
            // 
            // lblNotFound
            // 
            this.lblNotFound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotFound.Location = new System.Drawing.Point(3, 300);
            this.lblNotFound.Name = "lblNotFound";
            this.lblNotFound.Size = new System.Drawing.Size(110, 18);
            this.lblNotFound.TabIndex = 24;
            this.lblNotFound.Text = "Not Found";
            this.lblNotFound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbCharOverprinted
            // 
            this.chbCharOverprinted.AutoSize = true;
            this.chbCharOverprinted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCharOverprinted.Location = new System.Drawing.Point(211, 338);
            this.chbCharOverprinted.Name = "chbCharOverprinted";
            this.chbCharOverprinted.Size = new System.Drawing.Size(15, 14);
            this.chbCharOverprinted.TabIndex = 25;
            this.chbCharOverprinted.UseVisualStyleBackColor = true;
            // 
            // lblOverprinted
            // 
            this.lblOverprinted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOverprinted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverprinted.Location = new System.Drawing.Point(3, 336);
            this.lblOverprinted.Name = "lblOverprinted";
            this.lblOverprinted.Size = new System.Drawing.Size(110, 18);
            this.lblOverprinted.TabIndex = 26;
            this.lblOverprinted.Text = "Overprinted";
            this.lblOverprinted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCharUnderprinted
            // 
            this.lblCharUnderprinted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCharUnderprinted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharUnderprinted.Location = new System.Drawing.Point(183, 354);
            this.lblCharUnderprinted.Name = "lblCharUnderprinted";
            this.lblCharUnderprinted.Size = new System.Drawing.Size(69, 18);
            this.lblCharUnderprinted.TabIndex = 27;
            this.lblCharUnderprinted.Text = "";
            // 
            // lblMismatch
            // 
            this.lblMismatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMismatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMismatch.Location = new System.Drawing.Point(3, 318);
            this.lblMismatch.Name = "lblMismatch";
            this.lblMismatch.Size = new System.Drawing.Size(110, 18);
            this.lblMismatch.TabIndex = 28;
            this.lblMismatch.Text = "Mismatch";
            this.lblMismatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbTextUnderprinted
            // 
            this.chbTextUnderprinted.AutoSize = true;
            this.chbTextUnderprinted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTextUnderprinted.Location = new System.Drawing.Point(141, 356);
            this.chbTextUnderprinted.Name = "chbTextUnderprinted";
            this.chbTextUnderprinted.Size = new System.Drawing.Size(15, 14);
            this.chbTextUnderprinted.TabIndex = 29;
            this.chbTextUnderprinted.UseVisualStyleBackColor = true;
            // 
            // lblCharMismatch
            // 
            this.lblCharMismatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCharMismatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharMismatch.Location = new System.Drawing.Point(183, 318);
            this.lblCharMismatch.Name = "lblCharMismatch";
            this.lblCharMismatch.Size = new System.Drawing.Size(69, 18);
            this.lblCharMismatch.TabIndex = 30;
            this.lblCharMismatch.Text = "";
            // 
            // chbTextMismatch
            // 
            this.chbTextMismatch.AutoSize = true;
            this.chbTextMismatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTextMismatch.Location = new System.Drawing.Point(141, 320);
            this.chbTextMismatch.Name = "chbTextMismatch";
            this.chbTextMismatch.Size = new System.Drawing.Size(15, 14);
            this.chbTextMismatch.TabIndex = 31;
            this.chbTextMismatch.UseVisualStyleBackColor = true;
            // 
            // lblTextMismatch
            // 
            this.lblTextMismatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTextMismatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextMismatch.Location = new System.Drawing.Point(113, 318);
            this.lblTextMismatch.Name = "lblTextMismatch";
            this.lblTextMismatch.Size = new System.Drawing.Size(70, 18);
            this.lblTextMismatch.TabIndex = 32;
            this.lblTextMismatch.Text = "";
            // 
            // chbTextOverprinted
            // 
            this.chbTextOverprinted.AutoSize = true;
            this.chbTextOverprinted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTextOverprinted.Location = new System.Drawing.Point(141, 338);
            this.chbTextOverprinted.Name = "chbTextOverprinted";
            this.chbTextOverprinted.Size = new System.Drawing.Size(15, 14);
            this.chbTextOverprinted.TabIndex = 33;
            this.chbTextOverprinted.UseVisualStyleBackColor = true;
            // 
            // lblCharOverprinted
            // 
            this.lblCharOverprinted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCharOverprinted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharOverprinted.Location = new System.Drawing.Point(183, 336);
            this.lblCharOverprinted.Name = "lblCharOverprinted";
            this.lblCharOverprinted.Size = new System.Drawing.Size(69, 18);
            this.lblCharOverprinted.TabIndex = 34;
            this.lblCharOverprinted.Text = "";
            // 
            // lblTextNotFound
            // 
            this.lblTextNotFound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTextNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextNotFound.Location = new System.Drawing.Point(113, 300);
            this.lblTextNotFound.Name = "lblTextNotFound";
            this.lblTextNotFound.Size = new System.Drawing.Size(70, 18);
            this.lblTextNotFound.TabIndex = 35;
            this.lblTextNotFound.Text = "";
            // 
            // lblTextOverprinted
            // 
            this.lblTextOverprinted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTextOverprinted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextOverprinted.Location = new System.Drawing.Point(113, 336);
            this.lblTextOverprinted.Name = "lblTextOverprinted";
            this.lblTextOverprinted.Size = new System.Drawing.Size(70, 18);
            this.lblTextOverprinted.TabIndex = 36;
            this.lblTextOverprinted.Text = "";
            // 
            // lblCharNotFound
            // 
            this.lblCharNotFound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCharNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharNotFound.Location = new System.Drawing.Point(183, 300);
            this.lblCharNotFound.Name = "lblCharNotFound";
            this.lblCharNotFound.Size = new System.Drawing.Size(69, 18);
            this.lblCharNotFound.TabIndex = 37;
            this.lblCharNotFound.Text = "";
            // 
            // lblTextUnderprinted
            // 
            this.lblTextUnderprinted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTextUnderprinted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextUnderprinted.Location = new System.Drawing.Point(113, 354);
            this.lblTextUnderprinted.Name = "lblTextUnderprinted";
            this.lblTextUnderprinted.Size = new System.Drawing.Size(70, 18);
            this.lblTextUnderprinted.TabIndex = 38;
            this.lblTextUnderprinted.Text = "";
            // 
            // pbTemplate4Indicator
            // 
            this.pbTemplate4Indicator.Location = new System.Drawing.Point(130, 240);
            this.pbTemplate4Indicator.Name = "pbTemplate4Indicator";
            this.pbTemplate4Indicator.Size = new System.Drawing.Size(16, 16);
            this.pbTemplate4Indicator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTemplate4Indicator.TabIndex = 39;
            this.pbTemplate4Indicator.TabStop = false;
            // 
            // pbTemplate3Indicator
            // 
            this.pbTemplate3Indicator.Location = new System.Drawing.Point(110, 240);
            this.pbTemplate3Indicator.Name = "pbTemplate3Indicator";
            this.pbTemplate3Indicator.Size = new System.Drawing.Size(16, 16);
            this.pbTemplate3Indicator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTemplate3Indicator.TabIndex = 40;
            this.pbTemplate3Indicator.TabStop = false;
            // 
            // pbTemplate2Indicator
            // 
            this.pbTemplate2Indicator.Location = new System.Drawing.Point(90, 240);
            this.pbTemplate2Indicator.Name = "pbTemplate2Indicator";
            this.pbTemplate2Indicator.Size = new System.Drawing.Size(16, 16);
            this.pbTemplate2Indicator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTemplate2Indicator.TabIndex = 41;
            this.pbTemplate2Indicator.TabStop = false;
            // 
            // pbTemplate1Indicator
            // 
            this.pbTemplate1Indicator.Location = new System.Drawing.Point(70, 240);
            this.pbTemplate1Indicator.Name = "pbTemplate1Indicator";
            this.pbTemplate1Indicator.Size = new System.Drawing.Size(16, 16);
            this.pbTemplate1Indicator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTemplate1Indicator.TabIndex = 42;
            this.pbTemplate1Indicator.TabStop = false;
            // 
            // lblTemplateNo
            // 
            this.lblTemplateNo.AutoSize = true;
            this.lblTemplateNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemplateNo.Location = new System.Drawing.Point(3, 241);
            this.lblTemplateNo.Name = "lblTemplateNo";
            this.lblTemplateNo.Size = new System.Drawing.Size(51, 13);
            this.lblTemplateNo.TabIndex = 43;
            this.lblTemplateNo.Text = "Template";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(155, 235);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 12);
            this.label8.TabIndex = 44;
            this.label8.Text = "Green : in use";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(155, 248);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 12);
            this.label1.TabIndex = 45;
            this.label1.Text = "Red : not in use";
            // 
            // lblHeightResult
            // 
            this.lblHeightResult.BackColor = System.Drawing.Color.White;
            this.lblHeightResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeightResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeightResult.Location = new System.Drawing.Point(123, 72);
            this.lblHeightResult.Name = "lblHeightResult";
            this.lblHeightResult.Size = new System.Drawing.Size(129, 18);
            this.lblHeightResult.TabIndex = 46;
            this.lblHeightResult.Text = "-----";
            this.lblHeightResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContam
            // 
            this.lblContam.BackColor = System.Drawing.Color.White;
            this.lblContam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblContam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContam.Location = new System.Drawing.Point(3, 144);
            this.lblContam.Name = "lblContam";
            this.lblContam.Size = new System.Drawing.Size(120, 18);
            this.lblContam.TabIndex = 47;
            this.lblContam.Text = "Contamination";
            this.lblContam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeight
            // 
            this.lblHeight.BackColor = System.Drawing.Color.White;
            this.lblHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeight.Location = new System.Drawing.Point(3, 72);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(120, 18);
            this.lblHeight.TabIndex = 48;
            this.lblHeight.Text = "Height";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContamResult
            // 
            this.lblContamResult.BackColor = System.Drawing.Color.White;
            this.lblContamResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblContamResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContamResult.Location = new System.Drawing.Point(123, 144);
            this.lblContamResult.Name = "lblContamResult";
            this.lblContamResult.Size = new System.Drawing.Size(129, 18);
            this.lblContamResult.TabIndex = 49;
            this.lblContamResult.Text = "-----";
            this.lblContamResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWidthResult
            // 
            this.lblWidthResult.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblWidthResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWidthResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidthResult.Location = new System.Drawing.Point(123, 54);
            this.lblWidthResult.Name = "lblWidthResult";
            this.lblWidthResult.Size = new System.Drawing.Size(129, 18);
            this.lblWidthResult.TabIndex = 50;
            this.lblWidthResult.Text = "-----";
            this.lblWidthResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCrack
            // 
            this.lblCrack.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblCrack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrack.Location = new System.Drawing.Point(3, 126);
            this.lblCrack.Name = "lblCrack";
            this.lblCrack.Size = new System.Drawing.Size(120, 18);
            this.lblCrack.TabIndex = 51;
            this.lblCrack.Text = "Crack";
            this.lblCrack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWidth
            // 
            this.lblWidth.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidth.Location = new System.Drawing.Point(3, 54);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(120, 18);
            this.lblWidth.TabIndex = 52;
            this.lblWidth.Text = "Width";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OffsetStatusLbl
            // 
            this.OffsetStatusLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OffsetStatusLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OffsetStatusLbl.Location = new System.Drawing.Point(3, 3);
            this.OffsetStatusLbl.Name = "OffsetStatusLbl";
            this.OffsetStatusLbl.Size = new System.Drawing.Size(249, 30);
            this.OffsetStatusLbl.TabIndex = 53;
            this.OffsetStatusLbl.Text = "-----";
            this.OffsetStatusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelScore
            // 
            this.labelScore.BackColor = System.Drawing.Color.White;
            this.labelScore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScore.Location = new System.Drawing.Point(3, 36);
            this.labelScore.Name = "labelScore";
            this.labelScore.Size = new System.Drawing.Size(120, 18);
            this.labelScore.TabIndex = 54;
            this.labelScore.Text = "Score";
            this.labelScore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCrackResult
            // 
            this.lblCrackResult.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblCrackResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCrackResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrackResult.Location = new System.Drawing.Point(123, 126);
            this.lblCrackResult.Name = "lblCrackResult";
            this.lblCrackResult.Size = new System.Drawing.Size(129, 18);
            this.lblCrackResult.TabIndex = 55;
            this.lblCrackResult.Text = "-----";
            this.lblCrackResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDieBackResult
            // 
            this.lblDieBackResult.BackColor = System.Drawing.Color.White;
            this.lblDieBackResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDieBackResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDieBackResult.Location = new System.Drawing.Point(123, 180);
            this.lblDieBackResult.Name = "lblDieBackResult";
            this.lblDieBackResult.Size = new System.Drawing.Size(129, 18);
            this.lblDieBackResult.TabIndex = 56;
            this.lblDieBackResult.Text = "-----";
            this.lblDieBackResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OffsetScoreLbl
            // 
            this.OffsetScoreLbl.BackColor = System.Drawing.Color.White;
            this.OffsetScoreLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OffsetScoreLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OffsetScoreLbl.Location = new System.Drawing.Point(123, 36);
            this.OffsetScoreLbl.Name = "OffsetScoreLbl";
            this.OffsetScoreLbl.Size = new System.Drawing.Size(129, 18);
            this.OffsetScoreLbl.TabIndex = 57;
            this.OffsetScoreLbl.Text = "-----";
            this.OffsetScoreLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDieBack
            // 
            this.lblDieBack.BackColor = System.Drawing.Color.White;
            this.lblDieBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDieBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDieBack.Location = new System.Drawing.Point(3, 180);
            this.lblDieBack.Name = "lblDieBack";
            this.lblDieBack.Size = new System.Drawing.Size(120, 18);
            this.lblDieBack.TabIndex = 58;
            this.lblDieBack.Text = "Die Back";
            this.lblDieBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpInfoMarking
            // 
            this.tpInfoMarking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.tpInfoMarking.Controls.Add(this.btnSubROIsMarking);
            this.tpInfoMarking.Location = new System.Drawing.Point(4, 4);
            this.tpInfoMarking.Name = "tpInfoMarking";
            this.tpInfoMarking.Padding = new System.Windows.Forms.Padding(3);
            this.tpInfoMarking.Size = new System.Drawing.Size(257, 458);
            this.tpInfoMarking.TabIndex = 1;
            this.tpInfoMarking.Text = "Marking";
            // 
            // btnSubROIsMarking
            // 
            this.btnSubROIsMarking.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubROIsMarking.Location = new System.Drawing.Point(172, 412);
            this.btnSubROIsMarking.Name = "btnSubROIsMarking";
            this.btnSubROIsMarking.Size = new System.Drawing.Size(80, 28);
            this.btnSubROIsMarking.TabIndex = 0;
            this.btnSubROIsMarking.Text = "Main";
            this.btnSubROIsMarking.UseVisualStyleBackColor = true;
            this.btnSubROIsMarking.Click += new System.EventHandler(this.btnSubROIsMarking_Click);
            // 
            // tpInfoSubROIs
            // 
            this.tpInfoSubROIs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.tpInfoSubROIs.Controls.Add(this.btnSubROIsMain);
            this.tpInfoSubROIs.Location = new System.Drawing.Point(4, 4);
            this.tpInfoSubROIs.Name = "tpInfoSubROIs";
            this.tpInfoSubROIs.Padding = new System.Windows.Forms.Padding(3);
            this.tpInfoSubROIs.Size = new System.Drawing.Size(257, 458);
            this.tpInfoSubROIs.TabIndex = 2;
            this.tpInfoSubROIs.Text = "SubROIs";
            // 
            // btnSubROIsMain
            // 
            this.btnSubROIsMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubROIsMain.Location = new System.Drawing.Point(172, 412);
            this.btnSubROIsMain.Name = "btnSubROIsMain";
            this.btnSubROIsMain.Size = new System.Drawing.Size(80, 28);
            this.btnSubROIsMain.TabIndex = 0;
            this.btnSubROIsMain.Text = "Main";
            this.btnSubROIsMain.UseVisualStyleBackColor = true;
        }
    }
}
