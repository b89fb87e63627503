namespace IPK
{
    public partial class IPKForm
    {
        #region Init

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPKForm));
            
            btnSubROIsMain.Click += new System.EventHandler(this.btnSubROIsMain_Click);
            this.CalibrationTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.CalibrationTabPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CalibrationTabPage.BackgroundImage")));
            this.CalibrationTabPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CalibrationTabPage.Controls.Add(this.label65);
            this.CalibrationTabPage.Controls.Add(this.label64);
            this.CalibrationTabPage.Controls.Add(this.label62);
            this.CalibrationTabPage.Controls.Add(this.label61);
            this.CalibrationTabPage.Controls.Add(this.label60);
            this.CalibrationTabPage.Controls.Add(this.label58);
            this.CalibrationTabPage.Controls.Add(this.SROIWidthTxtBox);
            this.CalibrationTabPage.Controls.Add(this.SROILengthTxtBox);
            this.CalibrationTabPage.Controls.Add(this.DotROIWidthTxtBox);
            this.CalibrationTabPage.Controls.Add(this.DotROILengthTxtBox);
            this.CalibrationTabPage.Controls.Add(this.label59);
            this.CalibrationTabPage.Controls.Add(this.label66);
            this.CalibrationTabPage.Controls.Add(this.btnCalVerifaction);
            this.CalibrationTabPage.Controls.Add(this.ShowCircleGaugeChkBox);
            this.CalibrationTabPage.Controls.Add(this.CircleGaugeGBox);
            this.CalibrationTabPage.Controls.Add(this.label34);
            this.CalibrationTabPage.Controls.Add(this.label33);
            this.CalibrationTabPage.Controls.Add(this.cbbDotPitch);
            this.CalibrationTabPage.Controls.Add(this.tbThreshold);
            this.CalibrationTabPage.Controls.Add(this.label39);
            this.CalibrationTabPage.Controls.Add(this.btnMeasure);
            this.CalibrationTabPage.Controls.Add(this.btnCalibrate);
            this.CalibrationTabPage.Controls.Add(this.MinimumTxtBox);
            this.CalibrationTabPage.Controls.Add(this.MaximumTxtBox);
            this.CalibrationTabPage.Controls.Add(this.ThresholdTB);
            this.CalibrationTabPage.Controls.Add(this.label23);
            this.CalibrationTabPage.Controls.Add(this.label24);
            this.CalibrationTabPage.Controls.Add(this.gbCalibration);
            this.CalibrationTabPage.Location = new System.Drawing.Point(4, 4);
            this.CalibrationTabPage.Name = "CalibrationTabPage";
            this.CalibrationTabPage.Size = new System.Drawing.Size(259, 653);
            this.CalibrationTabPage.TabIndex = 2;
            this.CalibrationTabPage.Text = "Calibration";
            this.CalibrationTabPage.UseVisualStyleBackColor = true;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new System.Drawing.Point(130, 194);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(22, 16);
            this.label65.TabIndex = 133;
            this.label65.Text = "px";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(215, 164);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(22, 16);
            this.label64.TabIndex = 132;
            this.label64.Text = "px";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(215, 194);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(22, 16);
            this.label62.TabIndex = 131;
            this.label62.Text = "px";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(130, 164);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(22, 16);
            this.label61.TabIndex = 130;
            this.label61.Text = "px";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.Location = new System.Drawing.Point(25, 194);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(48, 16);
            this.label60.TabIndex = 129;
            this.label60.Text = "Length";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.Location = new System.Drawing.Point(25, 164);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(42, 16);
            this.label58.TabIndex = 128;
            this.label58.Text = "Width";
            // 
            // SROIWidthTxtBox
            // 
            this.SROIWidthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SROIWidthTxtBox.Location = new System.Drawing.Point(163, 161);
            this.SROIWidthTxtBox.Name = "SROIWidthTxtBox";
            this.SROIWidthTxtBox.Size = new System.Drawing.Size(50, 22);
            this.SROIWidthTxtBox.TabIndex = 126;
            this.SROIWidthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SROIWidthTxtBox.TextChanged += new System.EventHandler(this.SROIWidthTxtBox_TextChanged);
            // 
            // SROILengthTxtBox
            // 
            this.SROILengthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SROILengthTxtBox.Location = new System.Drawing.Point(163, 191);
            this.SROILengthTxtBox.Name = "SROILengthTxtBox";
            this.SROILengthTxtBox.Size = new System.Drawing.Size(50, 22);
            this.SROILengthTxtBox.TabIndex = 127;
            this.SROILengthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SROILengthTxtBox.TextChanged += new System.EventHandler(this.SROILengthTxtBox_TextChanged);
            // 
            // DotROIWidthTxtBox
            // 
            this.DotROIWidthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DotROIWidthTxtBox.Location = new System.Drawing.Point(80, 161);
            this.DotROIWidthTxtBox.Name = "DotROIWidthTxtBox";
            this.DotROIWidthTxtBox.Size = new System.Drawing.Size(50, 22);
            this.DotROIWidthTxtBox.TabIndex = 124;
            this.DotROIWidthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DotROIWidthTxtBox.TextChanged += new System.EventHandler(this.DotROIWidthTxtBox_TextChanged);
            // 
            // DotROILengthTxtBox
            // 
            this.DotROILengthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DotROILengthTxtBox.Location = new System.Drawing.Point(80, 191);
            this.DotROILengthTxtBox.Name = "DotROILengthTxtBox";
            this.DotROILengthTxtBox.Size = new System.Drawing.Size(50, 22);
            this.DotROILengthTxtBox.TabIndex = 125;
            this.DotROILengthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DotROILengthTxtBox.TextChanged += new System.EventHandler(this.DotROILengthTxtBox_TextChanged);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.Location = new System.Drawing.Point(160, 142);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(77, 16);
            this.label59.TabIndex = 123;
            this.label59.Text = "Search ROI";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.Location = new System.Drawing.Point(76, 142);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(55, 16);
            this.label66.TabIndex = 122;
            this.label66.Text = "Dot ROI";
            // 
            // btnCalVerifaction
            // 
            this.btnCalVerifaction.Enabled = false;
            this.btnCalVerifaction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalVerifaction.Location = new System.Drawing.Point(68, 399);
            this.btnCalVerifaction.Name = "btnCalVerifaction";
            this.btnCalVerifaction.Size = new System.Drawing.Size(120, 30);
            this.btnCalVerifaction.TabIndex = 112;
            this.btnCalVerifaction.Text = "Cal. Verification";
            this.btnCalVerifaction.UseVisualStyleBackColor = true;
            this.btnCalVerifaction.Click += new System.EventHandler(this.btnCalVerifaction_Click);
            // 
            // ShowCircleGaugeChkBox
            // 
            this.ShowCircleGaugeChkBox.AutoSize = true;
            this.ShowCircleGaugeChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowCircleGaugeChkBox.Location = new System.Drawing.Point(14, 440);
            this.ShowCircleGaugeChkBox.Name = "ShowCircleGaugeChkBox";
            this.ShowCircleGaugeChkBox.Size = new System.Drawing.Size(141, 20);
            this.ShowCircleGaugeChkBox.TabIndex = 107;
            this.ShowCircleGaugeChkBox.Text = "Show Circle Gauge";
            this.ShowCircleGaugeChkBox.UseVisualStyleBackColor = true;
            this.ShowCircleGaugeChkBox.CheckedChanged += new System.EventHandler(this.ShowCircleGaugeChkBox_CheckedChanged);
            // 
            // CircleGaugeGBox
            // 
            this.CircleGaugeGBox.Controls.Add(this.DistanceTxtLbl);
            this.CircleGaugeGBox.Controls.Add(this.DiameterMicronLbl);
            this.CircleGaugeGBox.Controls.Add(this.DistanceLbl);
            this.CircleGaugeGBox.Controls.Add(this.TransTypeComboBox);
            this.CircleGaugeGBox.Controls.Add(this.RecGThresTxtBox);
            this.CircleGaugeGBox.Controls.Add(this.label50);
            this.CircleGaugeGBox.Controls.Add(this.TransChoiseComboBox);
            this.CircleGaugeGBox.Controls.Add(this.label51);
            this.CircleGaugeGBox.Controls.Add(this.label54);
            this.CircleGaugeGBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CircleGaugeGBox.Location = new System.Drawing.Point(8, 461);
            this.CircleGaugeGBox.Name = "CircleGaugeGBox";
            this.CircleGaugeGBox.Size = new System.Drawing.Size(239, 180);
            this.CircleGaugeGBox.TabIndex = 106;
            this.CircleGaugeGBox.TabStop = false;
            this.CircleGaugeGBox.Text = "Circle Gauge";
            // 
            // DistanceTxtLbl
            // 
            this.DistanceTxtLbl.AutoSize = true;
            this.DistanceTxtLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DistanceTxtLbl.Location = new System.Drawing.Point(79, 158);
            this.DistanceTxtLbl.Name = "DistanceTxtLbl";
            this.DistanceTxtLbl.Size = new System.Drawing.Size(43, 16);
            this.DistanceTxtLbl.TabIndex = 70;
            this.DistanceTxtLbl.Text = "00000";
            this.DistanceTxtLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DiameterMicronLbl
            // 
            this.DiameterMicronLbl.AutoSize = true;
            this.DiameterMicronLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiameterMicronLbl.Location = new System.Drawing.Point(122, 157);
            this.DiameterMicronLbl.Name = "DiameterMicronLbl";
            this.DiameterMicronLbl.Size = new System.Drawing.Size(26, 16);
            this.DiameterMicronLbl.TabIndex = 69;
            this.DiameterMicronLbl.Text = "μm";
            // 
            // DistanceLbl
            // 
            this.DistanceLbl.AutoSize = true;
            this.DistanceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DistanceLbl.Location = new System.Drawing.Point(12, 157);
            this.DistanceLbl.Name = "DistanceLbl";
            this.DistanceLbl.Size = new System.Drawing.Size(67, 16);
            this.DistanceLbl.TabIndex = 68;
            this.DistanceLbl.Text = "Distance :";
            // 
            // TransTypeComboBox
            // 
            this.TransTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TransTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TransTypeComboBox.FormattingEnabled = true;
            this.TransTypeComboBox.Items.AddRange(new object[] {
            "Black To White",
            "White To Black",
            "Black To White or White To Black"});
            this.TransTypeComboBox.Location = new System.Drawing.Point(15, 37);
            this.TransTypeComboBox.Name = "TransTypeComboBox";
            this.TransTypeComboBox.Size = new System.Drawing.Size(208, 24);
            this.TransTypeComboBox.TabIndex = 60;
            this.TransTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.TransTypeComboBox_SelectedIndexChanged);
            // 
            // RecGThresTxtBox
            // 
            this.RecGThresTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RecGThresTxtBox.Location = new System.Drawing.Point(80, 122);
            this.RecGThresTxtBox.Name = "RecGThresTxtBox";
            this.RecGThresTxtBox.Size = new System.Drawing.Size(64, 22);
            this.RecGThresTxtBox.TabIndex = 67;
            this.RecGThresTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RecGThresTxtBox.TextChanged += new System.EventHandler(this.RecGThresTxtBox_TextChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(17, 124);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(57, 16);
            this.label50.TabIndex = 63;
            this.label50.Text = "Contrast";
            // 
            // TransChoiseComboBox
            // 
            this.TransChoiseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TransChoiseComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TransChoiseComboBox.FormattingEnabled = true;
            this.TransChoiseComboBox.Items.AddRange(new object[] {
            "From Beginning",
            "From End",
            "Largest Amplitude",
            "Largest Area",
            "Closest"});
            this.TransChoiseComboBox.Location = new System.Drawing.Point(15, 84);
            this.TransChoiseComboBox.Name = "TransChoiseComboBox";
            this.TransChoiseComboBox.Size = new System.Drawing.Size(208, 24);
            this.TransChoiseComboBox.TabIndex = 62;
            this.TransChoiseComboBox.SelectedIndexChanged += new System.EventHandler(this.TransChoiseComboBox_SelectedIndexChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(17, 18);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(102, 16);
            this.label51.TabIndex = 60;
            this.label51.Text = "Transition Type";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(12, 63);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(112, 16);
            this.label54.TabIndex = 61;
            this.label54.Text = "Transition Choice";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(201, 225);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(30, 16);
            this.label34.TabIndex = 70;
            this.label34.Text = "mm";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(25, 225);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(61, 16);
            this.label33.TabIndex = 69;
            this.label33.Text = "Dot Pitch";
            // 
            // cbbDotPitch
            // 
            this.cbbDotPitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDotPitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbDotPitch.FormattingEnabled = true;
            this.cbbDotPitch.Items.AddRange(new object[] {
            "0.2",
            "0.25",
            "0.5",
            "1.0"});
            this.cbbDotPitch.Location = new System.Drawing.Point(106, 222);
            this.cbbDotPitch.Name = "cbbDotPitch";
            this.cbbDotPitch.Size = new System.Drawing.Size(90, 24);
            this.cbbDotPitch.TabIndex = 68;
            // 
            // tbThreshold
            // 
            this.tbThreshold.Enabled = false;
            this.tbThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbThreshold.Location = new System.Drawing.Point(173, 76);
            this.tbThreshold.Name = "tbThreshold";
            this.tbThreshold.Size = new System.Drawing.Size(57, 22);
            this.tbThreshold.TabIndex = 56;
            this.tbThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(21, 80);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(69, 16);
            this.label39.TabIndex = 55;
            this.label39.Text = "Threshold";

            // 
            // btnMeasure
            // 
            this.btnMeasure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMeasure.Location = new System.Drawing.Point(68, 319);
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.Size = new System.Drawing.Size(120, 30);
            this.btnMeasure.TabIndex = 53;
            this.btnMeasure.Text = "Measure";
            this.btnMeasure.UseVisualStyleBackColor = true;
            this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalibrate.Location = new System.Drawing.Point(68, 359);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(120, 30);
            this.btnCalibrate.TabIndex = 52;
            this.btnCalibrate.Text = "Calibrate";
            this.btnCalibrate.UseVisualStyleBackColor = true;
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // MinimumTxtBox
            // 
            this.MinimumTxtBox.Enabled = false;
            this.MinimumTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumTxtBox.Location = new System.Drawing.Point(106, 254);
            this.MinimumTxtBox.Name = "MinimumTxtBox";
            this.MinimumTxtBox.Size = new System.Drawing.Size(90, 22);
            this.MinimumTxtBox.TabIndex = 45;
            this.MinimumTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MaximumTxtBox
            // 
            this.MaximumTxtBox.Enabled = false;
            this.MaximumTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumTxtBox.Location = new System.Drawing.Point(106, 284);
            this.MaximumTxtBox.Name = "MaximumTxtBox";
            this.MaximumTxtBox.Size = new System.Drawing.Size(90, 22);
            this.MaximumTxtBox.TabIndex = 46;
            this.MaximumTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ThresholdTB
            // 
            this.ThresholdTB.AutoSize = false;
            this.ThresholdTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.ThresholdTB.LargeChange = 25;
            this.ThresholdTB.Location = new System.Drawing.Point(14, 99);
            this.ThresholdTB.Maximum = 255;
            this.ThresholdTB.Name = "ThresholdTB";
            this.ThresholdTB.Size = new System.Drawing.Size(223, 40);
            this.ThresholdTB.TabIndex = 51;
            this.ThresholdTB.TickFrequency = 20;
            this.ThresholdTB.Value = 140;
            this.ThresholdTB.Scroll += new System.EventHandler(this.ThresholdTB_Scroll);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(21, 287);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 16);
            this.label23.TabIndex = 50;
            this.label23.Text = "Max Area";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(25, 257);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(61, 16);
            this.label24.TabIndex = 49;
            this.label24.Text = "Min Area";
            // 
            // gbCalibration
            // 
            this.gbCalibration.Controls.Add(this.CalibrationLbl);
            this.gbCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCalibration.Location = new System.Drawing.Point(10, 5);
            this.gbCalibration.Name = "gbCalibration";
            this.gbCalibration.Size = new System.Drawing.Size(233, 60);
            this.gbCalibration.TabIndex = 19;
            this.gbCalibration.TabStop = false;
            this.gbCalibration.Text = "Calibration";
            // 
            // CalibrationLbl
            // 
            this.CalibrationLbl.AutoSize = true;
            this.CalibrationLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrationLbl.Location = new System.Drawing.Point(6, 20);
            this.CalibrationLbl.Name = "CalibrationLbl";
            this.CalibrationLbl.Size = new System.Drawing.Size(56, 13);
            this.CalibrationLbl.TabIndex = 24;
            this.CalibrationLbl.Text = "Calibration";
            // 
            // CameraPage
            // 
            
            this.CameraPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CameraPage.BackgroundImage")));
            this.CameraPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CameraPage.Controls.Add(this.SetAOIBtn);
            this.CameraPage.Controls.Add(this.btnSaveCamera);
            this.CameraPage.Controls.Add(this.MainCameraPanel);
            this.CameraPage.Controls.Add(this.SetAOIPanel);
            this.CameraPage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CameraPage.Location = new System.Drawing.Point(4, 4);
            this.CameraPage.Name = "CameraPage";
            this.CameraPage.Size = new System.Drawing.Size(259, 653);
            this.CameraPage.TabIndex = 4;
            this.CameraPage.Text = "Camera";
            this.CameraPage.UseVisualStyleBackColor = true;
            // 
            // SetAOIBtn
            // 
            this.SetAOIBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetAOIBtn.Location = new System.Drawing.Point(11, 607);
            this.SetAOIBtn.Name = "SetAOIBtn";
            this.SetAOIBtn.Size = new System.Drawing.Size(75, 30);
            this.SetAOIBtn.TabIndex = 17;
            this.SetAOIBtn.Text = "Set AOI";
            this.SetAOIBtn.UseVisualStyleBackColor = true;
            this.SetAOIBtn.Click += new System.EventHandler(this.SetAOIBtn_Click);
            // 
            // btnSaveCamera
            // 
            this.btnSaveCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveCamera.Location = new System.Drawing.Point(168, 607);
            this.btnSaveCamera.Name = "btnSaveCamera";
            this.btnSaveCamera.Size = new System.Drawing.Size(75, 30);
            this.btnSaveCamera.TabIndex = 6;
            this.btnSaveCamera.Text = "Save";
            this.btnSaveCamera.UseVisualStyleBackColor = true;
            this.btnSaveCamera.Click += new System.EventHandler(this.btnSaveCamera_Click);
            // 
            // MainCameraPanel
            // 
            this.MainCameraPanel.Controls.Add(this.CNLSGB);
            this.MainCameraPanel.Controls.Add(this.LensGB);
            this.MainCameraPanel.Controls.Add(this.label77);
            this.MainCameraPanel.Controls.Add(this.SwitchMotorBtn);
            this.MainCameraPanel.Controls.Add(this.SwitchLSCSBtn);
            this.MainCameraPanel.Controls.Add(this.SwitchCBBtn);
            this.MainCameraPanel.Controls.Add(this.label96);
            this.MainCameraPanel.Controls.Add(this.SpeedTxtBox);
            this.MainCameraPanel.Controls.Add(this.label70);
            this.MainCameraPanel.Controls.Add(this.IncrementValueTxtBox);
            this.MainCameraPanel.Controls.Add(this.gbChannel);
            this.MainCameraPanel.Location = new System.Drawing.Point(-1, -1);
            this.MainCameraPanel.Name = "MainCameraPanel";
            this.MainCameraPanel.Size = new System.Drawing.Size(257, 602);
            this.MainCameraPanel.TabIndex = 125;
            // 
            // CNLSGB
            // 
            this.CNLSGB.Controls.Add(this.CmbSnap);
            this.CNLSGB.Controls.Add(this.CmbTrigger);
            this.CNLSGB.Controls.Add(this.DLMinusBtn);
            this.CNLSGB.Controls.Add(this.DLPlusBtn);
            this.CNLSGB.Controls.Add(this.SPMinusBtn);
            this.CNLSGB.Controls.Add(this.SPPlusBtn);
            this.CNLSGB.Controls.Add(this.GainMinusBtn);
            this.CNLSGB.Controls.Add(this.GainPlusBtn);
            this.CNLSGB.Controls.Add(this.ShutterMinusBtn);
            this.CNLSGB.Controls.Add(this.ShutterPlusBtn);
            this.CNLSGB.Controls.Add(this.lblIPKSP);
            this.CNLSGB.Controls.Add(this.txbIPKSP);
            this.CNLSGB.Controls.Add(this.trbIPKSP);
            this.CNLSGB.Controls.Add(this.lblIPKDL);
            this.CNLSGB.Controls.Add(this.txbIPKDL);
            this.CNLSGB.Controls.Add(this.trbIPKDL);
            this.CNLSGB.Controls.Add(this.ShutterTrackBar);
            this.CNLSGB.Controls.Add(this.GainTrackBar);
            this.CNLSGB.Controls.Add(this.label41);
            this.CNLSGB.Controls.Add(this.label42);

            this.CNLSGB.Controls.Add(this.GainTxtBox);
            this.CNLSGB.Controls.Add(this.ShutterTxtBox);
            this.CNLSGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CNLSGB.Location = new System.Drawing.Point(12, 73);
            this.CNLSGB.Name = "CNLSGB";
            this.CNLSGB.Size = new System.Drawing.Size(233, 377);
            this.CNLSGB.TabIndex = 4;
            this.CNLSGB.TabStop = false;
            this.CNLSGB.Text = "Camera and Light Source";
            // 
            // CmbSnap
            // 
            this.CmbSnap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSnap.FormattingEnabled = true;
            this.CmbSnap.Items.AddRange(new object[] {
            "Single Snap",
            "Dual Snap Marking",
            "Dual Snap Crack",
            "Dual Snap"});
            this.CmbSnap.Location = new System.Drawing.Point(16, 26);
            this.CmbSnap.Name = "CmbSnap";
            this.CmbSnap.Size = new System.Drawing.Size(201, 24);
            this.CmbSnap.TabIndex = 131;
            // 
            // CmbTrigger
            // 
            this.CmbTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTrigger.FormattingEnabled = true;
            this.CmbTrigger.Items.AddRange(new object[] {
            "Unit",
            "Marking",
            "Crack",
            "1st Snap",
            "2nd Snap"});
            this.CmbTrigger.Location = new System.Drawing.Point(16, 56);
            this.CmbTrigger.Name = "CmbTrigger";
            this.CmbTrigger.Size = new System.Drawing.Size(203, 24);
            this.CmbTrigger.TabIndex = 132;
            this.CmbTrigger.SelectedIndexChanged += new System.EventHandler(this.CmbTrigger_SelectedIndexChanged);
            // 
            // DLMinusBtn
            // 
            this.DLMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("DLMinusBtn.Image")));
            this.DLMinusBtn.Location = new System.Drawing.Point(18, 331);
            this.DLMinusBtn.Name = "DLMinusBtn";
            this.DLMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.DLMinusBtn.TabIndex = 130;
            this.DLMinusBtn.UseVisualStyleBackColor = true;
            this.DLMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DLMinusBtn_MouseDown);
            this.DLMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DLMinusBtn_MouseUp);
            // 
            // DLPlusBtn
            // 
            this.DLPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("DLPlusBtn.Image")));
            this.DLPlusBtn.Location = new System.Drawing.Point(181, 331);
            this.DLPlusBtn.Name = "DLPlusBtn";
            this.DLPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.DLPlusBtn.TabIndex = 129;
            this.DLPlusBtn.UseVisualStyleBackColor = true;
            this.DLPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DLPlusBtn_MouseDown);
            this.DLPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DLPlusBtn_MouseUp);
            // 
            // SPMinusBtn
            // 
            this.SPMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("SPMinusBtn.Image")));
            this.SPMinusBtn.Location = new System.Drawing.Point(18, 257);
            this.SPMinusBtn.Name = "SPMinusBtn";
            this.SPMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.SPMinusBtn.TabIndex = 128;
            this.SPMinusBtn.UseVisualStyleBackColor = true;
            this.SPMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SPMinusBtn_MouseDown);
            this.SPMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SPMinusBtn_MouseUp);
            // 
            // SPPlusBtn
            // 
            this.SPPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("SPPlusBtn.Image")));
            this.SPPlusBtn.Location = new System.Drawing.Point(181, 257);
            this.SPPlusBtn.Name = "SPPlusBtn";
            this.SPPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.SPPlusBtn.TabIndex = 127;
            this.SPPlusBtn.UseVisualStyleBackColor = true;
            this.SPPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SPPlusBtn_MouseDown);
            this.SPPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SPPlusBtn_MouseUp);
            // 
            // GainMinusBtn
            // 
            this.GainMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("GainMinusBtn.Image")));
            this.GainMinusBtn.Location = new System.Drawing.Point(18, 183);
            this.GainMinusBtn.Name = "GainMinusBtn";
            this.GainMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.GainMinusBtn.TabIndex = 126;
            this.GainMinusBtn.UseVisualStyleBackColor = true;
            this.GainMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GainMinusBtn_MouseDown);
            this.GainMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GainMinusBtn_MouseUp);
            // 
            // GainPlusBtn
            // 
            this.GainPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("GainPlusBtn.Image")));
            this.GainPlusBtn.Location = new System.Drawing.Point(181, 183);
            this.GainPlusBtn.Name = "GainPlusBtn";
            this.GainPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.GainPlusBtn.TabIndex = 125;
            this.GainPlusBtn.UseVisualStyleBackColor = true;
            this.GainPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GainPlusBtn_MouseDown);
            this.GainPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GainPlusBtn_MouseUp);
            // 
            // ShutterMinusBtn
            // 
            this.ShutterMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ShutterMinusBtn.Image")));
            this.ShutterMinusBtn.Location = new System.Drawing.Point(18, 113);
            this.ShutterMinusBtn.Name = "ShutterMinusBtn";
            this.ShutterMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.ShutterMinusBtn.TabIndex = 124;
            this.ShutterMinusBtn.UseVisualStyleBackColor = true;
            this.ShutterMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShutterMinusBtn_MouseDown);
            this.ShutterMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShutterMinusBtn_MouseUp);
            // 
            // ShutterPlusBtn
            // 
            this.ShutterPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ShutterPlusBtn.Image")));
            this.ShutterPlusBtn.Location = new System.Drawing.Point(181, 112);
            this.ShutterPlusBtn.Name = "ShutterPlusBtn";
            this.ShutterPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.ShutterPlusBtn.TabIndex = 123;
            this.ShutterPlusBtn.UseVisualStyleBackColor = true;
            this.ShutterPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShutterPlusBtn_MouseDown);
            this.ShutterPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShutterPlusBtn_MouseUp);
            // 
            // lblIPKSP
            // 
            this.lblIPKSP.AutoSize = true;
            this.lblIPKSP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIPKSP.Location = new System.Drawing.Point(13, 230);
            this.lblIPKSP.Name = "lblIPKSP";
            this.lblIPKSP.Size = new System.Drawing.Size(135, 16);
            this.lblIPKSP.TabIndex = 22;
            this.lblIPKSP.Text = "Coaxial Light Intensity";
            // 
            // txbIPKSP
            // 
            this.txbIPKSP.Location = new System.Drawing.Point(154, 227);
            this.txbIPKSP.Name = "txbIPKSP";
            this.txbIPKSP.Size = new System.Drawing.Size(64, 22);
            this.txbIPKSP.TabIndex = 21;
            this.txbIPKSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbIPKSP.TextChanged += new System.EventHandler(this.SpotLightTxtBox_TextChanged);
            // 
            // trbIPKSP
            // 
            this.trbIPKSP.AutoSize = false;
            this.trbIPKSP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbIPKSP.Cursor = System.Windows.Forms.Cursors.Default;
            this.trbIPKSP.LargeChange = 1;
            this.trbIPKSP.Location = new System.Drawing.Point(53, 261);
            this.trbIPKSP.Maximum = 255;
            this.trbIPKSP.Name = "trbIPKSP";
            this.trbIPKSP.Size = new System.Drawing.Size(132, 30);
            this.trbIPKSP.TabIndex = 20;
            this.trbIPKSP.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbIPKSP.Value = 1;
            this.trbIPKSP.Scroll += new System.EventHandler(this.SpotLightTrackBar_Scroll);
            // 
            // lblIPKDL
            // 
            this.lblIPKDL.AutoSize = true;
            this.lblIPKDL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIPKDL.Location = new System.Drawing.Point(13, 301);
            this.lblIPKDL.Name = "lblIPKDL";
            this.lblIPKDL.Size = new System.Drawing.Size(127, 16);
            this.lblIPKDL.TabIndex = 19;
            this.lblIPKDL.Text = "Dome Light Intensity";
            // 
            // txbIPKDL
            // 
            this.txbIPKDL.Location = new System.Drawing.Point(155, 301);
            this.txbIPKDL.Name = "txbIPKDL";
            this.txbIPKDL.Size = new System.Drawing.Size(64, 22);
            this.txbIPKDL.TabIndex = 18;
            this.txbIPKDL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbIPKDL.TextChanged += new System.EventHandler(this.DomeLightTxtBox_TextChanged);
            // 
            // trbIPKDL
            // 
            this.trbIPKDL.AutoSize = false;
            this.trbIPKDL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbIPKDL.Cursor = System.Windows.Forms.Cursors.Default;
            this.trbIPKDL.LargeChange = 1;
            this.trbIPKDL.Location = new System.Drawing.Point(54, 335);
            this.trbIPKDL.Maximum = 255;
            this.trbIPKDL.Name = "trbIPKDL";
            this.trbIPKDL.Size = new System.Drawing.Size(132, 30);
            this.trbIPKDL.TabIndex = 17;
            this.trbIPKDL.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbIPKDL.Value = 1;
            this.trbIPKDL.Scroll += new System.EventHandler(this.DomeTrackBar_Scroll);
            // 
            // ShutterTrackBar
            // 
            this.ShutterTrackBar.AutoSize = false;
            this.ShutterTrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.ShutterTrackBar.LargeChange = 1;
            this.ShutterTrackBar.Location = new System.Drawing.Point(54, 114);
            this.ShutterTrackBar.Maximum = 4095;
            this.ShutterTrackBar.Minimum = 1;
            this.ShutterTrackBar.Name = "ShutterTrackBar";
            this.ShutterTrackBar.Size = new System.Drawing.Size(132, 30);
            this.ShutterTrackBar.TabIndex = 1;
            this.ShutterTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ShutterTrackBar.Value = 1;
            this.ShutterTrackBar.Scroll += new System.EventHandler(this.ShutterTrackBar_Scroll);
            // 
            // GainTrackBar
            // 
            this.GainTrackBar.AutoSize = false;
            this.GainTrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.GainTrackBar.LargeChange = 1;
            this.GainTrackBar.Location = new System.Drawing.Point(53, 187);
            this.GainTrackBar.Maximum = 680;
            this.GainTrackBar.Minimum = 1;
            this.GainTrackBar.Name = "GainTrackBar";
            this.GainTrackBar.Size = new System.Drawing.Size(132, 30);
            this.GainTrackBar.TabIndex = 3;
            this.GainTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.GainTrackBar.Value = 1;
            this.GainTrackBar.Scroll += new System.EventHandler(this.GainTrackBar_Scroll);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label41.Location = new System.Drawing.Point(13, 156);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(36, 16);
            this.label41.TabIndex = 12;
            this.label41.Text = "Gain";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label42.Location = new System.Drawing.Point(13, 86);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(49, 16);
            this.label42.TabIndex = 11;
            this.label42.Text = "Shutter";
            // 
            // GainTxtBox
            // 
            this.GainTxtBox.Location = new System.Drawing.Point(154, 153);
            this.GainTxtBox.Name = "GainTxtBox";
            this.GainTxtBox.Size = new System.Drawing.Size(64, 22);
            this.GainTxtBox.TabIndex = 2;
            this.GainTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GainTxtBox.TextChanged += new System.EventHandler(this.GainTxtBox_TextChanged);
            // 
            // ShutterTxtBox
            // 
            this.ShutterTxtBox.Location = new System.Drawing.Point(154, 83);
            this.ShutterTxtBox.Name = "ShutterTxtBox";
            this.ShutterTxtBox.Size = new System.Drawing.Size(64, 22);
            this.ShutterTxtBox.TabIndex = 0;
            this.ShutterTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ShutterTxtBox.TextChanged += new System.EventHandler(this.ShutterTxtBox_TextChanged);
            // 
            // LensGB
            // 
            this.LensGB.Controls.Add(this.FocusMinusBtn);
            this.LensGB.Controls.Add(this.FocusPlusBtn);
            this.LensGB.Controls.Add(this.ZoomMinusBtn);
            this.LensGB.Controls.Add(this.ZoomPlusBtn);
            this.LensGB.Controls.Add(this.FocusLocationLbl);
            this.LensGB.Controls.Add(this.ZoomLocationLbl);
            this.LensGB.Controls.Add(this.LblFocusMotorReading);
            this.LensGB.Controls.Add(this.LblZoomMotorReading);
            this.LensGB.Controls.Add(this.trbFocus);
            this.LensGB.Controls.Add(this.trbZoom);
            this.LensGB.Controls.Add(this.FocusStateLbl);
            this.LensGB.Controls.Add(this.ZoomStateLbl);
            this.LensGB.Controls.Add(this.label69);
            this.LensGB.Controls.Add(this.label68);
            this.LensGB.Controls.Add(this.FocusReadingLbl);
            this.LensGB.Controls.Add(this.ZoomReadingLbl);
            this.LensGB.Controls.Add(this.label47);
            this.LensGB.Controls.Add(this.label48);
            this.LensGB.Controls.Add(this.label63);
            this.LensGB.Controls.Add(this.label67);
            this.LensGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LensGB.Location = new System.Drawing.Point(12, 73);
            this.LensGB.Name = "LensGB";
            this.LensGB.Size = new System.Drawing.Size(233, 210);
            this.LensGB.TabIndex = 114;
            this.LensGB.TabStop = false;
            this.LensGB.Text = "Lens Control";
            // 
            // FocusMinusBtn
            // 
            this.FocusMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("FocusMinusBtn.Image")));
            this.FocusMinusBtn.Location = new System.Drawing.Point(15, 162);
            this.FocusMinusBtn.Name = "FocusMinusBtn";
            this.FocusMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.FocusMinusBtn.TabIndex = 132;
            this.FocusMinusBtn.UseVisualStyleBackColor = true;
            this.FocusMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FocusMinusBtn_MouseDown);
            this.FocusMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FocusMinusBtn_MouseUp);
            // 
            // FocusPlusBtn
            // 
            this.FocusPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("FocusPlusBtn.Image")));
            this.FocusPlusBtn.Location = new System.Drawing.Point(178, 162);
            this.FocusPlusBtn.Name = "FocusPlusBtn";
            this.FocusPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.FocusPlusBtn.TabIndex = 131;
            this.FocusPlusBtn.UseVisualStyleBackColor = true;
            this.FocusPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FocusPlusBtn_MouseDown);
            this.FocusPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FocusPlusBtn_MouseUp);
            // 
            // ZoomMinusBtn
            // 
            this.ZoomMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomMinusBtn.Image")));
            this.ZoomMinusBtn.Location = new System.Drawing.Point(15, 71);
            this.ZoomMinusBtn.Name = "ZoomMinusBtn";
            this.ZoomMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.ZoomMinusBtn.TabIndex = 130;
            this.ZoomMinusBtn.UseVisualStyleBackColor = true;
            this.ZoomMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomMinusBtn_MouseDown);
            this.ZoomMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomMinusBtn_MouseUp);
            // 
            // ZoomPlusBtn
            // 
            this.ZoomPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomPlusBtn.Image")));
            this.ZoomPlusBtn.Location = new System.Drawing.Point(178, 71);
            this.ZoomPlusBtn.Name = "ZoomPlusBtn";
            this.ZoomPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.ZoomPlusBtn.TabIndex = 129;
            this.ZoomPlusBtn.UseVisualStyleBackColor = true;
            this.ZoomPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomPlusBtn_MouseDown);
            this.ZoomPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomPlusBtn_MouseUp);
            // 
            // FocusLocationLbl
            // 
            this.FocusLocationLbl.AutoSize = true;
            this.FocusLocationLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusLocationLbl.Location = new System.Drawing.Point(67, 126);
            this.FocusLocationLbl.Name = "FocusLocationLbl";
            this.FocusLocationLbl.Size = new System.Drawing.Size(15, 16);
            this.FocusLocationLbl.TabIndex = 64;
            this.FocusLocationLbl.Text = "0";
            // 
            // ZoomLocationLbl
            // 
            this.ZoomLocationLbl.AutoSize = true;
            this.ZoomLocationLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZoomLocationLbl.Location = new System.Drawing.Point(67, 41);
            this.ZoomLocationLbl.Name = "ZoomLocationLbl";
            this.ZoomLocationLbl.Size = new System.Drawing.Size(15, 16);
            this.ZoomLocationLbl.TabIndex = 63;
            this.ZoomLocationLbl.Text = "0";
            // 
            // LblFocusMotorReading
            // 
            this.LblFocusMotorReading.AutoSize = true;
            this.LblFocusMotorReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblFocusMotorReading.Location = new System.Drawing.Point(113, 127);
            this.LblFocusMotorReading.Name = "LblFocusMotorReading";
            this.LblFocusMotorReading.Size = new System.Drawing.Size(66, 16);
            this.LblFocusMotorReading.TabIndex = 62;
            this.LblFocusMotorReading.Text = "Reading :";
            // 
            // LblZoomMotorReading
            // 
            this.LblZoomMotorReading.AutoSize = true;
            this.LblZoomMotorReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblZoomMotorReading.Location = new System.Drawing.Point(113, 39);
            this.LblZoomMotorReading.Name = "LblZoomMotorReading";
            this.LblZoomMotorReading.Size = new System.Drawing.Size(66, 16);
            this.LblZoomMotorReading.TabIndex = 61;
            this.LblZoomMotorReading.Text = "Reading :";
            // 
            // trbFocus
            // 
            this.trbFocus.AutoSize = false;
            this.trbFocus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbFocus.LargeChange = 1;
            this.trbFocus.Location = new System.Drawing.Point(50, 166);
            this.trbFocus.Maximum = 255;
            this.trbFocus.Name = "trbFocus";
            this.trbFocus.Size = new System.Drawing.Size(132, 30);
            this.trbFocus.TabIndex = 60;
            this.trbFocus.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbFocus.Scroll += new System.EventHandler(this.trbFocus_Scroll);
            this.trbFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbFocus_MouseUp);
            // 
            // trbZoom
            // 
            this.trbZoom.AutoSize = false;
            this.trbZoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbZoom.LargeChange = 1;
            this.trbZoom.Location = new System.Drawing.Point(51, 75);
            this.trbZoom.Maximum = 255;
            this.trbZoom.Name = "trbZoom";
            this.trbZoom.Size = new System.Drawing.Size(132, 30);
            this.trbZoom.TabIndex = 59;
            this.trbZoom.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbZoom.Scroll += new System.EventHandler(this.trbZoom_Scroll);
            this.trbZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbZoom_MouseUp);
            // 
            // FocusStateLbl
            // 
            this.FocusStateLbl.AutoSize = true;
            this.FocusStateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusStateLbl.Location = new System.Drawing.Point(155, 111);
            this.FocusStateLbl.Name = "FocusStateLbl";
            this.FocusStateLbl.Size = new System.Drawing.Size(15, 16);
            this.FocusStateLbl.TabIndex = 58;
            this.FocusStateLbl.Text = "0";
            // 
            // ZoomStateLbl
            // 
            this.ZoomStateLbl.AutoSize = true;
            this.ZoomStateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZoomStateLbl.Location = new System.Drawing.Point(154, 21);
            this.ZoomStateLbl.Name = "ZoomStateLbl";
            this.ZoomStateLbl.Size = new System.Drawing.Size(15, 16);
            this.ZoomStateLbl.TabIndex = 57;
            this.ZoomStateLbl.Text = "0";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(113, 110);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(45, 16);
            this.label69.TabIndex = 56;
            this.label69.Text = "State :";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label68.Location = new System.Drawing.Point(113, 20);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(45, 16);
            this.label68.TabIndex = 55;
            this.label68.Text = "State :";
            // 
            // FocusReadingLbl
            // 
            this.FocusReadingLbl.AutoSize = true;
            this.FocusReadingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusReadingLbl.Location = new System.Drawing.Point(175, 128);
            this.FocusReadingLbl.Name = "FocusReadingLbl";
            this.FocusReadingLbl.Size = new System.Drawing.Size(15, 16);
            this.FocusReadingLbl.TabIndex = 54;
            this.FocusReadingLbl.Text = "0";
            // 
            // ZoomReadingLbl
            // 
            this.ZoomReadingLbl.AutoSize = true;
            this.ZoomReadingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZoomReadingLbl.Location = new System.Drawing.Point(175, 40);
            this.ZoomReadingLbl.Name = "ZoomReadingLbl";
            this.ZoomReadingLbl.Size = new System.Drawing.Size(15, 16);
            this.ZoomReadingLbl.TabIndex = 53;
            this.ZoomReadingLbl.Text = "0";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(8, 125);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(65, 16);
            this.label47.TabIndex = 30;
            this.label47.Text = "Location :";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(8, 39);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(65, 16);
            this.label48.TabIndex = 28;
            this.label48.Text = "Location :";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new System.Drawing.Point(8, 109);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(51, 16);
            this.label63.TabIndex = 26;
            this.label63.Text = "Focus :";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.Location = new System.Drawing.Point(8, 20);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(49, 16);
            this.label67.TabIndex = 25;
            this.label67.Text = "Zoom :";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(223, 52);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(26, 16);
            this.label77.TabIndex = 138;
            this.label77.Text = "ms";
            // 
            // SwitchMotorBtn
            // 
            this.SwitchMotorBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SwitchMotorBtn.Location = new System.Drawing.Point(22, 554);
            this.SwitchMotorBtn.Name = "SwitchMotorBtn";
            this.SwitchMotorBtn.Size = new System.Drawing.Size(213, 30);
            this.SwitchMotorBtn.TabIndex = 137;
            this.SwitchMotorBtn.Text = "Motorized Lens Setting";
            this.SwitchMotorBtn.UseVisualStyleBackColor = true;
            this.SwitchMotorBtn.Click += new System.EventHandler(this.SwitchMotorBtn_Click);
            // 
            // SwitchLSCSBtn
            // 
            this.SwitchLSCSBtn.Enabled = false;
            this.SwitchLSCSBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SwitchLSCSBtn.Location = new System.Drawing.Point(21, 462);
            this.SwitchLSCSBtn.Name = "SwitchLSCSBtn";
            this.SwitchLSCSBtn.Size = new System.Drawing.Size(213, 30);
            this.SwitchLSCSBtn.TabIndex = 136;
            this.SwitchLSCSBtn.Text = "Light Source and Camera Setting";
            this.SwitchLSCSBtn.UseVisualStyleBackColor = true;
            this.SwitchLSCSBtn.Click += new System.EventHandler(this.SwitchLSCSBtn_Click);
            // 
            // SwitchCBBtn
            // 
            this.SwitchCBBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SwitchCBBtn.Location = new System.Drawing.Point(21, 508);
            this.SwitchCBBtn.Name = "SwitchCBBtn";
            this.SwitchCBBtn.Size = new System.Drawing.Size(213, 30);
            this.SwitchCBBtn.TabIndex = 135;
            this.SwitchCBBtn.Text = "Channel Balancing";
            this.SwitchCBBtn.UseVisualStyleBackColor = true;
            this.SwitchCBBtn.Click += new System.EventHandler(this.SwitchCBBtn_Click);
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label96.Location = new System.Drawing.Point(20, 52);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(49, 16);
            this.label96.TabIndex = 134;
            this.label96.Text = "Speed";
            // 
            // SpeedTxtBox
            // 
            this.SpeedTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpeedTxtBox.Location = new System.Drawing.Point(157, 49);
            
        }

        #endregion
        #endregion Init
    }
}
