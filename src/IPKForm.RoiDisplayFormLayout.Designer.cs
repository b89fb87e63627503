using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VisionCommon;



using Euresys.Open_eVision_1_2;
using VisionCommon.Interface;
using ChippingCommon;
using SRMControl;



namespace IPK
{
    public partial class IPKForm : Form , IVisionModule
    {
        #region UI
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPKForm));
            this.AutorunTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("AutorunTSBtn.Image")));
            this.AutorunTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AutorunTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AutorunTSBtn.Name = "AutorunTSBtn";
            this.AutorunTSBtn.Size = new System.Drawing.Size(70, 70);
            this.AutorunTSBtn.Text = "Autorun";
            this.AutorunTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AutorunTSBtn.Click += new System.EventHandler(this.AutorunTSBtn_Click);
            // 
            // StopTSBtn
            // 
            this.StopTSBtn.AutoSize = false;
            this.StopTSBtn.Enabled = false;
            this.StopTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("StopTSBtn.Image")));
            this.StopTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.StopTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StopTSBtn.Name = "StopTSBtn";
            this.StopTSBtn.Size = new System.Drawing.Size(70, 70);
            this.StopTSBtn.Text = "Stop";
            this.StopTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.StopTSBtn.Click += new System.EventHandler(this.StopTSBtn_Click);

            this.gbColorInfo.Controls.Add(this.lblExtraMarkROI);
            this.gbColorInfo.Controls.Add(this.lblMarkCompROI);
            this.gbColorInfo.Controls.Add(this.lblChipOutROI);
            this.gbColorInfo.Controls.Add(this.lblContamROI);
            this.gbColorInfo.Controls.Add(this.lblCrackROI);
            this.gbColorInfo.Controls.Add(this.lblChipInROI);
            this.gbColorInfo.Location = new System.Drawing.Point(2, 201);
            this.gbColorInfo.Name = "gbColorInfo";
            this.gbColorInfo.Size = new System.Drawing.Size(91, 172);
            this.gbColorInfo.TabIndex = 290;
            this.gbColorInfo.TabStop = false;
            this.gbColorInfo.Text = "Color Info";
            // 
            // lblExtraMarkROI
            // 
            this.lblExtraMarkROI.AutoSize = true;
            this.lblExtraMarkROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtraMarkROI.ForeColor = System.Drawing.Color.Purple;
            this.lblExtraMarkROI.Location = new System.Drawing.Point(6, 133);
            this.lblExtraMarkROI.Name = "lblExtraMarkROI";
            this.lblExtraMarkROI.Size = new System.Drawing.Size(68, 13);
            this.lblExtraMarkROI.TabIndex = 145;
            this.lblExtraMarkROI.Text = "Extra Mark";
            // 
            // lblMarkCompROI
            // 
            this.lblMarkCompROI.AutoSize = true;
            this.lblMarkCompROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarkCompROI.ForeColor = System.Drawing.Color.Plum;
            this.lblMarkCompROI.Location = new System.Drawing.Point(5, 109);
            this.lblMarkCompROI.Name = "lblMarkCompROI";
            this.lblMarkCompROI.Size = new System.Drawing.Size(74, 13);
            this.lblMarkCompROI.TabIndex = 144;
            this.lblMarkCompROI.Text = "Mark Comp.";
            // 
            // lblChipOutROI
            // 
            this.lblChipOutROI.AutoSize = true;
            this.lblChipOutROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChipOutROI.ForeColor = System.Drawing.Color.Yellow;
            this.lblChipOutROI.Location = new System.Drawing.Point(5, 88);
            this.lblChipOutROI.Name = "lblChipOutROI";
            this.lblChipOutROI.Size = new System.Drawing.Size(54, 13);
            this.lblChipOutROI.TabIndex = 143;
            this.lblChipOutROI.Text = "Chip out";
            // 
            // lblContamROI
            // 
            this.lblContamROI.AutoSize = true;
            this.lblContamROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContamROI.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblContamROI.Location = new System.Drawing.Point(5, 45);
            this.lblContamROI.Name = "lblContamROI";
            this.lblContamROI.Size = new System.Drawing.Size(49, 13);
            this.lblContamROI.TabIndex = 142;
            this.lblContamROI.Text = "Contam";
            // 
            // lblCrackROI
            // 
            this.lblCrackROI.AutoSize = true;
            this.lblCrackROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrackROI.ForeColor = System.Drawing.Color.Green;
            this.lblCrackROI.Location = new System.Drawing.Point(5, 67);
            this.lblCrackROI.Name = "lblCrackROI";
            this.lblCrackROI.Size = new System.Drawing.Size(40, 13);
            this.lblCrackROI.TabIndex = 140;
            this.lblCrackROI.Text = "Crack";
            // 
            // lblChipInROI
            // 
            this.lblChipInROI.AutoSize = true;
            this.lblChipInROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChipInROI.ForeColor = System.Drawing.Color.Red;
            this.lblChipInROI.Location = new System.Drawing.Point(5, 25);
            this.lblChipInROI.Name = "lblChipInROI";
            this.lblChipInROI.Size = new System.Drawing.Size(47, 13);
            this.lblChipInROI.TabIndex = 138;
            this.lblChipInROI.Text = "Chip In";


            // 
            // gbROIDisplay
            // 
            this.gbROIDisplay.Controls.Add(this.clbDisplayROIMark);
            this.gbROIDisplay.Controls.Add(this.clbDisplayROICosmetic);
            this.gbROIDisplay.Location = new System.Drawing.Point(683, 10);
            this.gbROIDisplay.Name = "gbROIDisplay";
            this.gbROIDisplay.Size = new System.Drawing.Size(95, 115);
            this.gbROIDisplay.TabIndex = 291;
            this.gbROIDisplay.TabStop = false;
            this.gbROIDisplay.Text = "ROI Display";
            // 
            // clbDisplayROIMark
            // 
            this.clbDisplayROIMark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.clbDisplayROIMark.CheckOnClick = true;
            this.clbDisplayROIMark.FormattingEnabled = true;
            this.clbDisplayROIMark.Items.AddRange(new object[] {
            "Mark Comp.",
            "Extra Mark"});
            this.clbDisplayROIMark.Location = new System.Drawing.Point(6, 81);
            this.clbDisplayROIMark.Name = "clbDisplayROIMark";
            this.clbDisplayROIMark.Size = new System.Drawing.Size(83, 34);
            this.clbDisplayROIMark.TabIndex = 1;
            this.clbDisplayROIMark.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbDisplayROIMark_MouseUp);
            // 
            // clbDisplayROICosmetic
            // 
            this.clbDisplayROICosmetic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.clbDisplayROICosmetic.CheckOnClick = true;
            this.clbDisplayROICosmetic.FormattingEnabled = true;
            this.clbDisplayROICosmetic.Items.AddRange(new object[] {
            "Chip In",
            "Chip out",
            "Contam",
            "Crack"});
            this.clbDisplayROICosmetic.Location = new System.Drawing.Point(6, 15);
            this.clbDisplayROICosmetic.Name = "clbDisplayROICosmetic";
            this.clbDisplayROICosmetic.Size = new System.Drawing.Size(83, 64);
            this.clbDisplayROICosmetic.TabIndex = 0;
            this.clbDisplayROICosmetic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbDisplayROICosmetic_MouseUp);

            // 
            // IPKForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1115, 661);
            this.ControlBox = false;
            this.Controls.Add(this.gbROIDisplay);
            this.Controls.Add(this.gbColorInfo);
            this.Controls.Add(this.DisplayGroupBox);
            this.Controls.Add(this.ZoomGroupBox);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.FunctionToolStrip);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PicBoxPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "IPKForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Vision 2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Vision4BForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Vision4BForm_FormClosed);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Vision4BForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Vision4BForm_DragEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Vision4BForm_Paint);
            this.InfoTabControl.ResumeLayout(false);
            this.SettingPage.ResumeLayout(false);
            this.tcSetting.ResumeLayout(false);
            this.tpSettingMain.ResumeLayout(false);
            this.tpSettingMain.PerformLayout();
            this.MainSettingPanel.ResumeLayout(false);
            this.gbMarkInspection.ResumeLayout(false);
            this.gbMarkInspection.PerformLayout();
            this.panelExtraMark.ResumeLayout(false);
            this.panelExtraMark.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbExtraMarkThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbMarkingThreshold)).EndInit();
            this.gbSurfaceInspection.ResumeLayout(false);
            this.gbSurfaceInspection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CrackThresholdTB)).EndInit();
            this.gbGlobalSettings.ResumeLayout(false);
            this.gbGlobalSettings.PerformLayout();
            this.ContaminationGB.ResumeLayout(false);
            this.ContaminationGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContamThresholdTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CWThresholdTB)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.OrientationGB.ResumeLayout(false);
            this.OrientationGB.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tpSettingSubROIs.ResumeLayout(false);
            this.tpSettingSubROIs.PerformLayout();
            this.ChipPanel.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChipOutThresholdTB)).EndInit();
            this.ChipSettingGB.ResumeLayout(false);
            this.ChipSettingGB.PerformLayout();
            this.gbChipROI.ResumeLayout(false);
            this.gbChipROI.PerformLayout();
            this.gbUnitEdgeMethod.ResumeLayout(false);
            this.gbUnitEdgeMethod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChipThresholdTB)).EndInit();
            this.gbDetailLengthSetting.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpChipLength.ResumeLayout(false);
            this.tpChipLength.PerformLayout();
            this.tpChipWidth.ResumeLayout(false);
            this.tpChipWidth.PerformLayout();
            this.gbInnerLength.ResumeLayout(false);
            this.gbInnerLength.PerformLayout();
            this.gbCornerChip.ResumeLayout(false);
            this.gbCornerChip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CornerChipThresholdTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbFiveInnerLength.ResumeLayout(false);
            this.gbFiveInnerLength.PerformLayout();
            this.InfoPage.ResumeLayout(false);
            this.InfoPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrainDieT4PicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrainDieT3PicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrainDieT2PicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrainDieT1PicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrainDiePicBox)).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpInfoMain.ResumeLayout(false);
            this.tpInfoMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate4Indicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate3Indicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate2Indicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate1Indicator)).EndInit();
            this.tpInfoMarking.ResumeLayout(false);
            this.tpInfoSubROIs.ResumeLayout(false);
            this.CalibrationTabPage.ResumeLayout(false);
            this.CalibrationTabPage.PerformLayout();
            this.CircleGaugeGBox.ResumeLayout(false);
            this.CircleGaugeGBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdTB)).EndInit();
            this.gbCalibration.ResumeLayout(false);
            this.gbCalibration.PerformLayout();
            this.CameraPage.ResumeLayout(false);
            this.MainCameraPanel.ResumeLayout(false);
            this.MainCameraPanel.PerformLayout();
            this.CNLSGB.ResumeLayout(false);
            this.CNLSGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbIPKSP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbIPKDL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShutterTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainTrackBar)).EndInit();
            this.LensGB.ResumeLayout(false);
            this.LensGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbFocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbZoom)).EndInit();
            this.gbChannel.ResumeLayout(false);
            this.gbChannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CAGainTrackbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CAOffsetTrackbar)).EndInit();
            this.SetAOIPanel.ResumeLayout(false);
            this.SetAOIGB.ResumeLayout(false);
            this.SetAOIGB.PerformLayout();
            this.SetFOVGB.ResumeLayout(false);
            this.tpSetup.ResumeLayout(false);
            this.tpSetup.PerformLayout();
            this.gbCrosshair.ResumeLayout(false);
            this.gbCrosshair.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ZoomGroupBox.ResumeLayout(false);
            this.PicBoxPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RedrawPicBox)).EndInit();
            this.DisplayGroupBox.ResumeLayout(false);
            this.DisplayGroupBox.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.FunctionToolStrip.ResumeLayout(false);
            this.FunctionToolStrip.PerformLayout();
            this.gbColorInfo.ResumeLayout(false);
            this.gbColorInfo.PerformLayout();
            this.gbROIDisplay.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
