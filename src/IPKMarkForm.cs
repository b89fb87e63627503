/*
 * Shows the four learned mark templates and the empty-pocket image, and lets the operator enable
 * templates and pick the current one. Every choice is written straight into the shared SMIPK
 * state. The constructor snapshots TemplateNo and the four select flags, loads the images, syncs
 * the existence flags, then sets the checkboxes and control enablement from SMIPK. Clicking a
 * picture box sets TemplateNo and repaints the form, so only the matching box draws the yellow
 * frame. The checkbox handlers keep at least one template enabled and move TemplateNo off a
 * template that gets disabled. Close compares SMIPK with the snapshot and raises IsUpdateTemplate
 * if anything differs.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon;


namespace IPK
{
	/// <summary>
	/// Changes reach SMIPK as soon as the operator makes them, and there is no cancel path; closing
	/// only decides whether an update is flagged.
	/// </summary>
	public class IPKMarkForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Scratch slot for the image just loaded. Each picture box keeps its own reference, so
        /// after the constructor this field holds only the empty-pocket image.
        /// </summary>
        private System.Drawing.Image m_Image;

        //PEN WIDTH. USED TO CALCULATE RECTANGLE SIZE
        int pw = 4;

        //USED TO KEEP THE RECTANGLE SIZE SAME AFTER EACH PAINT
        int PreviousTemplateNo;
        /// <summary>
        /// The snapshot fields are filled in the constructor before any checkbox is touched, so
        /// btnClose_Click compares against the state SMIPK had when the dialog opened.
        /// </summary>
        bool PreviousIsTemplate0Select;
        bool PreviousIsTemplate1Select;
        bool PreviousIsTemplate2Select;
        bool PreviousIsTemplate3Select;

        /// <summary>
        /// A yellow pen of width pw, created once in the constructor and shared by all four Paint
        /// handlers.
        /// </summary>
        Pen p;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose guards
        /// for that.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbTemplate0;
        private System.Windows.Forms.PictureBox pbTemplate1;
        private System.Windows.Forms.PictureBox pbTemplate2;
        private System.Windows.Forms.PictureBox pbTemplate3;
        private System.Windows.Forms.Label lblTemplate0;
        private System.Windows.Forms.Label lblTemplate1;
        private System.Windows.Forms.Label lblTemplate2;
        private System.Windows.Forms.Label lblTemplate3;
        private SRMControl.SRMButton btnClose;
        private System.Windows.Forms.PictureBox pbEmptyPocket;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox cbTemplate0;
        private System.Windows.Forms.CheckBox cbTemplate1;
        private System.Windows.Forms.CheckBox cbTemplate2;
        private System.Windows.Forms.CheckBox cbTemplate3;

        //Initialize Form...
        public IPKMarkForm()
		{
            // Must run first, because every later step reads picture box sizes or sets checkboxes
            // that are created here.
            InitializeComponent();

            // initializes pen
            p = new Pen(Brushes.Yellow, pw);

            // Taken before the checkbox assignments below, because setting a checkbox to true
            // raises its CheckedChanged handler, which writes SMIPK.
            PreviousTemplateNo = SMIPK.TemplateNo;
            PreviousIsTemplate0Select = SMIPK.Template[0].IsTemplateSelect;
            PreviousIsTemplate1Select = SMIPK.Template[1].IsTemplateSelect;
            PreviousIsTemplate2Select = SMIPK.Template[2].IsTemplateSelect;
            PreviousIsTemplate3Select = SMIPK.Template[3].IsTemplateSelect;

            //DISPLAYS TEMPLATE IMAGE
            using (Stream imgtemp = File.Exists(SMPath.IPK.Marking.LearnBMP(0)) ? File.OpenRead(SMPath.IPK.Marking.LearnBMP(0)) : null)
                m_Image = imgtemp == null ? null : Image.FromStream(imgtemp);
            // The boxes are 174 by 150. A 200x120 image exceeds the width, so it is zoomed to fit
            // with its aspect ratio kept. A 100x80 image is shown centred at its native size.
            if (m_Image != null && (m_Image.Width > (pbTemplate0.Width) || m_Image.Height > (pbTemplate0.Height)))
            { //if image larger than picturebox, stretch the image to fill entire space
                pbTemplate0.SizeMode = PictureBoxSizeMode.Zoom;
                pbTemplate0.Image = m_Image;
            }
            else
            {
                pbTemplate0.SizeMode = PictureBoxSizeMode.CenterImage;
                pbTemplate0.Image = m_Image;
            }
            // The same fit rule is repeated for templates 1 to 3, each read from its own LearnBMP
            // index.
            using (Stream imgtemp = File.Exists(SMPath.IPK.Marking.LearnBMP(1)) ? File.OpenRead(SMPath.IPK.Marking.LearnBMP(1)) : null)
                m_Image = imgtemp == null ? null : Image.FromStream(imgtemp);
            if (m_Image != null && (m_Image.Width > (pbTemplate1.Width) || m_Image.Height > (pbTemplate1.Height)))
            { //if image larger than picturebox, stretch the image to fill entire space
                pbTemplate1.SizeMode = PictureBoxSizeMode.Zoom;
                pbTemplate1.Image = m_Image;
            }
            else
            {
                pbTemplate1.SizeMode = PictureBoxSizeMode.CenterImage;
                pbTemplate1.Image = m_Image;
            }
            using (Stream imgtemp = File.Exists(SMPath.IPK.Marking.LearnBMP(2)) ? File.OpenRead(SMPath.IPK.Marking.LearnBMP(2)) : null)
                m_Image = imgtemp == null ? null : Image.FromStream(imgtemp);
            if (m_Image != null && (m_Image.Width > (pbTemplate2.Width) || m_Image.Height > (pbTemplate2.Height)))
            { //if image larger than picturebox, stretch the image to fill entire space
                pbTemplate2.SizeMode = PictureBoxSizeMode.Zoom;
                pbTemplate2.Image = m_Image;
            }
            else
            {
                pbTemplate2.SizeMode = PictureBoxSizeMode.CenterImage;
                pbTemplate2.Image = m_Image;
            }
            using (Stream imgtemp = File.Exists(SMPath.IPK.Marking.LearnBMP(3)) ? File.OpenRead(SMPath.IPK.Marking.LearnBMP(3)) : null)
                m_Image = imgtemp == null ? null : Image.FromStream(imgtemp);
            if (m_Image != null && (m_Image.Width > (pbTemplate3.Width) || m_Image.Height > (pbTemplate3.Height)))
            { //if image larger than picturebox, stretch the image to fill entire space
                pbTemplate3.SizeMode = PictureBoxSizeMode.Zoom;
                pbTemplate3.Image = m_Image;
            }
            else
            {
                pbTemplate3.SizeMode = PictureBoxSizeMode.CenterImage;
                pbTemplate3.Image = m_Image;
            }
            // Empty Pocket...
            using (Stream imgtemp = File.Exists(SMPath.IPK.EmptyPocket.EmptyBMP()) ? File.OpenRead(SMPath.IPK.EmptyPocket.EmptyBMP()) : null)
                m_Image = imgtemp == null ? null : Image.FromStream(imgtemp);
            // The empty-pocket box uses the same fit rule but has no Click or Paint handler, so it
            // is never framed or selectable.
            if (m_Image != null && (m_Image.Width > (pbEmptyPocket.Width) || m_Image.Height > (pbEmptyPocket.Height)))
            { //if image larger than picturebox, stretch the image to fill entire space
                pbEmptyPocket.SizeMode = PictureBoxSizeMode.Zoom;
                pbEmptyPocket.Image = m_Image;
            }
            else
            {
                pbEmptyPocket.SizeMode = PictureBoxSizeMode.CenterImage;
                pbEmptyPocket.Image = m_Image;
            }

            //IF TEMPLATE DOESN'T EXITS AND SOMEHOW ENABLED, DISABLES IT
            if (File.Exists(SMPath.IPK.Marking.LearnBMP(0)))
            {
                // Refreshes the shared existence flag from disk. When the file is missing, the
                // select flag is also cleared, so a template with no learned image is not left
                // enabled.
                SMIPK.Template[0].IsTemplateExist = true;
            }
            else
            {
                SMIPK.Template[0].IsTemplateExist = false;
                SMIPK.Template[0].IsTemplateSelect = false;
                // The checkboxes start unchecked, so this assignment raises no CheckedChanged
                // event.
                cbTemplate0.Checked = false;
            }
            if (File.Exists(SMPath.IPK.Marking.LearnBMP(1)))
            {
                SMIPK.Template[1].IsTemplateExist = true;
            }
            else
            {
                SMIPK.Template[1].IsTemplateExist = false;
                SMIPK.Template[1].IsTemplateSelect = false;
                cbTemplate1.Checked = false;
            }
            if (File.Exists(SMPath.IPK.Marking.LearnBMP(2)))
            {
                SMIPK.Template[2].IsTemplateExist = true;
            }
            else
            {
                SMIPK.Template[2].IsTemplateExist = false;
                SMIPK.Template[2].IsTemplateSelect = false;
                cbTemplate2.Checked = false;
            }
            if(File.Exists(SMPath.IPK.Marking.LearnBMP(3)))
            {
                SMIPK.Template[3].IsTemplateExist = true;
            }
            else
            {
                SMIPK.Template[3].IsTemplateExist = false;
                SMIPK.Template[3].IsTemplateSelect = false;
                cbTemplate3.Checked = false;
            }

            //CHECKS TEMPLATES THAT ARE ENABLED
            if (SMIPK.Template[0].IsTemplateSelect == true)
            {
                // Setting Checked to true raises cbTemplate0_CheckedChanged, which writes
                // IsTemplateSelect and enables the box and label. The block below repeats that
                // enablement for every box, so unchecked ones are disabled as well.
                cbTemplate0.Checked = true;
            }
            if (SMIPK.Template[1].IsTemplateSelect == true)
            {
                cbTemplate1.Checked = true;
            }
            if (SMIPK.Template[2].IsTemplateSelect == true)
            {
                cbTemplate2.Checked = true;
            }
            if (SMIPK.Template[3].IsTemplateSelect == true)
            {
                cbTemplate3.Checked = true;
            }

            //IF NOT CHECKED, PUT THE PICTURE BOX IN GRAY SCALE
            if (cbTemplate0.Checked == true)
            {
                // A disabled picture box raises no Click, so an unchecked template cannot be made
                // current by clicking it.
                pbTemplate0.Enabled = true;
                lblTemplate0.Enabled = true;
            }
            else
            {
                pbTemplate0.Enabled = false;
                lblTemplate0.Enabled = false;
            }
            if (cbTemplate1.Checked == true)
            {
                pbTemplate1.Enabled = true;
                lblTemplate1.Enabled = true;
            }
            else
            {
                pbTemplate1.Enabled = false;
                lblTemplate1.Enabled = false;
            }
            if (cbTemplate2.Checked == true)
            {
                pbTemplate2.Enabled = true;
                lblTemplate2.Enabled = true;
            }
            else
            {
                pbTemplate2.Enabled = false;
                lblTemplate2.Enabled = false;
            }
            if (cbTemplate3.Checked == true)
            {
                pbTemplate3.Enabled = true;
                lblTemplate3.Enabled = true;
            }
            else
            {
                pbTemplate3.Enabled = false;
                lblTemplate3.Enabled = false;
            }
		}

        /// <summary>
        /// Raises the update flag when the current template or any enable flag differs from the
        /// constructor snapshot. Toggling a box off and back on therefore counts as no change.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            if (PreviousTemplateNo != SMIPK.TemplateNo ||
                PreviousIsTemplate0Select != SMIPK.Template[0].IsTemplateSelect ||
                PreviousIsTemplate1Select != SMIPK.Template[1].IsTemplateSelect ||
                PreviousIsTemplate2Select != SMIPK.Template[2].IsTemplateSelect ||
                PreviousIsTemplate3Select != SMIPK.Template[3].IsTemplateSelect)
            {
                // Only ever set to true here. Closing with no changes leaves whatever value SMIPK
                // already held.
                SMIPK.IsUpdateTemplate = true;
            }
            this.Close();
        }

        //TEMPLATE BOUNDARY 1STTEMPLATE AS DEFAULT... SELECT BOUNDRY ON CLICK INSTEAD OF RADIO BUTTON
        private void pbTemplate0_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The frame is drawn only on the box matching TemplateNo. With pw = 4 and a 174x150
            // box, the rectangle starts at (2,2) and is 166 by 142. Because the 4-pixel pen is
            // centred on that outline, it spans roughly 0 to 170 horizontally and 0 to 146
            // vertically.
            if (SMIPK.TemplateNo == 0)
            {
                e.Graphics.DrawRectangle(p, pw / 2, pw / 2, pbTemplate0.Width - pw - 4, pbTemplate0.Height - pw - 4);
            }
        }
        /// <summary>
        /// Same frame as pbTemplate0_Paint, for template 1. The four handlers differ only in the
        /// index and the box they measure.
        /// </summary>
        private void pbTemplate1_Paint(object sender, PaintEventArgs e)
        {
            if (SMIPK.TemplateNo == 1)
            {
                e.Graphics.DrawRectangle(p, pw / 2, pw / 2, pbTemplate1.Width - pw - 4, pbTemplate1.Height - pw - 4);
            }
        }
        private void pbTemplate2_Paint(object sender, PaintEventArgs e)
        {
            if (SMIPK.TemplateNo == 2)
            {
                e.Graphics.DrawRectangle(p, pw / 2, pw / 2, pbTemplate2.Width - pw - 4, pbTemplate2.Height - pw - 4);
            }
        }
        private void pbTemplate3_Paint(object sender, PaintEventArgs e)
        {
            if (SMIPK.TemplateNo == 3)
            {
                e.Graphics.DrawRectangle(p, pw / 2, pw / 2, pbTemplate3.Width - pw - 4, pbTemplate3.Height - pw - 4);
            }
        }
        /// <summary>
        /// Makes template 0 current. A disabled box never gets here, so TemplateNo only moves to an
        /// enabled template by clicking.
        /// </summary>
        private void pbTemplate0_Click(object sender, System.EventArgs e)
        {
            SMIPK.TemplateNo = 0;
            // Refresh repaints the form and its child boxes at once, so the previously framed box
            // redraws without its frame and the clicked one gains it.
            this.Refresh();
        }
        private void pbTemplate1_Click(object sender, System.EventArgs e)
        {
            SMIPK.TemplateNo = 1;
            this.Refresh();
        }
        private void pbTemplate2_Click(object sender, System.EventArgs e)
        {
            SMIPK.TemplateNo = 2;
            this.Refresh();
        }
        private void pbTemplate3_Click(object sender, System.EventArgs e)
        {
            SMIPK.TemplateNo = 3;
            this.Refresh();
        }

        //ENABLES/DISABLES TEMPLATE
        private void cbTemplate0_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking a box always succeeds. It records the select flag and restores the box and
            // label to enabled.
            if (cbTemplate0.Checked == true)//WHEN CHECKED, GIVE FULL COLOR....ENABLE TEMPLATE
            {
                SMIPK.Template[0].IsTemplateSelect = true;
                pbTemplate0.Enabled = true;
                lblTemplate0.Enabled = true;
            }
            else//WHEN NOT CHECKED, GIVE GRAY SCALE COLOR
            {
                // Unchecking is accepted only while another box stays checked. This keeps at least
                // one template enabled at all times.
                if (cbTemplate1.Checked == true ||
                    cbTemplate2.Checked == true ||
                    cbTemplate3.Checked == true)
                {
                    SMIPK.Template[0].IsTemplateSelect = false;
                    pbTemplate0.Enabled = false;
                    lblTemplate0.Enabled = false;
                    // If the disabled template was current, TemplateNo moves to the lowest-index
                    // checked template. For example, with templates 0 and 2 checked and 0 current,
                    // unchecking 0 makes 2 current.
                    if (SMIPK.TemplateNo == 0)
                    {
                        if (cbTemplate1.Checked == true)
                        {
                            SMIPK.TemplateNo = 1;
                            this.Refresh();
                        }
                        else if (cbTemplate2.Checked == true)
                        {
                            SMIPK.TemplateNo = 2;
                            this.Refresh();
                        }
                        else if(cbTemplate3.Checked == true)
                        {
                            SMIPK.TemplateNo = 3;
                            this.Refresh();
                        }
                    }
                }
                else //WHEN ALL TEMPLATES ARE UNCHECKED
                {
                    // This was the last checked box, so it is rechecked. That re-raises this
                    // handler through the checked branch, which leaves IsTemplateSelect true and
                    // the controls enabled.
                    cbTemplate0.Checked = true;
                }
            }
        }
        /// <summary>
        /// Mirrors cbTemplate0_CheckedChanged for template 1. When template 1 was current, the
        /// fallback order is 0, 2, 3.
        /// </summary>
        private void cbTemplate1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbTemplate1.Checked == true)
            {
                SMIPK.Template[1].IsTemplateSelect = true;
                pbTemplate1.Enabled = true;
                lblTemplate1.Enabled = true;
            }
            else
            {
                if (cbTemplate0.Checked == true ||
                    cbTemplate2.Checked == true ||
                    cbTemplate3.Checked == true)
                {
                    SMIPK.Template[1].IsTemplateSelect = false;
                    pbTemplate1.Enabled = false;
                    lblTemplate1.Enabled = false;
                    if (SMIPK.TemplateNo == 1)
                    {
                        if (cbTemplate0.Checked == true)
                        {
                            SMIPK.TemplateNo = 0;
                            this.Refresh();
                        }
                        else if (cbTemplate2.Checked == true)
                        {
                            SMIPK.TemplateNo = 2;
                            this.Refresh();
                        }
                        else if (cbTemplate3.Checked == true)
                        {
                            SMIPK.TemplateNo = 3;
                            this.Refresh();
                        }
                    }
                }
                else //WHEN ALL TEMPLATES ARE UNCHECKED
                {
                    cbTemplate1.Checked = true;
                }
            }
        }
        /// <summary>
        /// Mirrors cbTemplate0_CheckedChanged for template 2. When template 2 was current, the
        /// fallback order is 0, 1, 3.
        /// </summary>
        private void cbTemplate2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbTemplate2.Checked == true)
            {
                SMIPK.Template[2].IsTemplateSelect = true;
                pbTemplate2.Enabled = true;
                lblTemplate2.Enabled = true;
            }
            else
            {
                if (cbTemplate0.Checked == true ||
                    cbTemplate1.Checked == true ||
                    cbTemplate3.Checked == true)
                {
                    SMIPK.Template[2].IsTemplateSelect = false;
                    pbTemplate2.Enabled = false;
                    lblTemplate2.Enabled = false;
                    if (SMIPK.TemplateNo == 2)
                    {
                        if (cbTemplate0.Checked == true)
                        {
                            SMIPK.TemplateNo = 0;
                            this.Refresh();
                        }
                        else if (cbTemplate1.Checked == true)
                        {
                            SMIPK.TemplateNo = 1;
                            this.Refresh();
                        }
                        else if (cbTemplate3.Checked == true)
                        {
                            SMIPK.TemplateNo = 3;
                            this.Refresh();
                        }
                    }
                }
                else //WHEN ALL TEMPLATES ARE UNCHECKED
                {
                    cbTemplate2.Checked = true;
                }
            }
        }
        /// <summary>
        /// Mirrors cbTemplate0_CheckedChanged for template 3. When template 3 was current, the
        /// fallback order is 0, 1, 2.
        /// </summary>
        private void cbTemplate3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbTemplate3.Checked == true)
            {
                SMIPK.Template[3].IsTemplateSelect = true;
                pbTemplate3.Enabled = true;
                lblTemplate3.Enabled = true;
            }
            else
            {
                if (cbTemplate0.Checked == true ||
                    cbTemplate1.Checked == true ||
                    cbTemplate2.Checked == true)
                {
                    SMIPK.Template[3].IsTemplateSelect = false;
                    pbTemplate3.Enabled = false;
                    lblTemplate3.Enabled = false;
                    if (SMIPK.TemplateNo == 3)
                    {
                        if (cbTemplate0.Checked == true)
                        {
                            SMIPK.TemplateNo = 0;
                            this.Refresh();
                        }
                        else if (cbTemplate1.Checked == true)
                        {
                            SMIPK.TemplateNo = 1;
                            this.Refresh();
                        }
                        else if (cbTemplate2.Checked == true)
                        {
                            SMIPK.TemplateNo = 2;
                            this.Refresh();
                        }
                    }
                }
                else //WHEN ALL TEMPLATES ARE UNCHECKED
                {
                    cbTemplate3.Checked = true;
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPKMarkForm));
            this.lblTemplate0 = new System.Windows.Forms.Label();
            this.lblTemplate1 = new System.Windows.Forms.Label();
            this.lblTemplate2 = new System.Windows.Forms.Label();
            this.lblTemplate3 = new System.Windows.Forms.Label();
            this.btnClose = new SRMControl.SRMButton();
            this.pbTemplate3 = new System.Windows.Forms.PictureBox();
            this.pbTemplate2 = new System.Windows.Forms.PictureBox();
            this.pbTemplate1 = new System.Windows.Forms.PictureBox();
            this.pbTemplate0 = new System.Windows.Forms.PictureBox();
            this.pbEmptyPocket = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbTemplate0 = new System.Windows.Forms.CheckBox();
            this.cbTemplate1 = new System.Windows.Forms.CheckBox();
            this.cbTemplate2 = new System.Windows.Forms.CheckBox();
            this.cbTemplate3 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEmptyPocket)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTemplate0
            // 
            this.lblTemplate0.AutoSize = true;
            this.lblTemplate0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemplate0.Location = new System.Drawing.Point(162, 25);
            this.lblTemplate0.Name = "lblTemplate0";
            this.lblTemplate0.Size = new System.Drawing.Size(86, 16);
            this.lblTemplate0.TabIndex = 18;
            this.lblTemplate0.Text = "Template 1";
            // 
            // lblTemplate1
            // 
            this.lblTemplate1.AutoSize = true;
            this.lblTemplate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemplate1.Location = new System.Drawing.Point(359, 25);
            this.lblTemplate1.Name = "lblTemplate1";
            this.lblTemplate1.Size = new System.Drawing.Size(86, 16);
            this.lblTemplate1.TabIndex = 19;
            this.lblTemplate1.Text = "Template 2";
            // 
            // lblTemplate2
            // 
            this.lblTemplate2.AutoSize = true;
            this.lblTemplate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemplate2.Location = new System.Drawing.Point(558, 25);
            this.lblTemplate2.Name = "lblTemplate2";
            this.lblTemplate2.Size = new System.Drawing.Size(86, 16);
            this.lblTemplate2.TabIndex = 20;
            this.lblTemplate2.Text = "Template 3";
            // 
            // lblTemplate3
            // 
            this.lblTemplate3.AutoSize = true;
            this.lblTemplate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemplate3.Location = new System.Drawing.Point(749, 24);
            this.lblTemplate3.Name = "lblTemplate3";
            this.lblTemplate3.Size = new System.Drawing.Size(86, 16);
            this.lblTemplate3.TabIndex = 21;
            this.lblTemplate3.Text = "Template 4";
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(806, 435);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 30);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pbTemplate3
            // 
            this.pbTemplate3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbTemplate3.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbTemplate3.ErrorImage")));
            this.pbTemplate3.Location = new System.Drawing.Point(702, 51);
            this.pbTemplate3.Name = "pbTemplate3";
            this.pbTemplate3.Size = new System.Drawing.Size(174, 150);
            this.pbTemplate3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbTemplate3.TabIndex = 17;
            this.pbTemplate3.TabStop = false;
            this.pbTemplate3.Click += new System.EventHandler(this.pbTemplate3_Click);
            this.pbTemplate3.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTemplate3_Paint);
            // 
            // pbTemplate2
            // 
            this.pbTemplate2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbTemplate2.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbTemplate2.ErrorImage")));
            this.pbTemplate2.Location = new System.Drawing.Point(514, 51);
            this.pbTemplate2.Name = "pbTemplate2";
            this.pbTemplate2.Size = new System.Drawing.Size(174, 150);
            this.pbTemplate2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbTemplate2.TabIndex = 16;
            this.pbTemplate2.TabStop = false;
            this.pbTemplate2.Click += new System.EventHandler(this.pbTemplate2_Click);
            this.pbTemplate2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTemplate2_Paint);
            // 
            // pbTemplate1
            // 
            this.pbTemplate1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbTemplate1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbTemplate1.ErrorImage")));
            this.pbTemplate1.Location = new System.Drawing.Point(322, 51);
            this.pbTemplate1.Name = "pbTemplate1";
            this.pbTemplate1.Size = new System.Drawing.Size(174, 150);
            this.pbTemplate1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbTemplate1.TabIndex = 15;
            this.pbTemplate1.TabStop = false;
            this.pbTemplate1.Click += new System.EventHandler(this.pbTemplate1_Click);
            this.pbTemplate1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTemplate1_Paint);
            // 
            // pbTemplate0
            // 
            this.pbTemplate0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbTemplate0.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbTemplate0.ErrorImage")));
            this.pbTemplate0.Location = new System.Drawing.Point(131, 51);
            this.pbTemplate0.Name = "pbTemplate0";
            this.pbTemplate0.Size = new System.Drawing.Size(174, 150);
            this.pbTemplate0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbTemplate0.TabIndex = 14;
            this.pbTemplate0.TabStop = false;
            this.pbTemplate0.Click += new System.EventHandler(this.pbTemplate0_Click);
            this.pbTemplate0.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTemplate0_Paint);
            // 
            // pbEmptyPocket
            // 
            this.pbEmptyPocket.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbEmptyPocket.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbEmptyPocket.ErrorImage")));
            this.pbEmptyPocket.Location = new System.Drawing.Point(131, 261);
            this.pbEmptyPocket.Name = "pbEmptyPocket";
            this.pbEmptyPocket.Size = new System.Drawing.Size(174, 150);
            this.pbEmptyPocket.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbEmptyPocket.TabIndex = 282;
            this.pbEmptyPocket.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(12, 327);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(103, 16);
            this.label12.TabIndex = 283;
            this.label12.Text = "Empty Pocket";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(42, 121);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 16);
            this.label13.TabIndex = 284;
            this.label13.Text = "Mark";
            // 
            // cbTemplate0
            // 
            this.cbTemplate0.Location = new System.Drawing.Point(207, 208);
            this.cbTemplate0.Name = "cbTemplate0";
            this.cbTemplate0.Size = new System.Drawing.Size(18, 30);
            this.cbTemplate0.TabIndex = 22;
            this.cbTemplate0.UseVisualStyleBackColor = true;
            this.cbTemplate0.CheckedChanged += new System.EventHandler(this.cbTemplate0_CheckedChanged);
            // 
            // cbTemplate1
            // 
            this.cbTemplate1.Location = new System.Drawing.Point(406, 208);
            this.cbTemplate1.Name = "cbTemplate1";
            this.cbTemplate1.Size = new System.Drawing.Size(30, 30);
            this.cbTemplate1.TabIndex = 23;
            this.cbTemplate1.UseVisualStyleBackColor = true;
            this.cbTemplate1.CheckedChanged += new System.EventHandler(this.cbTemplate1_CheckedChanged);
            // 
            // cbTemplate2
            // 
            this.cbTemplate2.Location = new System.Drawing.Point(597, 208);
            this.cbTemplate2.Name = "cbTemplate2";
            this.cbTemplate2.Size = new System.Drawing.Size(30, 30);
            this.cbTemplate2.TabIndex = 24;
            this.cbTemplate2.UseVisualStyleBackColor = true;
            this.cbTemplate2.CheckedChanged += new System.EventHandler(this.cbTemplate2_CheckedChanged);
            // 
            // cbTemplate3
            // 
            this.cbTemplate3.Location = new System.Drawing.Point(791, 208);
            this.cbTemplate3.Name = "cbTemplate3";
            this.cbTemplate3.Size = new System.Drawing.Size(30, 30);
            this.cbTemplate3.TabIndex = 25;
            this.cbTemplate3.UseVisualStyleBackColor = true;
            this.cbTemplate3.CheckedChanged += new System.EventHandler(this.cbTemplate3_CheckedChanged);
            // 
            // IPKMarkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(891, 477);
            this.ControlBox = false;
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.pbEmptyPocket);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cbTemplate3);
            this.Controls.Add(this.cbTemplate2);
            this.Controls.Add(this.cbTemplate1);
            this.Controls.Add(this.cbTemplate0);
            this.Controls.Add(this.lblTemplate3);
            this.Controls.Add(this.lblTemplate2);
            this.Controls.Add(this.lblTemplate1);
            this.Controls.Add(this.lblTemplate0);
            this.Controls.Add(this.pbTemplate3);
            this.Controls.Add(this.pbTemplate2);
            this.Controls.Add(this.pbTemplate1);
            this.Controls.Add(this.pbTemplate0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "IPKMarkForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "In Pocket Vision - Template Info";
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEmptyPocket)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
	}
}
