/*
 * Lays out the marking, surface, score and contamination controls and wires their change and click
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VisionCommon;
using VisionCommon.Interface;

using ChippingCommon;


namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {

        #region Methods
        /// <summary>
        /// Checked defaults are set before each CheckedChanged handler is attached, so this setup
        /// fires none of them.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.chbExtraMarkMinLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbExtraMarkMinLength.Location = new System.Drawing.Point(11, 85);
            this.chbExtraMarkMinLength.Name = "chbExtraMarkMinLength";
            this.chbExtraMarkMinLength.Size = new System.Drawing.Size(79, 17);
            this.chbExtraMarkMinLength.TabIndex = 82;
            this.chbExtraMarkMinLength.Text = "Min Length";
            this.chbExtraMarkMinLength.UseVisualStyleBackColor = true;
            this.chbExtraMarkMinLength.CheckedChanged += new System.EventHandler(this.chbExtraMarkMinLength_CheckedChanged);
            // 
            // txbExtraMarkMinArea
            // 
            this.txbExtraMarkMinArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbExtraMarkMinArea.Location = new System.Drawing.Point(23, 26);
            this.txbExtraMarkMinArea.Name = "txbExtraMarkMinArea";
            this.txbExtraMarkMinArea.Size = new System.Drawing.Size(60, 20);
            this.txbExtraMarkMinArea.TabIndex = 49;
            this.txbExtraMarkMinArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbExtraMarkMinArea.TextChanged += new System.EventHandler(this.txbExtraMarkMinArea_TextChanged);
            // 
            // chbExtraMarkMinWidth
            // 
            this.chbExtraMarkMinWidth.AutoSize = true;
            this.chbExtraMarkMinWidth.Checked = true;
            this.chbExtraMarkMinWidth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbExtraMarkMinWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbExtraMarkMinWidth.Location = new System.Drawing.Point(11, 65);
            this.chbExtraMarkMinWidth.Name = "chbExtraMarkMinWidth";
            this.chbExtraMarkMinWidth.Size = new System.Drawing.Size(74, 17);
            this.chbExtraMarkMinWidth.TabIndex = 81;
            this.chbExtraMarkMinWidth.Text = "Min Width";
            this.chbExtraMarkMinWidth.UseVisualStyleBackColor = true;
            this.chbExtraMarkMinWidth.CheckedChanged += new System.EventHandler(this.chbExtraMarkMinWidth_CheckedChanged);
            // 
            // lblExtraMarkMinArea
            // 
            this.lblExtraMarkMinArea.AutoSize = true;
            this.lblExtraMarkMinArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtraMarkMinArea.Location = new System.Drawing.Point(86, 26);
            this.lblExtraMarkMinArea.Name = "lblExtraMarkMinArea";
            this.lblExtraMarkMinArea.Size = new System.Drawing.Size(24, 13);
            this.lblExtraMarkMinArea.TabIndex = 50;
            this.lblExtraMarkMinArea.Text = "μm²";
            //
            // lblExtraMarkMinLength
            // 
            this.lblExtraMarkMinLength.AutoSize = true;
            this.lblExtraMarkMinLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtraMarkMinLength.Location = new System.Drawing.Point(178, 87);
            this.lblExtraMarkMinLength.Name = "lblExtraMarkMinLength";
            this.lblExtraMarkMinLength.Size = new System.Drawing.Size(21, 13);
            this.lblExtraMarkMinLength.TabIndex = 80;
            this.lblExtraMarkMinLength.Text = "μm";
            //
            // PanelArea
            // 
            this.PanelArea.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.PanelArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelArea.Location = new System.Drawing.Point(119, 3);
            this.PanelArea.Name = "PanelArea";
            this.PanelArea.Size = new System.Drawing.Size(62, 57);
            this.PanelArea.TabIndex = 51;
            // 
            // txbExtraMarkMinLength
            // 
            this.txbExtraMarkMinLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbExtraMarkMinLength.Location = new System.Drawing.Point(117, 84);
            this.txbExtraMarkMinLength.Name = "txbExtraMarkMinLength";
            this.txbExtraMarkMinLength.Size = new System.Drawing.Size(60, 20);
            this.txbExtraMarkMinLength.TabIndex = 79;
            this.txbExtraMarkMinLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txbExtraMarkThreshold
            // 
            this.txbExtraMarkThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbExtraMarkThreshold.Location = new System.Drawing.Point(117, 127);
            this.txbExtraMarkThreshold.Name = "txbExtraMarkThreshold";
            this.txbExtraMarkThreshold.Size = new System.Drawing.Size(60, 20);
            this.txbExtraMarkThreshold.TabIndex = 12;
            this.txbExtraMarkThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbExtraMarkThreshold.TextChanged += new System.EventHandler(this.txbExtraMarkThreshold_TextChanged);
            // 
            // lblExtraMarkMinWidth
            // 
            this.lblExtraMarkMinWidth.AutoSize = true;
            this.lblExtraMarkMinWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtraMarkMinWidth.Location = new System.Drawing.Point(178, 66);
            this.lblExtraMarkMinWidth.Name = "lblExtraMarkMinWidth";
            this.lblExtraMarkMinWidth.Size = new System.Drawing.Size(21, 13);
            this.lblExtraMarkMinWidth.TabIndex = 78;
            this.lblExtraMarkMinWidth.Text = "μm";
            // 
            // lblExtraMarkThreshold
            // 
            this.lblExtraMarkThreshold.AutoSize = true;
            this.lblExtraMarkThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtraMarkThreshold.Location = new System.Drawing.Point(15, 130);
            this.lblExtraMarkThreshold.Name = "lblExtraMarkThreshold";
            this.lblExtraMarkThreshold.Size = new System.Drawing.Size(54, 13);
            this.lblExtraMarkThreshold.TabIndex = 52;
            this.lblExtraMarkThreshold.Text = "Threshold";
            // 
            // txbExtraMarkMinWidth
            // 
            this.txbExtraMarkMinWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbExtraMarkMinWidth.Location = new System.Drawing.Point(117, 63);
            this.txbExtraMarkMinWidth.Name = "txbExtraMarkMinWidth";
            this.txbExtraMarkMinWidth.Size = new System.Drawing.Size(60, 20);
            this.txbExtraMarkMinWidth.TabIndex = 77;
            this.txbExtraMarkMinWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // trbExtraMarkThreshold
            // 
            this.trbExtraMarkThreshold.AutoSize = false;
            this.trbExtraMarkThreshold.LargeChange = 1;
            this.trbExtraMarkThreshold.Location = new System.Drawing.Point(8, 148);
            this.trbExtraMarkThreshold.Maximum = 254;
            this.trbExtraMarkThreshold.Name = "trbExtraMarkThreshold";
            this.trbExtraMarkThreshold.Size = new System.Drawing.Size(200, 29);
            this.trbExtraMarkThreshold.TabIndex = 12;
            this.trbExtraMarkThreshold.TickFrequency = 20;
            this.trbExtraMarkThreshold.Value = 127;
            this.trbExtraMarkThreshold.Scroll += new System.EventHandler(this.trbExtraMarkThreshold_Scroll);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(180, 108);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(18, 13);
            this.label30.TabIndex = 67;
            this.label30.Text = "px";
            //
            // txbExtraMarkTolerance
            // 
            this.txbExtraMarkTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbExtraMarkTolerance.Location = new System.Drawing.Point(117, 105);
            this.txbExtraMarkTolerance.Name = "txbExtraMarkTolerance";
            this.txbExtraMarkTolerance.Size = new System.Drawing.Size(60, 20);
            this.txbExtraMarkTolerance.TabIndex = 53;
            this.txbExtraMarkTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblExtraMarkTolerance
            // 
            this.lblExtraMarkTolerance.AutoSize = true;
            this.lblExtraMarkTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtraMarkTolerance.Location = new System.Drawing.Point(15, 108);
            this.lblExtraMarkTolerance.Name = "lblExtraMarkTolerance";
            this.lblExtraMarkTolerance.Size = new System.Drawing.Size(55, 13);
            this.lblExtraMarkTolerance.TabIndex = 54;
            this.lblExtraMarkTolerance.Text = "Tolerance";
            // 
            // rdbWhiteFont
            // 
            this.rdbWhiteFont.AutoSize = true;
            this.rdbWhiteFont.Checked = true;
            this.rdbWhiteFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbWhiteFont.Location = new System.Drawing.Point(8, 181);
            this.rdbWhiteFont.Name = "rdbWhiteFont";
            this.rdbWhiteFont.Size = new System.Drawing.Size(80, 17);
            this.rdbWhiteFont.TabIndex = 55;
            this.rdbWhiteFont.TabStop = true;
            this.rdbWhiteFont.Text = "White Mark";
            this.rdbWhiteFont.UseVisualStyleBackColor = true;
            // 
            // rdbBlackFont
            // 
            this.rdbBlackFont.AutoSize = true;
            this.rdbBlackFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbBlackFont.Location = new System.Drawing.Point(118, 181);
            this.rdbBlackFont.Name = "rdbBlackFont";
            this.rdbBlackFont.Size = new System.Drawing.Size(79, 17);
            this.rdbBlackFont.TabIndex = 56;
            this.rdbBlackFont.Text = "Black Mark";
            this.rdbBlackFont.UseVisualStyleBackColor = true;
            // 
            // chbOrientation
            // 
            this.chbOrientation.AutoSize = true;
            this.chbOrientation.Checked = true;
            this.chbOrientation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbOrientation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbOrientation.Location = new System.Drawing.Point(12, 82);
            this.chbOrientation.Name = "chbOrientation";
            this.chbOrientation.Size = new System.Drawing.Size(77, 17);
            this.chbOrientation.TabIndex = 62;
            this.chbOrientation.Text = "Orientation";
            this.chbOrientation.UseVisualStyleBackColor = true;

            // 
            // trbMarkingThreshold
            // 
            this.trbMarkingThreshold.AutoSize = false;
            this.trbMarkingThreshold.LargeChange = 1;
            this.trbMarkingThreshold.Location = new System.Drawing.Point(83, 25);
            this.trbMarkingThreshold.Maximum = 254;
            this.trbMarkingThreshold.Name = "trbMarkingThreshold";
            this.trbMarkingThreshold.Size = new System.Drawing.Size(145, 35);
            this.trbMarkingThreshold.TabIndex = 1;
            this.trbMarkingThreshold.TickFrequency = 20;
            this.trbMarkingThreshold.Value = 127;
            this.trbMarkingThreshold.Scroll += new System.EventHandler(this.trbMarkingThreshold_Scroll);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(12, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Threshold";
            // 
            // chbExtraMark
            // 
            this.chbExtraMark.AutoSize = true;
            this.chbExtraMark.Checked = true;
            this.chbExtraMark.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbExtraMark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbExtraMark.Location = new System.Drawing.Point(12, 121);
            this.chbExtraMark.Name = "chbExtraMark";
            this.chbExtraMark.Size = new System.Drawing.Size(77, 17);
            this.chbExtraMark.TabIndex = 45;
            this.chbExtraMark.Text = "Extra Mark";
            this.chbExtraMark.UseVisualStyleBackColor = true;
            this.chbExtraMark.CheckedChanged += new System.EventHandler(this.chbExtraMark_CheckedChanged);
            // 
            // txbMarkingThreshold
            // 
            this.txbMarkingThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbMarkingThreshold.Location = new System.Drawing.Point(14, 39);
            this.txbMarkingThreshold.Name = "txbMarkingThreshold";
            this.txbMarkingThreshold.Size = new System.Drawing.Size(65, 20);
            this.txbMarkingThreshold.TabIndex = 0;
            this.txbMarkingThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbMarkingThreshold.TextChanged += new System.EventHandler(this.txbMarkingThreshold_TextChanged);
            // 
            // btnDefaultIPK
            // 
            this.btnDefaultIPK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultIPK.Location = new System.Drawing.Point(172, 544);
            this.btnDefaultIPK.Name = "btnDefaultIPK";
            this.btnDefaultIPK.Size = new System.Drawing.Size(75, 30);
            this.btnDefaultIPK.TabIndex = 404;
            this.btnDefaultIPK.Text = "Default";
            this.btnDefaultIPK.UseVisualStyleBackColor = true;
            this.btnDefaultIPK.Visible = false;
            this.btnDefaultIPK.Click += new System.EventHandler(this.btnDefaultIPK_Click);
            //
            // gbSurfaceInspection
            //
            this.gbSurfaceInspection.Controls.Add(this.cbOrientation);
            this.gbSurfaceInspection.Controls.Add(this.btnOuterEdgeSettings);
            this.gbSurfaceInspection.Controls.Add(this.lblAdvanceCrackFilterUnit);
            this.gbSurfaceInspection.Controls.Add(this.txbAdvanceCrackFilter);
            this.gbSurfaceInspection.Controls.Add(this.chbAdvanceCrackFilter);
            this.gbSurfaceInspection.Controls.Add(this.lblCrackKernel);
            this.gbSurfaceInspection.Controls.Add(this.txbCrackKernel);
            this.gbSurfaceInspection.Controls.Add(this.label85);
            this.gbSurfaceInspection.Controls.Add(this.cmbCrackColor);
            this.gbSurfaceInspection.Controls.Add(this.lblCrackColor);
            this.gbSurfaceInspection.Controls.Add(this.chbUsePocketForEdge);
            this.gbSurfaceInspection.Controls.Add(this.chbLineGauge);
            this.gbSurfaceInspection.Controls.Add(this.lblGray);
            this.gbSurfaceInspection.Controls.Add(this.txbGrayDifference);
            this.gbSurfaceInspection.Controls.Add(this.txbCornerChipROI);
            this.gbSurfaceInspection.Controls.Add(this.lblCornerChip);
            this.gbSurfaceInspection.Controls.Add(this.chbCornerChip);
            this.gbSurfaceInspection.Controls.Add(this.label55);
            this.gbSurfaceInspection.Controls.Add(this.label57);
            this.gbSurfaceInspection.Controls.Add(this.CrackCompensationTxtBox);
            this.gbSurfaceInspection.Controls.Add(this.label16);
            this.gbSurfaceInspection.Controls.Add(this.SetAngleTxtBox);
            this.gbSurfaceInspection.Controls.Add(this.AngleChkBox);
            this.gbSurfaceInspection.Controls.Add(this.label21);
            this.gbSurfaceInspection.Controls.Add(this.label20);
            this.gbSurfaceInspection.Controls.Add(this.label11);
            this.gbSurfaceInspection.Controls.Add(this.SetMaxDieSizeTxtBox);
            this.gbSurfaceInspection.Controls.Add(this.CrackThresholdTB);
            this.gbSurfaceInspection.Controls.Add(this.label9);
            this.gbSurfaceInspection.Controls.Add(this.CrackThresholdTxtBox);
            this.gbSurfaceInspection.Controls.Add(this.chbSubROI);
            this.gbSurfaceInspection.Controls.Add(this.label31);
            this.gbSurfaceInspection.Controls.Add(this.SetMinDieSizeTxtBox);
            this.gbSurfaceInspection.Controls.Add(this.DieSizeChkBox);
            this.gbSurfaceInspection.Controls.Add(this.label6);
            this.gbSurfaceInspection.Controls.Add(this.SetCrackTxtBox);
            this.gbSurfaceInspection.Controls.Add(this.CrackChkBox);
            this.gbSurfaceInspection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSurfaceInspection.Location = new System.Drawing.Point(14, 145);
            this.gbSurfaceInspection.Name = "gbSurfaceInspection";
            this.gbSurfaceInspection.Size = new System.Drawing.Size(233, 391);
            this.gbSurfaceInspection.TabIndex = 4;
            this.gbSurfaceInspection.TabStop = false;
            this.gbSurfaceInspection.Text = "Surface Inspection";
            //
            // cbOrientation
            //
            this.cbOrientation.AutoSize = true;
            this.cbOrientation.Checked = true;
            this.cbOrientation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOrientation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOrientation.Location = new System.Drawing.Point(112, 20);
            this.cbOrientation.Name = "cbOrientation";
            this.cbOrientation.Size = new System.Drawing.Size(91, 20);
            this.cbOrientation.TabIndex = 406;
            this.cbOrientation.Text = "Orientation";
            this.cbOrientation.UseVisualStyleBackColor = true;
            this.cbOrientation.Visible = false;
            // 
            // btnOuterEdgeSettings
            //
            this.btnOuterEdgeSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOuterEdgeSettings.Location = new System.Drawing.Point(9, 351);
            this.btnOuterEdgeSettings.Name = "btnOuterEdgeSettings";
            this.btnOuterEdgeSettings.Size = new System.Drawing.Size(208, 29);
            this.btnOuterEdgeSettings.TabIndex = 403;
            this.btnOuterEdgeSettings.Text = "Outermost Edge Detection";
            this.btnOuterEdgeSettings.UseVisualStyleBackColor = true;
            this.btnOuterEdgeSettings.Click += new System.EventHandler(this.btnOuterEdgeSettings_Click);
            // 
            // lblAdvanceCrackFilterUnit
            //
            this.lblAdvanceCrackFilterUnit.AutoSize = true;
            this.lblAdvanceCrackFilterUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvanceCrackFilterUnit.Location = new System.Drawing.Point(200, 268);
            this.lblAdvanceCrackFilterUnit.Name = "lblAdvanceCrackFilterUnit";
            this.lblAdvanceCrackFilterUnit.Size = new System.Drawing.Size(26, 16);
            this.lblAdvanceCrackFilterUnit.TabIndex = 326;
            this.lblAdvanceCrackFilterUnit.Text = "μm";
            // 
            // txbAdvanceCrackFilter
            //
            this.txbAdvanceCrackFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbAdvanceCrackFilter.Location = new System.Drawing.Point(139, 263);
            this.txbAdvanceCrackFilter.Name = "txbAdvanceCrackFilter";
            this.txbAdvanceCrackFilter.Size = new System.Drawing.Size(60, 22);
            this.txbAdvanceCrackFilter.TabIndex = 325;
            this.txbAdvanceCrackFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chbAdvanceCrackFilter
            //
            this.chbAdvanceCrackFilter.AutoSize = true;
            this.chbAdvanceCrackFilter.Checked = true;
            this.chbAdvanceCrackFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAdvanceCrackFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAdvanceCrackFilter.Location = new System.Drawing.Point(13, 265);
            this.chbAdvanceCrackFilter.Name = "chbAdvanceCrackFilter";
            this.chbAdvanceCrackFilter.Size = new System.Drawing.Size(56, 20);
            this.chbAdvanceCrackFilter.TabIndex = 324;
            this.chbAdvanceCrackFilter.Text = "Filter";
            this.chbAdvanceCrackFilter.UseVisualStyleBackColor = true;
            // 
            // lblCrackKernel
            //
            this.lblCrackKernel.AutoSize = true;
            this.lblCrackKernel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrackKernel.Location = new System.Drawing.Point(7, 240);
            this.lblCrackKernel.Name = "lblCrackKernel";
            this.lblCrackKernel.Size = new System.Drawing.Size(75, 16);
            this.lblCrackKernel.TabIndex = 323;
            this.lblCrackKernel.Text = "Kernel Size";
            // 
            // txbCrackKernel
            //
            this.txbCrackKernel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbCrackKernel.Location = new System.Drawing.Point(138, 239);
            this.txbCrackKernel.Name = "txbCrackKernel";
            this.txbCrackKernel.Size = new System.Drawing.Size(60, 22);
            this.txbCrackKernel.TabIndex = 322;
            this.txbCrackKernel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label85
            //
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(13, 145);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(86, 16);
            this.label85.TabIndex = 321;
            this.label85.Text = "Crack Length";
            // 
            // cmbCrackColor
            //
            this.cmbCrackColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCrackColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCrackColor.FormattingEnabled = true;
            this.cmbCrackColor.Items.AddRange(new object[] {
            "Black",
            "White"});
            this.cmbCrackColor.Location = new System.Drawing.Point(169, 112);
            this.cmbCrackColor.Name = "cmbCrackColor";
            this.cmbCrackColor.Size = new System.Drawing.Size(58, 24);
            this.cmbCrackColor.TabIndex = 319;
            // 
            // lblCrackColor
            //
            this.lblCrackColor.AutoSize = true;
            this.lblCrackColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrackColor.Location = new System.Drawing.Point(93, 116);
            this.lblCrackColor.Name = "lblCrackColor";
            this.lblCrackColor.Size = new System.Drawing.Size(78, 16);
            this.lblCrackColor.TabIndex = 320;
            this.lblCrackColor.Text = "Crack Color";
            // 
            // chbUsePocketForEdge
            //
            this.chbUsePocketForEdge.AutoSize = true;
            this.chbUsePocketForEdge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbUsePocketForEdge.Location = new System.Drawing.Point(63, 359);
            this.chbUsePocketForEdge.Name = "chbUsePocketForEdge";
            this.chbUsePocketForEdge.Size = new System.Drawing.Size(100, 30);
            this.chbUsePocketForEdge.TabIndex = 317;
            this.chbUsePocketForEdge.Text = "Use Pocket for \r\nEdge Capturing";
            this.chbUsePocketForEdge.UseVisualStyleBackColor = true;
            this.chbUsePocketForEdge.Visible = false;
            // 
            // chbLineGauge
            //
            this.chbLineGauge.AutoSize = true;
            this.chbLineGauge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbLineGauge.Location = new System.Drawing.Point(105, 356);
            this.chbLineGauge.Name = "chbLineGauge";
            this.chbLineGauge.Size = new System.Drawing.Size(114, 30);
            this.chbLineGauge.TabIndex = 316;
            this.chbLineGauge.Text = "Use Line Gauge \r\nfor Edge Capturing";
            this.chbLineGauge.UseVisualStyleBackColor = true;
            this.chbLineGauge.Visible = false;
            // 
            // lblGray
            //
            this.lblGray.AutoSize = true;
            this.lblGray.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGray.Location = new System.Drawing.Point(27, 326);
            this.lblGray.Name = "lblGray";
            this.lblGray.Size = new System.Drawing.Size(101, 16);
            this.lblGray.TabIndex = 315;
            this.lblGray.Text = "Gray Difference";
            // 
            // txbGrayDifference
            //
            this.txbGrayDifference.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbGrayDifference.Location = new System.Drawing.Point(136, 323);
            this.txbGrayDifference.Name = "txbGrayDifference";
            this.txbGrayDifference.Size = new System.Drawing.Size(60, 22);
            this.txbGrayDifference.TabIndex = 314;
            this.txbGrayDifference.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txbCornerChipROI
            //
            this.txbCornerChipROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbCornerChipROI.Location = new System.Drawing.Point(135, 297);
            this.txbCornerChipROI.Name = "txbCornerChipROI";
            this.txbCornerChipROI.Size = new System.Drawing.Size(61, 22);
            this.txbCornerChipROI.TabIndex = 311;
            this.txbCornerChipROI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCornerChip
            //
            this.lblCornerChip.AutoSize = true;
            this.lblCornerChip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCornerChip.Location = new System.Drawing.Point(199, 300);
            this.lblCornerChip.Name = "lblCornerChip";
            this.lblCornerChip.Size = new System.Drawing.Size(26, 16);
            this.lblCornerChip.TabIndex = 310;
            this.lblCornerChip.Text = "μm";
            // 
            // chbCornerChip
            //
            this.chbCornerChip.AutoSize = true;
            this.chbCornerChip.Checked = true;
            this.chbCornerChip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbCornerChip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCornerChip.Location = new System.Drawing.Point(13, 299);
            this.chbCornerChip.Name = "chbCornerChip";
            this.chbCornerChip.Size = new System.Drawing.Size(97, 20);
            this.chbCornerChip.TabIndex = 309;
            this.chbCornerChip.Text = "Corner Chip";
            this.chbCornerChip.UseVisualStyleBackColor = true;
            // 
            // label55
            //
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new System.Drawing.Point(198, 171);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(26, 16);
            this.label55.TabIndex = 308;
            this.label55.Text = "μm";
            // 
            // label57
            //
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new System.Drawing.Point(13, 171);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(121, 16);
            this.label57.TabIndex = 307;
            this.label57.Text = "ROI Compensation";
            // 
            // CrackCompensationTxtBox
            //
            this.CrackCompensationTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CrackCompensationTxtBox.Location = new System.Drawing.Point(136, 167);
            this.CrackCompensationTxtBox.Name = "CrackCompensationTxtBox";
            this.CrackCompensationTxtBox.Size = new System.Drawing.Size(60, 22);
            this.CrackCompensationTxtBox.TabIndex = 306;
            this.CrackCompensationTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(197, 42);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(12, 16);
            this.label16.TabIndex = 150;
            this.label16.Text = "°";
            // 
            // SetAngleTxtBox
            //
            this.SetAngleTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetAngleTxtBox.Location = new System.Drawing.Point(135, 41);
            this.SetAngleTxtBox.Name = "SetAngleTxtBox";
            this.SetAngleTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SetAngleTxtBox.TabIndex = 149;
            this.SetAngleTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // AngleChkBox
            //
            this.AngleChkBox.AutoSize = true;
            this.AngleChkBox.Checked = true;
            this.AngleChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AngleChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AngleChkBox.Location = new System.Drawing.Point(11, 39);
            this.AngleChkBox.Name = "AngleChkBox";
            this.AngleChkBox.Size = new System.Drawing.Size(62, 20);
            this.AngleChkBox.TabIndex = 148;
            this.AngleChkBox.Text = "Angle";
            this.AngleChkBox.UseVisualStyleBackColor = true;
            this.AngleChkBox.CheckedChanged += new System.EventHandler(this.AngleChkBox_CheckedChanged);
            // 
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(8, 86);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(32, 16);
            this.label21.TabIndex = 124;
            this.label21.Text = "Min.";
            // 
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(113, 86);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(36, 16);
            this.label20.TabIndex = 123;
            this.label20.Text = "Max.";
            // 
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(197, 86);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(26, 16);
            this.label11.TabIndex = 120;
            this.label11.Text = "μm";
            // 
            // SetMaxDieSizeTxtBox
            //
            this.SetMaxDieSizeTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetMaxDieSizeTxtBox.Location = new System.Drawing.Point(152, 82);
            this.SetMaxDieSizeTxtBox.Name = "SetMaxDieSizeTxtBox";
            this.SetMaxDieSizeTxtBox.Size = new System.Drawing.Size(44, 22);
            this.SetMaxDieSizeTxtBox.TabIndex = 119;
            this.SetMaxDieSizeTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CrackThresholdTB
            //
            this.CrackThresholdTB.AutoSize = false;
            this.CrackThresholdTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.CrackThresholdTB.LargeChange = 25;
            this.CrackThresholdTB.Location = new System.Drawing.Point(14, 216);
            this.CrackThresholdTB.Maximum = 254;
            this.CrackThresholdTB.Name = "CrackThresholdTB";
            this.CrackThresholdTB.Size = new System.Drawing.Size(200, 20);
            this.CrackThresholdTB.TabIndex = 118;
            this.CrackThresholdTB.TickFrequency = 20;
            this.CrackThresholdTB.Value = 140;
            this.CrackThresholdTB.Scroll += new System.EventHandler(this.CrackThresholdTB_Scroll);
            // 
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(13, 194);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 16);
            this.label9.TabIndex = 117;
            this.label9.Text = "Crack Threshold";
            // 
            // CrackThresholdTxtBox
            //
            this.CrackThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CrackThresholdTxtBox.Location = new System.Drawing.Point(136, 193);
            this.CrackThresholdTxtBox.Name = "CrackThresholdTxtBox";
            this.CrackThresholdTxtBox.Size = new System.Drawing.Size(60, 22);
            this.CrackThresholdTxtBox.TabIndex = 116;
            this.CrackThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CrackThresholdTxtBox.TextChanged += new System.EventHandler(this.CrackThresholdTxtBox_TextChanged);
            // 
            // chbSubROI
            //
            this.chbSubROI.AutoSize = true;
            this.chbSubROI.Checked = true;
            this.chbSubROI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbSubROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSubROI.Location = new System.Drawing.Point(11, 18);
            this.chbSubROI.Name = "chbSubROI";
            this.chbSubROI.Size = new System.Drawing.Size(74, 20);
            this.chbSubROI.TabIndex = 76;
            this.chbSubROI.Text = "SubROI";
            this.chbSubROI.UseVisualStyleBackColor = true;
            this.chbSubROI.CheckedChanged += new System.EventHandler(this.chbSubROI_CheckedChanged);
            // 
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(87, 86);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(26, 16);
            this.label31.TabIndex = 56;
            this.label31.Text = "μm";
            // 
            // SetMinDieSizeTxtBox
            //
            this.SetMinDieSizeTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetMinDieSizeTxtBox.Location = new System.Drawing.Point(41, 82);
            this.SetMinDieSizeTxtBox.Name = "SetMinDieSizeTxtBox";
            this.SetMinDieSizeTxtBox.Size = new System.Drawing.Size(44, 22);
            this.SetMinDieSizeTxtBox.TabIndex = 55;
            this.SetMinDieSizeTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DieSizeChkBox
            //
            this.DieSizeChkBox.AutoSize = true;
            this.DieSizeChkBox.Checked = true;
            this.DieSizeChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DieSizeChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DieSizeChkBox.Location = new System.Drawing.Point(11, 62);
            this.DieSizeChkBox.Name = "DieSizeChkBox";
            this.DieSizeChkBox.Size = new System.Drawing.Size(100, 20);
            this.DieSizeChkBox.TabIndex = 54;
            this.DieSizeChkBox.Text = "Die Size Tol";
            this.DieSizeChkBox.UseVisualStyleBackColor = true;
            this.DieSizeChkBox.CheckedChanged += new System.EventHandler(this.DieSizeChkBox_CheckedChanged);
            // 
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(197, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 16);
            this.label6.TabIndex = 41;
            this.label6.Text = "μm";
            // 
            // SetCrackTxtBox
            //
            this.SetCrackTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetCrackTxtBox.Location = new System.Drawing.Point(136, 140);
            this.SetCrackTxtBox.Name = "SetCrackTxtBox";
            this.SetCrackTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SetCrackTxtBox.TabIndex = 40;
            this.SetCrackTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CrackChkBox
            //
            this.CrackChkBox.AutoSize = true;
            this.CrackChkBox.Checked = true;
            this.CrackChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CrackChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CrackChkBox.Location = new System.Drawing.Point(11, 114);
            this.CrackChkBox.Name = "CrackChkBox";
            this.CrackChkBox.Size = new System.Drawing.Size(62, 20);
            this.CrackChkBox.TabIndex = 6;
            this.CrackChkBox.Text = "Crack";
            this.CrackChkBox.UseVisualStyleBackColor = true;
            this.CrackChkBox.CheckedChanged += new System.EventHandler(this.CrackChkBox_CheckedChanged);
            //
            // btnSaveSettings
            //
            this.btnSaveSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveSettings.Location = new System.Drawing.Point(172, 611);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(75, 30);
            this.btnSaveSettings.TabIndex = 401;
            this.btnSaveSettings.Text = "Save";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // gbGlobalSettings
            //
            this.gbGlobalSettings.Controls.Add(this.label72);
            this.gbGlobalSettings.Controls.Add(this.label71);
            this.gbGlobalSettings.Controls.Add(this.SetScoreTxtBox);
            this.gbGlobalSettings.Controls.Add(this.ScoreChkBox);
            this.gbGlobalSettings.Controls.Add(this.SetEmptyTxtBox);
            this.gbGlobalSettings.Controls.Add(this.label18);
            this.gbGlobalSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbGlobalSettings.Location = new System.Drawing.Point(14, 73);
            this.gbGlobalSettings.Name = "gbGlobalSettings";
            this.gbGlobalSettings.Size = new System.Drawing.Size(233, 70);
            this.gbGlobalSettings.TabIndex = 273;
            this.gbGlobalSettings.TabStop = false;
            this.gbGlobalSettings.Text = "Settings";
            // 
            // label72
            //
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.Location = new System.Drawing.Point(27, 46);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(46, 16);
            this.label72.TabIndex = 126;
            this.label72.Text = "Empty";
            // 
            // label71
            //
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.Location = new System.Drawing.Point(194, 46);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(20, 16);
            this.label71.TabIndex = 72;
            this.label71.Text = "%";
            // 
            // SetScoreTxtBox
            //
            this.SetScoreTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetScoreTxtBox.Location = new System.Drawing.Point(133, 17);
            this.SetScoreTxtBox.Name = "SetScoreTxtBox";
            this.SetScoreTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SetScoreTxtBox.TabIndex = 3;
            this.SetScoreTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ScoreChkBox
            //
            this.ScoreChkBox.AutoSize = true;
            this.ScoreChkBox.Checked = true;
            this.ScoreChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ScoreChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScoreChkBox.Location = new System.Drawing.Point(11, 19);
            this.ScoreChkBox.Name = "ScoreChkBox";
            this.ScoreChkBox.Size = new System.Drawing.Size(63, 20);
            this.ScoreChkBox.TabIndex = 2;
            this.ScoreChkBox.Text = "Score";
            this.ScoreChkBox.UseVisualStyleBackColor = true;
            this.ScoreChkBox.CheckedChanged += new System.EventHandler(this.ScoreChkBox_CheckedChanged);
            // 
            // SetEmptyTxtBox
            //
            this.SetEmptyTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetEmptyTxtBox.Location = new System.Drawing.Point(133, 45);
            this.SetEmptyTxtBox.Name = "SetEmptyTxtBox";
            this.SetEmptyTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetEmptyTxtBox.TabIndex = 39;
            this.SetEmptyTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(195, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(20, 16);
            this.label18.TabIndex = 71;
            this.label18.Text = "%";
            // 
            // btnMainSetting
            //
            this.btnMainSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMainSetting.Location = new System.Drawing.Point(172, 578);
            this.btnMainSetting.Name = "btnMainSetting";
            this.btnMainSetting.Size = new System.Drawing.Size(75, 30);
            this.btnMainSetting.TabIndex = 399;
            this.btnMainSetting.Text = "Main";
            this.btnMainSetting.UseVisualStyleBackColor = true;
            this.btnMainSetting.Click += new System.EventHandler(this.btnMainSetting_Click);
            // 
            // btnContamSetting
            //
            this.btnContamSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContamSetting.Location = new System.Drawing.Point(91, 578);
            this.btnContamSetting.Name = "btnContamSetting";
            this.btnContamSetting.Size = new System.Drawing.Size(75, 30);
            this.btnContamSetting.TabIndex = 305;
            this.btnContamSetting.Text = "Contam";
            this.btnContamSetting.UseVisualStyleBackColor = true;
            this.btnContamSetting.Click += new System.EventHandler(this.btnContamSetting_Click);
            // 
            // btnSettingSubROIs
            //
            this.btnSettingSubROIs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettingSubROIs.Location = new System.Drawing.Point(91, 612);
            this.btnSettingSubROIs.Name = "btnSettingSubROIs";
            this.btnSettingSubROIs.Size = new System.Drawing.Size(75, 30);
            this.btnSettingSubROIs.TabIndex = 272;
            this.btnSettingSubROIs.Text = "SubROIs";
            this.btnSettingSubROIs.UseVisualStyleBackColor = true;
            this.btnSettingSubROIs.Click += new System.EventHandler(this.btnSettingSubROIs_Click);
            // 
            // btnSwitchSetting
            //
            this.btnSwitchSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwitchSetting.Location = new System.Drawing.Point(8, 612);
            this.btnSwitchSetting.Name = "btnSwitchSetting";
            this.btnSwitchSetting.Size = new System.Drawing.Size(75, 29);
            this.btnSwitchSetting.TabIndex = 277;
            this.btnSwitchSetting.Text = "Marking";
            this.btnSwitchSetting.UseVisualStyleBackColor = true;
            this.btnSwitchSetting.Click += new System.EventHandler(this.btnSwitchSetting_Click);
            //
            // GoChipSettingBtn
            //
            this.GoChipSettingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GoChipSettingBtn.Location = new System.Drawing.Point(8, 578);
            this.GoChipSettingBtn.Name = "GoChipSettingBtn";
            this.GoChipSettingBtn.Size = new System.Drawing.Size(75, 29);
            this.GoChipSettingBtn.TabIndex = 277;
            this.GoChipSettingBtn.Text = "Chip";
            this.GoChipSettingBtn.UseVisualStyleBackColor = true;
            this.GoChipSettingBtn.Click += new System.EventHandler(this.GoChipSettingBtn_Click);

            // 
            // pnlOuterEdgeSettings
            //
            this.pnlOuterEdgeSettings.Location = new System.Drawing.Point(11, 145);
            this.pnlOuterEdgeSettings.Name = "pnlOuterEdgeSettings";
            this.pnlOuterEdgeSettings.Size = new System.Drawing.Size(241, 430);
            this.pnlOuterEdgeSettings.TabIndex = 402;
            //
            // ContaminationGB
            //
            this.ContaminationGB.Controls.Add(this.lblContamNote);
            this.ContaminationGB.Controls.Add(this.lblContamCompUnit);
            this.ContaminationGB.Controls.Add(this.label102);
            this.ContaminationGB.Controls.Add(this.label100);
            this.ContaminationGB.Controls.Add(this.txbWhiteContamComp);
            this.ContaminationGB.Controls.Add(this.lblContamComp);
            this.ContaminationGB.Controls.Add(this.txbBlackContamComp);
            this.ContaminationGB.Controls.Add(this.txbBlackContamThreshold);
            this.ContaminationGB.Controls.Add(this.ContamThresholdTB);
            this.ContaminationGB.Controls.Add(this.BtnWhiteContamOrAnd);
            this.ContaminationGB.Controls.Add(this.BtnContamOrAnd);
            this.ContaminationGB.Controls.Add(this.SetMinAreaTxtBox);
            this.ContaminationGB.Controls.Add(this.label97);
            this.ContaminationGB.Controls.Add(this.label94);
            this.ContaminationGB.Controls.Add(this.AccContamAreaChkBox);
            this.ContaminationGB.Controls.Add(this.label87);
            this.ContaminationGB.Controls.Add(this.ContamAreaPctgChkBox);
            this.ContaminationGB.Controls.Add(this.SetContamAreaPctgTxtBox);
            this.ContaminationGB.Controls.Add(this.label93);
            this.ContaminationGB.Controls.Add(this.SetCWAreaPctgTxtBox);
            this.ContaminationGB.Controls.Add(this.CWAreaPctgChkBox);
            this.ContaminationGB.Controls.Add(this.ContamChkBox);
            this.ContaminationGB.Controls.Add(this.label19);
            this.ContaminationGB.Controls.Add(this.SetContamAreaTxtBox);
            this.ContaminationGB.Controls.Add(this.CWThresholdTB);
            this.ContaminationGB.Controls.Add(this.lblContamType);
            this.ContaminationGB.Controls.Add(this.label13);
            this.ContaminationGB.Controls.Add(this.CWThresholdTxtBox);
            this.ContaminationGB.Controls.Add(this.AdhesiveChkBox);
            this.ContaminationGB.Controls.Add(this.SetCWLengthTxtBox);
            this.ContaminationGB.Controls.Add(this.ContamAreaChkBox);
            this.ContaminationGB.Controls.Add(this.label29);
            this.ContaminationGB.Controls.Add(this.ContamWidthChkBox);
            this.ContaminationGB.Controls.Add(this.CWLengthChkBox);
            this.ContaminationGB.Controls.Add(this.ContamLengthChkBox);
            this.ContaminationGB.Controls.Add(this.CWWidthChkBox);
            this.ContaminationGB.Controls.Add(this.label80);
            this.ContaminationGB.Controls.Add(this.CWAreaChkBox);
            this.ContaminationGB.Controls.Add(this.SetContamWidthTxtBox);
            this.ContaminationGB.Controls.Add(this.SetCWAreaTxtBox);
            this.ContaminationGB.Controls.Add(this.label81);
            this.ContaminationGB.Controls.Add(this.label44);
            this.ContaminationGB.Controls.Add(this.SetContamLengthTxtBox);
            this.ContaminationGB.Controls.Add(this.SetCWWidthTxtBox);
            this.ContaminationGB.Controls.Add(this.label46);
            this.ContaminationGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContaminationGB.Location = new System.Drawing.Point(14, 145);
            this.ContaminationGB.Name = "ContaminationGB";
            this.ContaminationGB.Size = new System.Drawing.Size(233, 426);
            this.ContaminationGB.TabIndex = 400;
            this.ContaminationGB.TabStop = false;
            this.ContaminationGB.Text = "Contamination Setting";
            //
            // lblContamNote
            //
            this.lblContamNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblContamNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContamNote.Location = new System.Drawing.Point(23, 80);
            this.lblContamNote.Name = "lblContamNote";
            this.lblContamNote.Size = new System.Drawing.Size(210, 65);
            this.lblContamNote.TabIndex = 429;
            this.lblContamNote.Text = "Note: Currently using Acc. Contam Area.Width, Length and Area options are disabled" +
    " when Acc. Contam Area is ON.";
            this.lblContamNote.Visible = false;
            // 
            // lblContamCompUnit
            //
            this.lblContamCompUnit.AutoSize = true;
            this.lblContamCompUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContamCompUnit.Location = new System.Drawing.Point(201, 222);
            this.lblContamCompUnit.Name = "lblContamCompUnit";
            this.lblContamCompUnit.Size = new System.Drawing.Size(21, 13);
            this.lblContamCompUnit.TabIndex = 421;
            this.lblContamCompUnit.Text = "μm";
            // 
            // label102
            //
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label102.Location = new System.Drawing.Point(200, 404);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(21, 13);
            this.label102.TabIndex = 420;
            this.label102.Text = "μm";
            // 
            // label100
            //
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label100.Location = new System.Drawing.Point(11, 404);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(113, 13);
            this.label100.TabIndex = 418;
            this.label100.Text = "Contam Compensation";
            // 
            // txbWhiteContamComp
            //
            this.txbWhiteContamComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbWhiteContamComp.Location = new System.Drawing.Point(136, 401);
            this.txbWhiteContamComp.Name = "txbWhiteContamComp";
            this.txbWhiteContamComp.Size = new System.Drawing.Size(60, 20);
            this.txbWhiteContamComp.TabIndex = 417;
            this.txbWhiteContamComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblContamComp
            //
            this.lblContamComp.AutoSize = true;
            this.lblContamComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContamComp.Location = new System.Drawing.Point(11, 222);
            this.lblContamComp.Name = "lblContamComp";
            this.lblContamComp.Size = new System.Drawing.Size(113, 13);
            this.lblContamComp.TabIndex = 416;
            this.lblContamComp.Text = "Contam Compensation";
            // 
            // txbBlackContamComp
            //
            this.txbBlackContamComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbBlackContamComp.Location = new System.Drawing.Point(136, 219);
            this.txbBlackContamComp.Name = "txbBlackContamComp";
            this.txbBlackContamComp.Size = new System.Drawing.Size(60, 20);
            this.txbBlackContamComp.TabIndex = 415;
            this.txbBlackContamComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txbBlackContamThreshold
            //
            this.txbBlackContamThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbBlackContamThreshold.Location = new System.Drawing.Point(136, 167);
            this.txbBlackContamThreshold.Name = "txbBlackContamThreshold";
            this.txbBlackContamThreshold.Size = new System.Drawing.Size(60, 20);
            this.txbBlackContamThreshold.TabIndex = 414;
            this.txbBlackContamThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBlackContamThreshold.TextChanged += new System.EventHandler(this.txbBlackContamThreshold_TextChanged);
            // 
            // ContamThresholdTB
            //
            this.ContamThresholdTB.AutoSize = false;
            this.ContamThresholdTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.ContamThresholdTB.LargeChange = 25;
            this.ContamThresholdTB.Location = new System.Drawing.Point(16, 189);
            this.ContamThresholdTB.Maximum = 254;
            this.ContamThresholdTB.Name = "ContamThresholdTB";
            this.ContamThresholdTB.Size = new System.Drawing.Size(200, 25);
            this.ContamThresholdTB.TabIndex = 411;
            this.ContamThresholdTB.TickFrequency = 20;
            this.ContamThresholdTB.Value = 140;
            this.ContamThresholdTB.Scroll += new System.EventHandler(this.ContamThresholdTB_Scroll);
            // 
            // BtnWhiteContamOrAnd
            //
            this.BtnWhiteContamOrAnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnWhiteContamOrAnd.Location = new System.Drawing.Point(90, 262);
            this.BtnWhiteContamOrAnd.Name = "BtnWhiteContamOrAnd";
            this.BtnWhiteContamOrAnd.Size = new System.Drawing.Size(43, 20);
            this.BtnWhiteContamOrAnd.TabIndex = 410;
            this.BtnWhiteContamOrAnd.Text = "AND";
            this.BtnWhiteContamOrAnd.UseVisualStyleBackColor = true;
            this.BtnWhiteContamOrAnd.Click += new System.EventHandler(this.BtnWhiteContamOrAnd_Click);
            // 
            // BtnContamOrAnd
            //
            this.BtnContamOrAnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnContamOrAnd.Location = new System.Drawing.Point(90, 80);
            this.BtnContamOrAnd.Name = "BtnContamOrAnd";
            this.BtnContamOrAnd.Size = new System.Drawing.Size(43, 20);
            this.BtnContamOrAnd.TabIndex = 409;
            this.BtnContamOrAnd.Text = "AND";
            this.BtnContamOrAnd.UseVisualStyleBackColor = true;
            this.BtnContamOrAnd.Click += new System.EventHandler(this.BtnContamOrAnd_Click);
            // 
            // SetMinAreaTxtBox
            //
            this.SetMinAreaTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetMinAreaTxtBox.Location = new System.Drawing.Point(136, 37);
            this.SetMinAreaTxtBox.Name = "SetMinAreaTxtBox";
            this.SetMinAreaTxtBox.Size = new System.Drawing.Size(60, 20);
            this.SetMinAreaTxtBox.TabIndex = 325;
            this.SetMinAreaTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label97
            //
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label97.Location = new System.Drawing.Point(197, 38);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(24, 13);
            this.label97.TabIndex = 324;
            this.label97.Text = "μm²";
            // 
            // label94
            //
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label94.Location = new System.Drawing.Point(27, 38);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(49, 13);
            this.label94.TabIndex = 323;
            this.label94.Text = "Min Area";
            // 
            // AccContamAreaChkBox
            //
            this.AccContamAreaChkBox.AutoSize = true;
            this.AccContamAreaChkBox.Checked = true;
            this.AccContamAreaChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AccContamAreaChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccContamAreaChkBox.Location = new System.Drawing.Point(13, 18);
            this.AccContamAreaChkBox.Name = "AccContamAreaChkBox";
            this.AccContamAreaChkBox.Size = new System.Drawing.Size(169, 17);
            this.AccContamAreaChkBox.TabIndex = 322;
            this.AccContamAreaChkBox.Text = "Accumulated Contam Area (%)";
            this.AccContamAreaChkBox.UseVisualStyleBackColor = true;
        }
        #endregion Methods
    }
}
