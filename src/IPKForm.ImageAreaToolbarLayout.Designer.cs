using System;
using System.Windows.Forms;
using System.Drawing;

using VisionCommon;
using VisionCommon.Interface;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule

    {
        void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPKForm));
            this.SpeedTxtBox.Name = "SpeedTxtBox";
            this.SpeedTxtBox.Size = new System.Drawing.Size(64, 22);
            this.SpeedTxtBox.TabIndex = 133;
            this.SpeedTxtBox.Text = "20";
            this.SpeedTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label70.Location = new System.Drawing.Point(20, 23);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(104, 16);
            this.label70.TabIndex = 132;
            this.label70.Text = "Increment Value";
            this.IncrementValueTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IncrementValueTxtBox.Location = new System.Drawing.Point(157, 20);
            this.IncrementValueTxtBox.Name = "IncrementValueTxtBox";
            this.IncrementValueTxtBox.Size = new System.Drawing.Size(64, 22);
            this.IncrementValueTxtBox.TabIndex = 131;
            this.IncrementValueTxtBox.Text = "10";
            this.IncrementValueTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IncrementValueTxtBox.TextChanged +=
                new System.EventHandler(this.IncrementValueTxtBox_TextChanged);

            this.gbChannel.Controls.Add(this.CBOffsetMinusBtn);
            this.gbChannel.Controls.Add(this.CBOffsetPlusBtn);
            this.gbChannel.Controls.Add(this.CBGainMinusBtn);
            this.gbChannel.Controls.Add(this.CBGainPlusBtn);
            this.gbChannel.Controls.Add(this.ChannelBalanceBtn);
            this.gbChannel.Controls.Add(this.lblChannelOffset);
            this.gbChannel.Controls.Add(this.lblChannelGain);
            this.gbChannel.Controls.Add(this.CAGainTrackbar);
            this.gbChannel.Controls.Add(this.CAOffsettxb);
            this.gbChannel.Controls.Add(this.CAOffsetTrackbar);
            this.gbChannel.Controls.Add(this.CAGaintxb);
            this.gbChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbChannel.Location = new System.Drawing.Point(12, 73);
            this.gbChannel.Name = "gbChannel";
            this.gbChannel.Size = new System.Drawing.Size(232, 228);
            this.gbChannel.TabIndex = 115;
            this.gbChannel.TabStop = false;
            this.gbChannel.Text = "Channel Balancing";

            this.CBOffsetMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("CBOffsetMinusBtn.Image")));
            this.CBOffsetMinusBtn.Location = new System.Drawing.Point(15, 125);
            this.CBOffsetMinusBtn.Name = "CBOffsetMinusBtn";
            this.CBOffsetMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.CBOffsetMinusBtn.TabIndex = 129;
            this.CBOffsetMinusBtn.UseVisualStyleBackColor = true;
            this.CBOffsetMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CBOffsetMinusBtn_MouseDown);
            this.CBOffsetMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CBOffsetMinusBtn_MouseUp);
            // 
            // CBOffsetPlusBtn
            // 
            this.CBOffsetPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("CBOffsetPlusBtn.Image")));
            this.CBOffsetPlusBtn.Location = new System.Drawing.Point(178, 125);
            this.CBOffsetPlusBtn.Name = "CBOffsetPlusBtn";
            this.CBOffsetPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.CBOffsetPlusBtn.TabIndex = 128;
            this.CBOffsetPlusBtn.UseVisualStyleBackColor = true;
            this.CBOffsetPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CBOffsetPlusBtn_MouseDown);
            this.CBOffsetPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CBOffsetPlusBtn_MouseUp);
            // 
            // CBGainMinusBtn
            // 
            this.CBGainMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("CBGainMinusBtn.Image")));
            this.CBGainMinusBtn.Location = new System.Drawing.Point(15, 53);
            this.CBGainMinusBtn.Name = "CBGainMinusBtn";
            this.CBGainMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.CBGainMinusBtn.TabIndex = 127;
            this.CBGainMinusBtn.UseVisualStyleBackColor = true;
            this.CBGainMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CBGainMinusBtn_MouseDown);
            this.CBGainMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CBGainMinusBtn_MouseUp);
            // 
            // CBGainPlusBtn
            // 
            this.CBGainPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("CBGainPlusBtn.Image")));
            this.CBGainPlusBtn.Location = new System.Drawing.Point(178, 53);
            this.CBGainPlusBtn.Name = "CBGainPlusBtn";
            this.CBGainPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.CBGainPlusBtn.TabIndex = 126;
            this.CBGainPlusBtn.UseVisualStyleBackColor = true;
            this.CBGainPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CBGainPlusBtn_MouseDown);
            this.CBGainPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CBGainPlusBtn_MouseUp);
            // 
            // ChannelBalanceBtn
            // 
            this.ChannelBalanceBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelBalanceBtn.Location = new System.Drawing.Point(37, 181);
            this.ChannelBalanceBtn.Name = "ChannelBalanceBtn";
            this.ChannelBalanceBtn.Size = new System.Drawing.Size(158, 30);
            this.ChannelBalanceBtn.TabIndex = 122;
            this.ChannelBalanceBtn.Text = "Adjust Channel Balance";
            this.ChannelBalanceBtn.UseVisualStyleBackColor = true;
            this.ChannelBalanceBtn.Click += new System.EventHandler(this.ChannelBalanceBtn_Click);
            this.lblChannelOffset.AutoSize = true;
            this.lblChannelOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChannelOffset.Location = new System.Drawing.Point(93, 97);
            this.lblChannelOffset.Name = "lblChannelOffset";
            this.lblChannelOffset.Size = new System.Drawing.Size(42, 16);
            this.lblChannelOffset.TabIndex = 30;
            this.lblChannelOffset.Text = "Offset";
            this.lblChannelGain.AutoSize = true;
            this.lblChannelGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChannelGain.Location = new System.Drawing.Point(99, 27);
            this.lblChannelGain.Name = "lblChannelGain";
            this.lblChannelGain.Size = new System.Drawing.Size(36, 16);
            this.lblChannelGain.TabIndex = 29;
            this.lblChannelGain.Text = "Gain";
            // 
            // CAGainTrackbar
            // 
            this.CAGainTrackbar.AutoSize = false;
            this.CAGainTrackbar.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
            this.CAGainTrackbar.LargeChange = 1;
            this.CAGainTrackbar.Location = new System.Drawing.Point(51, 57);
            this.CAGainTrackbar.Maximum = 8192;
            this.CAGainTrackbar.Minimum = -8192;
            this.CAGainTrackbar.Name = "CAGainTrackbar";
            this.CAGainTrackbar.Size = new System.Drawing.Size(132, 30);
            this.CAGainTrackbar.TabIndex = 25;
            this.CAGainTrackbar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.CAGainTrackbar.Scroll += new System.EventHandler(this.CAGainTrackbar_Scroll);
            // 
            // CAOffsettxb
            // 
            this.CAOffsettxb.Location = new System.Drawing.Point(151, 94);
            this.CAOffsettxb.Name = "CAOffsettxb";
            this.CAOffsettxb.Size = new System.Drawing.Size(64, 22);
            this.CAOffsettxb.TabIndex = 28;
            this.CAOffsettxb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CAOffsettxb.TextChanged += new System.EventHandler(this.CAOffsettxb_TextChanged);
            // 
            // CAOffsetTrackbar
            // 
            this.CAOffsetTrackbar.AutoSize = false;
            this.CAOffsetTrackbar.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
            this.CAOffsetTrackbar.LargeChange = 1;
            this.CAOffsetTrackbar.Location = new System.Drawing.Point(50, 128);
            this.CAOffsetTrackbar.Maximum = 256;
            this.CAOffsetTrackbar.Minimum = -255;
            this.CAOffsetTrackbar.Name = "CAOffsetTrackbar";
            this.CAOffsetTrackbar.Size = new System.Drawing.Size(132, 30);
            this.CAOffsetTrackbar.TabIndex = 26;
            this.CAOffsetTrackbar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.CAOffsetTrackbar.Value = 200;
            this.CAOffsetTrackbar.Scroll += new System.EventHandler(this.CAOffsetTrackbar_Scroll);
            // 
            // CAGaintxb
            // 
            this.CAGaintxb.Location = new System.Drawing.Point(150, 24);
            this.CAGaintxb.Name = "CAGaintxb";
            this.CAGaintxb.Size = new System.Drawing.Size(64, 22);
            this.CAGaintxb.TabIndex = 27;
            this.CAGaintxb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CAGaintxb.TextChanged += new System.EventHandler(this.CAGaintxb_TextChanged);

            //
            // SetAOIPanel
            //
            this.SetAOIPanel.Controls.Add(this.SetAOIGB);
            this.SetAOIPanel.Controls.Add(this.SetFOVGB);
            this.SetAOIPanel.Location = new System.Drawing.Point(-1, -1);
            this.SetAOIPanel.Name = "SetAOIPanel";
            this.SetAOIPanel.Size = new System.Drawing.Size(257, 602);
            this.SetAOIPanel.TabIndex = 16;
            this.SetAOIPanel.Visible = false;
            this.SetAOIGB.Controls.Add(this.AOI480RdBtn);
            this.SetAOIGB.Controls.Add(this.AOI1416RdBtn);
            this.SetAOIGB.Controls.Add(this.AOI2000RdBtn);
            this.SetAOIGB.Controls.Add(this.AOI1000RdBtn);
            this.SetAOIGB.Controls.Add(this.AOI580RdBtn);
            this.SetAOIGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetAOIGB.Location = new System.Drawing.Point(13, 11);
            this.SetAOIGB.Name = "SetAOIGB";
            this.SetAOIGB.Size = new System.Drawing.Size(228, 144);
            this.SetAOIGB.TabIndex = 5;
            this.SetAOIGB.TabStop = false;
            this.SetAOIGB.Text = "Set Camera AOI";
            //
            // AOI480RdBtn
            //
            this.AOI480RdBtn.AutoSize = true;
            this.AOI480RdBtn.Location = new System.Drawing.Point(16, 20);
            this.AOI480RdBtn.Name = "AOI480RdBtn";
            this.AOI480RdBtn.Size = new System.Drawing.Size(82, 20);
            this.AOI480RdBtn.TabIndex = 6;
            this.AOI480RdBtn.TabStop = true;
            this.AOI480RdBtn.Text = "480 X 480";
            this.AOI480RdBtn.UseVisualStyleBackColor = true;
            //
            // AOI1416RdBtn
            //
            this.AOI1416RdBtn.AutoSize = true;
            this.AOI1416RdBtn.Location = new System.Drawing.Point(16, 95);
            this.AOI1416RdBtn.Name = "AOI1416RdBtn";
            this.AOI1416RdBtn.Size = new System.Drawing.Size(96, 20);
            this.AOI1416RdBtn.TabIndex = 5;
            this.AOI1416RdBtn.TabStop = true;
            this.AOI1416RdBtn.Text = "1416 X 1416";
            this.AOI1416RdBtn.UseVisualStyleBackColor = true;
            //
            // AOI2000RdBtn
            //
            this.AOI2000RdBtn.AutoSize = true;
            this.AOI2000RdBtn.Location = new System.Drawing.Point(16, 119);
            this.AOI2000RdBtn.Name = "AOI2000RdBtn";
            this.AOI2000RdBtn.Size = new System.Drawing.Size(96, 20);
            this.AOI2000RdBtn.TabIndex = 2;
            this.AOI2000RdBtn.TabStop = true;
            this.AOI2000RdBtn.Text = "2052 X 2052";
            this.AOI2000RdBtn.UseVisualStyleBackColor = true;
            //
            // AOI1000RdBtn
            //
            this.AOI1000RdBtn.AutoSize = true;
            this.AOI1000RdBtn.Location = new System.Drawing.Point(16, 70);
            this.AOI1000RdBtn.Name = "AOI1000RdBtn";
            this.AOI1000RdBtn.Size = new System.Drawing.Size(96, 20);
            this.AOI1000RdBtn.TabIndex = 1;
            this.AOI1000RdBtn.TabStop = true;
            this.AOI1000RdBtn.Text = "1000 X 1000";
            this.AOI1000RdBtn.UseVisualStyleBackColor = true;
            //
            // AOI580RdBtn
            //
            this.AOI580RdBtn.AutoSize = true;
            this.AOI580RdBtn.Location = new System.Drawing.Point(16, 45);
            this.AOI580RdBtn.Name = "AOI580RdBtn";
            this.AOI580RdBtn.Size = new System.Drawing.Size(82, 20);
            this.AOI580RdBtn.TabIndex = 0;
            this.AOI580RdBtn.TabStop = true;
            this.AOI580RdBtn.Text = "580 X 580";
            this.AOI580RdBtn.UseVisualStyleBackColor = true;
            //
            // SetFOVGB
            //
            this.SetFOVGB.Controls.Add(this.cmbFOV);
            this.SetFOVGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.SetFOVGB.Location = new System.Drawing.Point(13, 12);
            this.SetFOVGB.Name = "SetFOVGB";
            this.SetFOVGB.Size = new System.Drawing.Size(228, 95);
            this.SetFOVGB.TabIndex = 135;
            this.SetFOVGB.TabStop = false;
            this.SetFOVGB.Text = "Set Camera AOI";
            //
            // cmbFOV
            //
            this.cmbFOV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFOV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.cmbFOV.FormattingEnabled = true;
            this.cmbFOV.Location = new System.Drawing.Point(16, 23);
            this.cmbFOV.Name = "cmbFOV";
            this.cmbFOV.Size = new System.Drawing.Size(199, 24);
            this.cmbFOV.TabIndex = 114;


            this.tpSetup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.tpSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpSetup.BackgroundImage")));
            this.tpSetup.Controls.Add(this.rdbSearchROI);
            this.tpSetup.Controls.Add(this.gbCrosshair);
            this.tpSetup.Controls.Add(this.rdbZoomROI);
            this.tpSetup.Controls.Add(this.rdbCrosshair);
            this.tpSetup.Location = new System.Drawing.Point(4, 4);
            this.tpSetup.Name = "tpSetup";
            this.tpSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tpSetup.Size = new System.Drawing.Size(259, 653);
            this.tpSetup.TabIndex = 5;
            this.tpSetup.Text = "tpSetup";
            this.tpSetup.UseVisualStyleBackColor = true;

            this.rdbSearchROI.AutoSize = true;
            this.rdbSearchROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbSearchROI.Location = new System.Drawing.Point(13, 55);
            this.rdbSearchROI.Name = "rdbSearchROI";
            this.rdbSearchROI.Size = new System.Drawing.Size(95, 20);
            this.rdbSearchROI.TabIndex = 112;
            this.rdbSearchROI.Text = "Search ROI";
            this.rdbSearchROI.UseVisualStyleBackColor = true;
            this.rdbSearchROI.CheckedChanged += new System.EventHandler(this.rdbSearchROI_CheckedChanged);

            this.gbCrosshair.Controls.Add(this.lblSetupCalibration);
            this.gbCrosshair.Controls.Add(this.lblCurrentCrosshair);
            this.gbCrosshair.Controls.Add(this.lblPreviousCrosshair);
            this.gbCrosshair.Controls.Add(this.btnDown);
            this.gbCrosshair.Controls.Add(this.btnUp);
            this.gbCrosshair.Controls.Add(this.btnLeft);
            this.gbCrosshair.Controls.Add(this.btnRight);
            this.gbCrosshair.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCrosshair.Location = new System.Drawing.Point(13, 115);
            this.gbCrosshair.Name = "gbCrosshair";
            this.gbCrosshair.Size = new System.Drawing.Size(232, 317);
            this.gbCrosshair.TabIndex = 106;
            this.gbCrosshair.TabStop = false;
            this.gbCrosshair.Text = "Crosshair";
            this.lblSetupCalibration.AutoSize = true;
            this.lblSetupCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetupCalibration.Location = new System.Drawing.Point(11, 33);
            this.lblSetupCalibration.Name = "lblSetupCalibration";
            this.lblSetupCalibration.Size = new System.Drawing.Size(78, 16);
            this.lblSetupCalibration.TabIndex = 103;
            this.lblSetupCalibration.Text = "Calibration :";
            this.lblCurrentCrosshair.AutoSize = true;
            this.lblCurrentCrosshair.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCrosshair.Location = new System.Drawing.Point(11, 136);
            this.lblCurrentCrosshair.Name = "lblCurrentCrosshair";
            this.lblCurrentCrosshair.Size = new System.Drawing.Size(71, 16);
            this.lblCurrentCrosshair.TabIndex = 98;
            this.lblCurrentCrosshair.Text = "Current      :";
            this.lblPreviousCrosshair.AutoSize = true;
            this.lblPreviousCrosshair.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviousCrosshair.Location = new System.Drawing.Point(11, 87);
            this.lblPreviousCrosshair.Name = "lblPreviousCrosshair";
            this.lblPreviousCrosshair.Size = new System.Drawing.Size(70, 16);
            this.lblPreviousCrosshair.TabIndex = 97;
            this.lblPreviousCrosshair.Text = "Previous  :";
            this.btnDown.AutoSize = true;
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.Location = new System.Drawing.Point(100, 260);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(38, 38);
            this.btnDown.TabIndex = 96;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.btnUp.AutoSize = true;
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new System.Drawing.Point(100, 200);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(38, 38);
            this.btnUp.TabIndex = 93;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            this.btnLeft.AutoSize = true;
            this.btnLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnLeft.Image")));
            this.btnLeft.Location = new System.Drawing.Point(57, 228);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(38, 38);
            this.btnLeft.TabIndex = 95;
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            this.btnRight.AutoSize = true;
            this.btnRight.Image = ((System.Drawing.Image)(resources.GetObject("btnRight.Image")));
            this.btnRight.Location = new System.Drawing.Point(143, 228);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(38, 38);
            this.btnRight.TabIndex = 94;
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            this.rdbZoomROI.AutoSize = true;
            this.rdbZoomROI.Checked = true;
            this.rdbZoomROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbZoomROI.Location = new System.Drawing.Point(13, 26);
            this.rdbZoomROI.Name = "rdbZoomROI";
            this.rdbZoomROI.Size = new System.Drawing.Size(87, 20);
            this.rdbZoomROI.TabIndex = 105;
            this.rdbZoomROI.TabStop = true;
            this.rdbZoomROI.Text = "Zoom ROI";
            this.rdbZoomROI.UseVisualStyleBackColor = true;
            this.rdbZoomROI.CheckedChanged += new System.EventHandler(this.rdbZoomROI_CheckedChanged);
            this.rdbCrosshair.AutoSize = true;
            this.rdbCrosshair.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbCrosshair.Location = new System.Drawing.Point(13, 84);
            this.rdbCrosshair.Name = "rdbCrosshair";
            this.rdbCrosshair.Size = new System.Drawing.Size(83, 20);
            this.rdbCrosshair.TabIndex = 104;
            this.rdbCrosshair.Text = "Crosshair";
            this.rdbCrosshair.UseVisualStyleBackColor = true;
            this.rdbCrosshair.CheckedChanged += new System.EventHandler(this.rdbCrosshair_CheckedChanged);
            this.OpenCalibrationDialog.DefaultExt = "clb";
            this.OpenCalibrationDialog.FileName = "*.clb";
            this.OpenCalibrationDialog.Filter = "Calibration Files (*.clb)|*.clb";
            this.OpenCalibrationDialog.InitialDirectory = "D:\\Calibration";
            this.OpenCalibrationDialog.FileOk +=
                new System.ComponentModel.CancelEventHandler(this.OpenCalibrationDialog_FileOk);
            this.SaveCalibrationDialog.DefaultExt = "clb";
            this.SaveCalibrationDialog.FileName = "*.clb";
            this.SaveCalibrationDialog.Filter = "Calibration Files (*.clb)|*.clb";
            this.SaveCalibrationDialog.InitialDirectory = "D:\\Calibration";
            this.SaveCalibrationDialog.FileOk +=
                new System.ComponentModel.CancelEventHandler(this.SaveCalibrationDialog_FileOk);

            this.UpdateTimer.Interval = 50;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.InfoTabControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(850, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(265, 661);
            this.panel1.TabIndex = 43;
            //
            // ImageListTree
            //
            this.ImageListTree.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListTree.ImageStream")));
            this.ImageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListTree.Images.SetKeyName(0, "Red.png");
            this.ImageListTree.Images.SetKeyName(1, "Green.png");

            //
            // ZoomGroupBox
            //
            this.ZoomGroupBox.Controls.Add(this.btnZoomIn);
            this.ZoomGroupBox.Controls.Add(this.ZoomLbl);
            this.ZoomGroupBox.Controls.Add(this.btnZoomOut);
            this.ZoomGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZoomGroupBox.Location = new System.Drawing.Point(685, 400);
            this.ZoomGroupBox.Name = "ZoomGroupBox";
            this.ZoomGroupBox.Size = new System.Drawing.Size(87, 180);
            this.ZoomGroupBox.TabIndex = 103;
            this.ZoomGroupBox.TabStop = false;
            this.ZoomGroupBox.Text = "Zoom";
            //
            // btnZoomIn
            //
            this.btnZoomIn.Image = global::IPK.Properties.Resources.Zoom_In_3_32;
            this.btnZoomIn.Location = new System.Drawing.Point(23, 64);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(40, 43);
            this.btnZoomIn.TabIndex = 86;
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            //
            // ZoomLbl
            //
            this.ZoomLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ZoomLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZoomLbl.Location = new System.Drawing.Point(11, 19);
            this.ZoomLbl.Name = "ZoomLbl";
            this.ZoomLbl.Size = new System.Drawing.Size(70, 36);
            this.ZoomLbl.TabIndex = 88;
            this.ZoomLbl.Text = "1X";
            this.ZoomLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnZoomOut
            //
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.Location = new System.Drawing.Point(25, 121);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(38, 43);
            this.btnZoomOut.TabIndex = 87;
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // PicBoxPanel
            // 
            this.PicBoxPanel.AutoScroll = true;
            this.PicBoxPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PicBoxPanel.Controls.Add(this.RedrawPicBox);
            this.PicBoxPanel.Location = new System.Drawing.Point(99, 2);
            this.PicBoxPanel.Name = "PicBoxPanel";
            this.PicBoxPanel.Size = new System.Drawing.Size(580, 580);
            this.PicBoxPanel.TabIndex = 104;
            // 
            // RedrawPicBox
            // 
            this.RedrawPicBox.Cursor = System.Windows.Forms.Cursors.Cross;
            this.RedrawPicBox.Location = new System.Drawing.Point(0, 0);
            this.RedrawPicBox.Name = "RedrawPicBox";
            this.RedrawPicBox.Size = new System.Drawing.Size(580, 580);
            this.RedrawPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.RedrawPicBox.TabIndex = 41;
            this.RedrawPicBox.TabStop = false;
            this.RedrawPicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.RedrawPicBox_Paint);
            this.RedrawPicBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RedrawPicBox_MouseClick);
            this.RedrawPicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RedrawPicBox_MouseDown);
            this.RedrawPicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RedrawPicBox_MouseMove);
            this.RedrawPicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RedrawPicBox_MouseUp);

            //
            // TBTimer
            //
            this.TBTimer.Interval = 10;
            this.TBTimer.Tick += new System.EventHandler(this.TBTimer_Tick);
            //
            // DisplayGroupBox
            //
            this.DisplayGroupBox.Controls.Add(this.Display2ndRdButton);
            this.DisplayGroupBox.Controls.Add(this.Display1stRdButton);
            this.DisplayGroupBox.Controls.Add(this.DisplayContamRdButton);
            this.DisplayGroupBox.Controls.Add(this.DisplayChipRdButton);
            this.DisplayGroupBox.Controls.Add(this.DisplayNormalRdButton);
            this.DisplayGroupBox.Controls.Add(this.DisplayCrackRdButton);
            this.DisplayGroupBox.Controls.Add(this.DisplayMarkingRdButton);
            this.DisplayGroupBox.Location = new System.Drawing.Point(683, 201);
            this.DisplayGroupBox.Name = "DisplayGroupBox";
            this.DisplayGroupBox.Size = new System.Drawing.Size(96, 188);
            this.DisplayGroupBox.
                TabIndex = 286;
            this.DisplayGroupBox.TabStop = false;
            this.DisplayGroupBox.Text = "Display";
            // 
            // Display2ndRdButton
            // 
            this.Display2ndRdButton.AutoSize = true;
            this.Display2ndRdButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Display2ndRdButton.Location = new System.Drawing.Point(6, 157);
            this.Display2ndRdButton.Name = "Display2ndRdButton";
            this.Display2ndRdButton.Size = new System.Drawing.Size(72, 20);
            this.Display2ndRdButton.TabIndex = 52;
            this.Display2ndRdButton.Text = "MISC_2";
            this.Display2ndRdButton.UseVisualStyleBackColor = true;
            this.Display2ndRdButton.CheckedChanged += new System.EventHandler(this.Display2ndRdButton_CheckedChanged);
            // 
            // Display1stRdButton
            // 
            this.Display1stRdButton.AutoSize = true;
            this.Display1stRdButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Display1stRdButton.Location = new System.Drawing.Point(6, 135);
            this.Display1stRdButton.Name = "Display1stRdButton";
            this.Display1stRdButton.Size = new System.Drawing.Size(72, 20);
            this.Display1stRdButton.TabIndex = 51;
            this.Display1stRdButton.Text = "MISC_1";
            this.Display1stRdButton.UseVisualStyleBackColor = true;
            this.Display1stRdButton.CheckedChanged += new System.EventHandler(this.Display1stRdButton_CheckedChanged);
            // 
            // DisplayContamRdButton
            // 
            this.DisplayContamRdButton.AutoSize = true;
            this.DisplayContamRdButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayContamRdButton.Location = new System.Drawing.Point(6, 113);
            this.DisplayContamRdButton.Name = "DisplayContamRdButton";
            this.DisplayContamRdButton.Size = new System.Drawing.Size(72, 20);
            this.DisplayContamRdButton.TabIndex = 46;
            this.DisplayContamRdButton.Text = "Contam";
            this.DisplayContamRdButton.UseVisualStyleBackColor = true;
            this.DisplayContamRdButton.CheckedChanged += new System.EventHandler(this.DisplayContamRdButton_CheckedChanged);
            //
            // DisplayChipRdButton
            //
            this.DisplayChipRdButton.AutoSize = true;
            this.DisplayChipRdButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayChipRdButton.Location = new System.Drawing.Point(6, 67);
            this.DisplayChipRdButton.Name = "DisplayChipRdButton";
            this.DisplayChipRdButton.Size = new System.Drawing.Size(53, 20);
            this.DisplayChipRdButton.TabIndex = 40;
            this.DisplayChipRdButton.Text = "Chip";
            this.DisplayChipRdButton.UseVisualStyleBackColor = true;
            this.DisplayChipRdButton.CheckedChanged += new System.EventHandler(this.DisplayChipRdButton_CheckedChanged);
            // 
            // DisplayNormalRdButton
            //
            this.DisplayNormalRdButton.AutoSize = true;
            this.DisplayNormalRdButton.Checked = true;
            this.DisplayNormalRdButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayNormalRdButton.Location = new System.Drawing.Point(5, 21);
            this.DisplayNormalRdButton.Name = "DisplayNormalRdButton";
            this.DisplayNormalRdButton.Size = new System.Drawing.Size(49, 20);
            this.DisplayNormalRdButton.TabIndex = 40;
            this.DisplayNormalRdButton.TabStop = true;
            this.DisplayNormalRdButton.Text = "Unit";
            this.DisplayNormalRdButton.UseVisualStyleBackColor = true;
            this.DisplayNormalRdButton.CheckedChanged +=
                new System.EventHandler(this.DisplayNormalRdButton_CheckedChanged);
            // 
            // DisplayCrackRdButton
            // 
            this.DisplayCrackRdButton.AutoSize = true;
            this.DisplayCrackRdButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayCrackRdButton.Location = new System.Drawing.Point(6, 90);
            this.DisplayCrackRdButton.Name = "DisplayCrackRdButton";
            this.DisplayCrackRdButton.Size = new System.Drawing.Size(61, 20);
            this.DisplayCrackRdButton.TabIndex = 39;
            this.DisplayCrackRdButton.Text = "Crack";
            this.DisplayCrackRdButton.UseVisualStyleBackColor = true;
            this.DisplayCrackRdButton.CheckedChanged += new System.EventHandler(this.DisplayCrackRdButton_CheckedChanged);
            //
            // DisplayMarkingRdButton
            //
            this.DisplayMarkingRdButton.AutoSize = true;
            this.DisplayMarkingRdButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayMarkingRdButton.Location = new System.Drawing.Point(5, 43);
            this.DisplayMarkingRdButton.Name = "DisplayMarkingRdButton";
            this.DisplayMarkingRdButton.Size = new System.Drawing.Size(74, 20);
            this.DisplayMarkingRdButton.TabIndex = 39;
            this.DisplayMarkingRdButton.Text = "Marking";
            this.DisplayMarkingRdButton.UseVisualStyleBackColor = true;
            this.DisplayMarkingRdButton.CheckedChanged +=
                new System.EventHandler(this.DisplayMarkingRdButton_CheckedChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackgroundImage = global::IPK.Properties.Resources.back;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.GrabTSbtn,
                this.LiveTSbtn,
                this.toolStripSeparator2,
                this.FunctionTSDDB,
                this.Process2ndTSbtn,
                this.toolStripSeparator1,
                this.LearnTSBtn,
                this.LearnEmptyTSBtn,
                this.PinOrientationTSB,
                this.TeachDieSizeTSBtn,
                this.LearnEdgeTSBtn,
                this.LearnSamplingTsBtn,
                this.LearnMarkingTSBtn,
                this.AutoSearchTSBtn,
                this.RepeatabilityTSBtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 591);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(780, 70);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // GrabTSbtn
            //
            this.GrabTSbtn.AutoSize = false;
            this.GrabTSbtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrabTSbtn.Image = ((System.Drawing.Image)(resources.GetObject("GrabTSbtn.Image")));
            this.GrabTSbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.GrabTSbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GrabTSbtn.Name = "GrabTSbtn";
            this.GrabTSbtn.Size = new System.Drawing.Size(70, 70);
            this.GrabTSbtn.Text = "Grab";
            this.GrabTSbtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.GrabTSbtn.Click += new System.EventHandler(this.GrabTSbtn_Click);
            // 
            // LiveTSbtn
            // 
            this.LiveTSbtn.AutoSize = false;
            this.LiveTSbtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LiveTSbtn.Image = ((System.Drawing.Image)(resources.GetObject("LiveTSbtn.Image")));
            this.LiveTSbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.LiveTSbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LiveTSbtn.Name = "LiveTSbtn";
            this.LiveTSbtn.Size = new System.Drawing.Size(70, 70);
            this.LiveTSbtn.Text = "Live";
            this.LiveTSbtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.LiveTSbtn.Click += new System.EventHandler(this.LiveTSbtn_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 70);
            //
            // FunctionTSDDB
            //
            this.FunctionTSDDB.AutoSize = false;
            this.FunctionTSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ProductionTSMI,
                this.ProductionTrailerTSMI});
            this.FunctionTSDDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FunctionTSDDB.Image = ((System.Drawing.Image)(resources.GetObject("FunctionTSDDB.Image")));
            this.FunctionTSDDB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FunctionTSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FunctionTSDDB.Name = "FunctionTSDDB";
            this.FunctionTSDDB.Size = new System.Drawing.Size(120, 70);
            this.FunctionTSDDB.Text = "Inspection";
            this.FunctionTSDDB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FunctionTSDDB.ButtonClick += new System.EventHandler(this.FunctionTSDDB_ButtonClick);
            // 
            // ProductionTSMI
            // 
            this.ProductionTSMI.Image = ((System.Drawing.Image)(resources.GetObject("ProductionTSMI.Image")));
            this.ProductionTSMI.Name = "ProductionTSMI";
            this.ProductionTSMI.Size = new System.Drawing.Size(186, 22);
            this.ProductionTSMI.Text = "Inspection";
            this.ProductionTSMI.Click += new System.EventHandler(this.ProductionTSMI_Click);
            //
            // ProductionTrailerTSMI
            //
            this.ProductionTrailerTSMI.Image = ((System.Drawing.Image)(resources.GetObject("ProductionTrailerTSMI.Image")));
            this.ProductionTrailerTSMI.Name = "ProductionTrailerTSMI";
            this.ProductionTrailerTSMI.Size = new System.Drawing.Size(186, 22);
            this.ProductionTrailerTSMI.Text = "Inspection (Trailer)";
            this.ProductionTrailerTSMI.Click += new System.EventHandler(this.ProductionTrailerTSMI_Click);
            // 
            // Process2ndTSbtn
            //
            this.Process2ndTSbtn.AutoSize = false;
            this.Process2ndTSbtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Process2ndTSbtn.Image = ((System.Drawing.Image)(resources.GetObject("Process2ndTSbtn.Image")));
            this.Process2ndTSbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Process2ndTSbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Process2ndTSbtn.Name = "Process2ndTSbtn";
            this.Process2ndTSbtn.Size = new System.Drawing.Size(90, 70);
            this.Process2ndTSbtn.Text = "ReTest";
            this.Process2ndTSbtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Process2ndTSbtn.Visible = false;
            this.Process2ndTSbtn.Click += new System.EventHandler(this.Process2ndTSbtn_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 70);
            // 
            // LearnTSBtn
            //
            this.LearnTSBtn.AutoSize = false;
            this.LearnTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LearnTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("LearnTSBtn.Image")));
            this.LearnTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.LearnTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LearnTSBtn.Name = "LearnTSBtn";
            this.LearnTSBtn.Size = new System.Drawing.Size(90, 70);
            this.LearnTSBtn.Text = "Learn Unit";
            this.LearnTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.LearnTSBtn.Click += new System.EventHandler(this.LearnTSBtn_Click);
            // 
            // LearnEmptyTSBtn
            //
            this.LearnEmptyTSBtn.AutoSize = false;
            this.LearnEmptyTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LearnEmptyTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("LearnEmptyTSBtn.Image")));
            this.LearnEmptyTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.LearnEmptyTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LearnEmptyTSBtn.Name = "LearnEmptyTSBtn";
            this.LearnEmptyTSBtn.Size = new System.Drawing.Size(120, 70);
            this.LearnEmptyTSBtn.Text = "Learn Empty Pocket";
            this.LearnEmptyTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.LearnEmptyTSBtn.Click += new System.EventHandler(this.LearnEmptyTSBtn_Click);
            // 
            // PinOrientationTSB
            // 
            this.PinOrientationTSB.AutoSize = false;
            this.PinOrientationTSB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PinOrientationTSB.Image = ((System.Drawing.Image)(resources.GetObject("PinOrientationTSB.Image")));
            this.PinOrientationTSB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PinOrientationTSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PinOrientationTSB.Name = "PinOrientationTSB";
            this.PinOrientationTSB.Size = new System.Drawing.Size(120, 70);
            this.PinOrientationTSB.Text = "Learn Orientation";
            this.PinOrientationTSB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.PinOrientationTSB.Click += new System.EventHandler(this.PinOrientationTSB_Click);
            // 
            // TeachDieSizeTSBtn
            //
            this.TeachDieSizeTSBtn.AutoSize = false;
            this.TeachDieSizeTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TeachDieSizeTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("TeachDieSizeTSBtn.Image")));
            this.TeachDieSizeTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TeachDieSizeTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TeachDieSizeTSBtn.Name = "TeachDieSizeTSBtn";
            this.TeachDieSizeTSBtn.Size = new System.Drawing.Size(90, 70);
            this.TeachDieSizeTSBtn.Text = "Teach Die Size";
            this.TeachDieSizeTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TeachDieSizeTSBtn.Visible = false;
            this.TeachDieSizeTSBtn.Click += new System.EventHandler(this.TeachDieSizeTSBtn_Click);
            // 
            // LearnEdgeTSBtn
            //
            this.LearnEdgeTSBtn.AutoSize = false;
            this.LearnEdgeTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LearnEdgeTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("LearnEdgeTSBtn.Image")));
            this.LearnEdgeTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.LearnEdgeTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LearnEdgeTSBtn.Name = "LearnEdgeTSBtn";
            this.LearnEdgeTSBtn.Size = new System.Drawing.Size(90, 70);
            this.LearnEdgeTSBtn.Text = "Learn Edge";
            this.LearnEdgeTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.LearnEdgeTSBtn.Visible = false;
            this.LearnEdgeTSBtn.Click += new System.EventHandler(this.LearnEdgeTSBtn_Click);
            //
            // LearnSamplingTsBtn
            //
            this.LearnSamplingTsBtn.AutoSize = false;
            this.LearnSamplingTsBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LearnSamplingTsBtn.Image = ((System.Drawing.Image)(resources.GetObject("LearnSamplingTsBtn.Image")));
            this.LearnSamplingTsBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.LearnSamplingTsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LearnSamplingTsBtn.Name = "LearnSamplingTsBtn";
            this.LearnSamplingTsBtn.Size = new System.Drawing.Size(100, 70);
            this.LearnSamplingTsBtn.Text = "Learn Sampling";
            this.LearnSamplingTsBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.LearnSamplingTsBtn.Visible = false;
            this.LearnSamplingTsBtn.Click += new System.EventHandler(this.LearnSamplingTsBtn_Click);
            // 
            // LearnMarkingTSBtn
            // 
            this.LearnMarkingTSBtn.AutoSize = false;
            this.LearnMarkingTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LearnMarkingTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("LearnMarkingTSBtn.Image")));
            this.LearnMarkingTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.LearnMarkingTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LearnMarkingTSBtn.Name = "LearnMarkingTSBtn";
            this.LearnMarkingTSBtn.Size = new System.Drawing.Size(100, 70);
            this.LearnMarkingTSBtn.Text = "Learn Marking";
            this.LearnMarkingTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.LearnMarkingTSBtn.Click += new System.EventHandler(this.LearnMarkingTSBtn_Click);
            // 
            // AutoSearchTSBtn
            //
            this.AutoSearchTSBtn.AutoSize = false;
            this.AutoSearchTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutoSearchTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AutoSearchTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AutoSearchTSBtn.Name = "AutoSearchTSBtn";
            this.AutoSearchTSBtn.Size = new System.Drawing.Size(80, 70);
            this.AutoSearchTSBtn.Text = "Auto Search";
            this.AutoSearchTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AutoSearchTSBtn.Click += new System.EventHandler(this.AutoSearchTSBtn_Click);
            //
            // RepeatabilityTSBtn
            //
            this.RepeatabilityTSBtn.AutoSize = false;
            this.RepeatabilityTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RepeatabilityTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RepeatabilityTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RepeatabilityTSBtn.Name = "RepeatabilityTSBtn";
            this.RepeatabilityTSBtn.Size = new System.Drawing.Size(80, 70);
            this.RepeatabilityTSBtn.Text = "Repeatability";
            this.RepeatabilityTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.RepeatabilityTSBtn.Click += new System.EventHandler(this.RepeatabilityTSBtn_Click);
            // 
            // FunctionToolStrip
            // 
            this.FunctionToolStrip.AutoSize = false;
            this.FunctionToolStrip.BackgroundImage = global::IPK.Properties.Resources.back;
            this.FunctionToolStrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.FunctionToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.FunctionToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CalibrationTSBtn,
            this.SettingTSBtn,
            this.CameraTSBtn,
            this.SetupTSBtn,
            this.InspectionSettingTSBtn,
            this.FailCategoriesTSBtn,
            this.TSSAutorun,
            this.StepManualTSBtn,
            this.ManualTSBtn,
            this.AutorunTSBtn,
            this.StopTSBtn});
            this.FunctionToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.FunctionToolStrip.Location = new System.Drawing.Point(780, 0);
            this.FunctionToolStrip.Name = "FunctionToolStrip";
            this.FunctionToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.FunctionToolStrip.Size = new System.Drawing.Size(70, 661);
            this.FunctionToolStrip.TabIndex = 0;
            this.FunctionToolStrip.Text = "FunctionToolStrip";
            // 
            // CalibrationTSBtn
            // 
            this.CalibrationTSBtn.AutoSize = false;
            this.CalibrationTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrationTSBtn.Image = ((global::System.Drawing.Image)(resources.GetObject("CalibrationTSBtn.Image")));
            this.CalibrationTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CalibrationTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CalibrationTSBtn.Name = "CalibrationTSBtn";
            this.CalibrationTSBtn.Size = new System.Drawing.Size(70, 70);
            this.CalibrationTSBtn.Text = "Calibration";
            this.CalibrationTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.CalibrationTSBtn.Click += new System.EventHandler(this.CalibrationTSBtn_Click);
            // 
            // SettingTSBtn
            // 
            this.SettingTSBtn.AutoSize = false;
            this.SettingTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SettingTSBtn.Image = ((global::System.Drawing.Image)(resources.GetObject("SettingTSBtn.Image")));
            this.SettingTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SettingTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SettingTSBtn.Name = "SettingTSBtn";
            this.SettingTSBtn.Size = new System.Drawing.Size(70, 70);
            this.SettingTSBtn.Text = "Setting";
            this.SettingTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SettingTSBtn.Click += new System.EventHandler(this.SettingTSBtn_Click);
            // 
            // CameraTSBtn
            // 
            this.CameraTSBtn.AutoSize = false;
            this.CameraTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CameraTSBtn.Image = ((global::System.Drawing.Image)(resources.GetObject("CameraTSBtn.Image")));
            this.CameraTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CameraTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CameraTSBtn.Name = "CameraTSBtn";
            this.CameraTSBtn.Size = new System.Drawing.Size(70, 70);
            this.CameraTSBtn.Text = "Camera";
            this.CameraTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.CameraTSBtn.Click += new System.EventHandler(this.CameraTSBtn_Click);
            // 
            // SetupTSBtn
            //
            this.SetupTSBtn.AutoSize = false;
            this.SetupTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetupTSBtn.Image = ((global::System.Drawing.Image)(resources.GetObject("SetupTSBtn.Image")));
            this.SetupTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SetupTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetupTSBtn.Name = "SetupTSBtn";
            this.SetupTSBtn.Size = new System.Drawing.Size(70, 70);
            this.SetupTSBtn.Text = "Setup";
            this.SetupTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SetupTSBtn.Click += new System.EventHandler(this.SetupTSBtn_Click);
            // 
            // InspectionSettingTSBtn
            // 
            this.InspectionSettingTSBtn.AutoSize = false;
            this.InspectionSettingTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InspectionSettingTSBtn.Image = global::IPK.Properties.Resources.Crystal_Clear_app_kservices;
            this.InspectionSettingTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.InspectionSettingTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InspectionSettingTSBtn.Name = "InspectionSettingTSBtn";
            this.InspectionSettingTSBtn.Size = new System.Drawing.Size(70, 70);
            this.InspectionSettingTSBtn.Text = "Inp.Setting";
            this.InspectionSettingTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.InspectionSettingTSBtn.Visible = false;
            this.InspectionSettingTSBtn.Click += new System.EventHandler(this.InspectionSettingTSBtn_Click);
            // 
            // FailCategoriesTSBtn
            //
            this.FailCategoriesTSBtn.AutoSize = false;
            this.FailCategoriesTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FailCategoriesTSBtn.Image = global::IPK.Properties.Resources.Crystal_Clear_app_kservices;
            this.FailCategoriesTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FailCategoriesTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FailCategoriesTSBtn.Name = "FailCategoriesTSBtn";
            this.FailCategoriesTSBtn.Size = new System.Drawing.Size(70, 70);
            this.FailCategoriesTSBtn.Text = "Fail Cat.";
            this.FailCategoriesTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FailCategoriesTSBtn.Visible = false;
            this.FailCategoriesTSBtn.Click += new System.EventHandler(this.FailCategoriesTSBtn_Click);
            // 
            // Tool Strip Separator
            //
            this.TSSAutorun.Name = "TSSAutorun";
            this.TSSAutorun.Size = new System.Drawing.Size(68, 6);
            // 
            // StepManualTSBtn
            // 
            this.StepManualTSBtn.AutoSize = false;
            this.StepManualTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StepManualTSBtn.Image = ((global::System.Drawing.Image)(resources.GetObject("StepManualTSBtn.Image")));
            this.StepManualTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.StepManualTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StepManualTSBtn.Name = "StepManualTSBtn";
            this.StepManualTSBtn.Size = new System.Drawing.Size(70, 70);
            this.StepManualTSBtn.Text = "Manual";
            this.StepManualTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.StepManualTSBtn.Click += new System.EventHandler(this.StepManualTSBtn_Click);
            // 
            // ManualTSBtn
            // 
            this.ManualTSBtn.AutoSize = false;
            this.ManualTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ManualTSBtn.Image = ((global::System.Drawing.Image)(resources.GetObject("ManualTSBtn.Image")));
            this.ManualTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ManualTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ManualTSBtn.Name = "ManualTSBtn";
            this.ManualTSBtn.Size = new System.Drawing.Size(70, 70);
            this.ManualTSBtn.Text = "Manual";
            this.ManualTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ManualTSBtn.Click += new System.EventHandler(this.ManualTSBtn_Click);
            // 
            // AutorunTSBtn
            // 
            this.AutorunTSBtn.AutoSize = false;
            this.AutorunTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
