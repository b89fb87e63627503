namespace IPK
{
    partial class ModeSelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblFirstSnap;
        private System.Windows.Forms.Label lblSecondSnap;
        private System.Windows.Forms.Label lblWhiteChip;
        private System.Windows.Forms.Label lblBlackCrack;
        private System.Windows.Forms.Label lblWhiteCrack;
        private System.Windows.Forms.Label lblBlackContam;
        private System.Windows.Forms.Label lblWhiteContam;
        private System.Windows.Forms.Label lblMarking;

        private System.Windows.Forms.RadioButton rdbWhiteChip1st;
        private System.Windows.Forms.RadioButton rdbWhiteChip2nd;
        private System.Windows.Forms.RadioButton rdbBlackCrack1st;
        private System.Windows.Forms.RadioButton rdbWhiteCrack1st;
        private System.Windows.Forms.RadioButton rdbBlackContam1st;
        private System.Windows.Forms.RadioButton rdbWhiteContam1st;
        private System.Windows.Forms.RadioButton rdbMarking1st;
        private System.Windows.Forms.RadioButton rdbBlackCrack2nd;
        private System.Windows.Forms.RadioButton rdbWhiteCrack2nd;
        private System.Windows.Forms.RadioButton rdbBlackContam2nd;
        private System.Windows.Forms.RadioButton rdbWhiteContam2nd;
        private System.Windows.Forms.RadioButton rdbMarking2nd;
        private System.Windows.Forms.Panel panelChipBlack;

        private System.Windows.Forms.Panel panelChipWhite;
        private System.Windows.Forms.Panel panelCrackBlack;
        private System.Windows.Forms.Panel panelCrackWhite;
        private System.Windows.Forms.Panel panelContamBlack;
        private System.Windows.Forms.Panel panelContamWhite;
        private System.Windows.Forms.Panel panelMarking;

        private System.Windows.Forms.RadioButton rdbBlackChip2nd;
        private System.Windows.Forms.RadioButton rdbBlackChip1st;
        private System.Windows.Forms.Label lblBlackChip;

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbWhiteChipOut2nd;
        private System.Windows.Forms.RadioButton rdbWhiteChipOut1st;
        private System.Windows.Forms.Label lblWhiteChipOut;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdbBlackChipOut2nd;
        private System.Windows.Forms.RadioButton rdbBlackChipOut1st;
        private System.Windows.Forms.Label lblBlackChipOut;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chbBlackChipDontCare;
        private System.Windows.Forms.CheckBox chbWhiteChipDontCare;
        private System.Windows.Forms.CheckBox chbBlackChipOutDontCare;
        private System.Windows.Forms.CheckBox chbWhiteChipOutDontCare;
        private System.Windows.Forms.CheckBox chbBlackCrackDontCare;
        private System.Windows.Forms.CheckBox chbWhiteCrackDontCare;
        private System.Windows.Forms.CheckBox chbBlackContamDontCare;
        private System.Windows.Forms.CheckBox chbWhiteContamDontCare;
        private System.Windows.Forms.CheckBox chbMarkingDontCare;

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
            btnSave = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            lblFirstSnap = new System.Windows.Forms.Label();
            lblSecondSnap = new System.Windows.Forms.Label();
            lblWhiteChip = new System.Windows.Forms.Label();
            lblBlackCrack = new System.Windows.Forms.Label();
            lblWhiteCrack = new System.Windows.Forms.Label();
            lblBlackContam = new System.Windows.Forms.Label();
            lblWhiteContam = new System.Windows.Forms.Label();
            lblMarking = new System.Windows.Forms.Label();
            rdbWhiteChip1st = new System.Windows.Forms.RadioButton();
            rdbWhiteChip2nd = new System.Windows.Forms.RadioButton();
            rdbBlackCrack1st = new System.Windows.Forms.RadioButton();
            rdbWhiteCrack1st = new System.Windows.Forms.RadioButton();
            rdbBlackContam1st = new System.Windows.Forms.RadioButton();
            rdbWhiteContam1st = new System.Windows.Forms.RadioButton();
            rdbMarking1st = new System.Windows.Forms.RadioButton();
            rdbBlackCrack2nd = new System.Windows.Forms.RadioButton();
            rdbWhiteCrack2nd = new System.Windows.Forms.RadioButton();
            rdbBlackContam2nd = new System.Windows.Forms.RadioButton();
            rdbWhiteContam2nd = new System.Windows.Forms.RadioButton();
            rdbMarking2nd = new System.Windows.Forms.RadioButton();
            panelChipBlack = new System.Windows.Forms.Panel();
            rdbBlackChip2nd = new System.Windows.Forms.RadioButton();
            rdbBlackChip1st = new System.Windows.Forms.RadioButton();
            lblBlackChip = new System.Windows.Forms.Label();
            panelChipWhite = new System.Windows.Forms.Panel();
            panelCrackBlack = new System.Windows.Forms.Panel();
            panelCrackWhite = new System.Windows.Forms.Panel();
            panelContamBlack = new System.Windows.Forms.Panel();
            panelContamWhite = new System.Windows.Forms.Panel();
            panelMarking = new System.Windows.Forms.Panel();
            lblMessage = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            rdbWhiteChipOut2nd = new System.Windows.Forms.RadioButton();
            rdbWhiteChipOut1st = new System.Windows.Forms.RadioButton();
            lblWhiteChipOut = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            rdbBlackChipOut2nd = new System.Windows.Forms.RadioButton();
            rdbBlackChipOut1st = new System.Windows.Forms.RadioButton();
            lblBlackChipOut = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            chbBlackChipDontCare = new System.Windows.Forms.CheckBox();
            chbWhiteChipDontCare = new System.Windows.Forms.CheckBox();
            chbBlackChipOutDontCare = new System.Windows.Forms.CheckBox();
            chbWhiteChipOutDontCare = new System.Windows.Forms.CheckBox();
            chbBlackCrackDontCare = new System.Windows.Forms.CheckBox();
            chbWhiteCrackDontCare = new System.Windows.Forms.CheckBox();
            chbBlackContamDontCare = new System.Windows.Forms.CheckBox();
            chbWhiteContamDontCare = new System.Windows.Forms.CheckBox();
            chbMarkingDontCare = new System.Windows.Forms.CheckBox();
            panelChipBlack.SuspendLayout();
            panelChipWhite.SuspendLayout();
            panelCrackBlack.SuspendLayout();
            panelCrackWhite.SuspendLayout();
            panelContamBlack.SuspendLayout();
            panelContamWhite.SuspendLayout();
            panelMarking.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSave.Location = new System.Drawing.Point(182, 420);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(80, 30);
            btnSave.TabIndex = 2;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnClose.Location = new System.Drawing.Point(293, 420);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(80, 30);
            btnClose.TabIndex = 5;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // lblFirstSnap
            // 
            lblFirstSnap.AutoSize = true;
            lblFirstSnap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFirstSnap.Location = new System.Drawing.Point(184, 40);
            lblFirstSnap.Name = "lblFirstSnap";
            lblFirstSnap.Size = new System.Drawing.Size(78, 16);
            lblFirstSnap.TabIndex = 6;
            lblFirstSnap.Text = "First Snap";
            // 
            // lblSecondSnap
            // 
            lblSecondSnap.AutoSize = true;
            lblSecondSnap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSecondSnap.Location = new System.Drawing.Point(290, 40);
            lblSecondSnap.Name = "lblSecondSnap";
            lblSecondSnap.Size = new System.Drawing.Size(101, 16);
            lblSecondSnap.TabIndex = 7;
            lblSecondSnap.Text = "Second Snap";
            // 
            // lblWhiteChip
            // 
            lblWhiteChip.AutoSize = true;
            lblWhiteChip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblWhiteChip.Location = new System.Drawing.Point(8, 15);
            lblWhiteChip.Name = "lblWhiteChip";
            lblWhiteChip.Size = new System.Drawing.Size(80, 16);
            lblWhiteChip.TabIndex = 9;
            lblWhiteChip.Text = "Chip (White)";
            // 
            // lblBlackCrack
            // 
            lblBlackCrack.AutoSize = true;
            lblBlackCrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBlackCrack.Location = new System.Drawing.Point(8, 15);
            lblBlackCrack.Name = "lblBlackCrack";
            lblBlackCrack.Size = new System.Drawing.Size(88, 16);
            lblBlackCrack.TabIndex = 10;
            lblBlackCrack.Text = "Crack (Black)";
            // 
            // lblWhiteCrack
            // 
            lblWhiteCrack.AutoSize = true;
            lblWhiteCrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblWhiteCrack.Location = new System.Drawing.Point(8, 15);
            lblWhiteCrack.Name = "lblWhiteCrack";
            lblWhiteCrack.Size = new System.Drawing.Size(88, 16);
            lblWhiteCrack.TabIndex = 11;
            lblWhiteCrack.Text = "Crack (White)";
            // 
            // lblBlackContam
            // 
            lblBlackContam.AutoSize = true;
            lblBlackContam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBlackContam.Location = new System.Drawing.Point(8, 15);
            lblBlackContam.Name = "lblBlackContam";
            lblBlackContam.Size = new System.Drawing.Size(99, 16);
            lblBlackContam.TabIndex = 12;
            lblBlackContam.Text = "Contam (Black)";
            // 
            // lblWhiteContam
            // 
            lblWhiteContam.AutoSize = true;
            lblWhiteContam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblWhiteContam.Location = new System.Drawing.Point(8, 15);
            lblWhiteContam.Name = "lblWhiteContam";
            lblWhiteContam.Size = new System.Drawing.Size(99, 16);
            lblWhiteContam.TabIndex = 13;
            lblWhiteContam.Text = "Contam (White)";
            // 
            // lblMarking
            // 
            lblMarking.AutoSize = true;
            lblMarking.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMarking.Location = new System.Drawing.Point(8, 15);
            lblMarking.Name = "lblMarking";
            lblMarking.Size = new System.Drawing.Size(56, 16);
            lblMarking.TabIndex = 14;
            lblMarking.Text = "Marking";
            // 
            // rdbWhiteChip1st
            // 
            rdbWhiteChip1st.AutoSize = true;
            rdbWhiteChip1st.Checked = true;
            rdbWhiteChip1st.Location = new System.Drawing.Point(180, 17);
            rdbWhiteChip1st.Name = "rdbWhiteChip1st";
            rdbWhiteChip1st.Size = new System.Drawing.Size(14, 13);
            rdbWhiteChip1st.TabIndex = 17;
            rdbWhiteChip1st.TabStop = true;
            rdbWhiteChip1st.UseVisualStyleBackColor = true;
            // 
            // rdbWhiteChip2nd
            // 
            rdbWhiteChip2nd.AutoSize = true;
            rdbWhiteChip2nd.Location = new System.Drawing.Point(302, 17);
            rdbWhiteChip2nd.Name = "rdbWhiteChip2nd";
            rdbWhiteChip2nd.Size = new System.Drawing.Size(14, 13);
            rdbWhiteChip2nd.TabIndex = 18;
            rdbWhiteChip2nd.UseVisualStyleBackColor = true;

            // 
            // rdbBlackCrack1st
            // 
            rdbBlackCrack1st.AutoSize = true;
            rdbBlackCrack1st.Checked = true;
            rdbBlackCrack1st.Location = new System.Drawing.Point(180, 15);
            rdbBlackCrack1st.Name = "rdbBlackCrack1st";
            rdbBlackCrack1st.Size = new System.Drawing.Size(14, 13);
            rdbBlackCrack1st.TabIndex = 19;
            rdbBlackCrack1st.TabStop = true;
            rdbBlackCrack1st.UseVisualStyleBackColor = true;
            // 
            // rdbWhiteCrack1st
            // 
            rdbWhiteCrack1st.AutoSize = true;
            rdbWhiteCrack1st.Checked = true;
            rdbWhiteCrack1st.Location = new System.Drawing.Point(180, 15);
            rdbWhiteCrack1st.Name = "rdbWhiteCrack1st";
            rdbWhiteCrack1st.Size = new System.Drawing.Size(14, 13);
            rdbWhiteCrack1st.TabIndex = 20;
            rdbWhiteCrack1st.TabStop = true;
            rdbWhiteCrack1st.UseVisualStyleBackColor = true;
            // 
            // rdbBlackContam1st
            // 
            rdbBlackContam1st.AutoSize = true;
            rdbBlackContam1st.Checked = true;
            rdbBlackContam1st.Location = new System.Drawing.Point(180, 15);
            rdbBlackContam1st.Name = "rdbBlackContam1st";
            rdbBlackContam1st.Size = new System.Drawing.Size(14, 13);
            rdbBlackContam1st.TabIndex = 21;
            rdbBlackContam1st.TabStop = true;
            rdbBlackContam1st.UseVisualStyleBackColor = true;
            // 
            // rdbWhiteContam1st
            // 
            rdbWhiteContam1st.AutoSize = true;
            rdbWhiteContam1st.Checked = true;
            rdbWhiteContam1st.Location = new System.Drawing.Point(180, 17);
            rdbWhiteContam1st.Name = "rdbWhiteContam1st";
            rdbWhiteContam1st.Size = new System.Drawing.Size(14, 13);
            rdbWhiteContam1st.TabIndex = 22;
            rdbWhiteContam1st.TabStop = true;
            rdbWhiteContam1st.UseVisualStyleBackColor = true;
            // 
            // rdbMarking1st
            // 
            rdbMarking1st.AutoSize = true;
            rdbMarking1st.Checked = true;
            rdbMarking1st.Location = new System.Drawing.Point(180, 15);
            rdbMarking1st.Name = "rdbMarking1st";
            rdbMarking1st.Size = new System.Drawing.Size(14, 13);
            rdbMarking1st.TabIndex = 23;
            rdbMarking1st.TabStop = true;
            rdbMarking1st.UseVisualStyleBackColor = true;
            // 
            // rdbBlackCrack2nd
            // 
            rdbBlackCrack2nd.AutoSize = true;
            rdbBlackCrack2nd.Location = new System.Drawing.Point(302, 15);
            rdbBlackCrack2nd.Name = "rdbBlackCrack2nd";
            rdbBlackCrack2nd.Size = new System.Drawing.Size(14, 13);
            rdbBlackCrack2nd.TabIndex = 24;
            rdbBlackCrack2nd.UseVisualStyleBackColor = true;
            // 
            // rdbWhiteCrack2nd
            // 
            rdbWhiteCrack2nd.AutoSize = true;
            rdbWhiteCrack2nd.Location = new System.Drawing.Point(302, 15);
            rdbWhiteCrack2nd.Name = "rdbWhiteCrack2nd";
            rdbWhiteCrack2nd.Size = new System.Drawing.Size(14, 13);
            rdbWhiteCrack2nd.TabIndex = 25;
            rdbWhiteCrack2nd.UseVisualStyleBackColor = true;
            // 
            // rdbBlackContam2nd
            // 
            rdbBlackContam2nd.AutoSize = true;
            rdbBlackContam2nd.Location = new System.Drawing.Point(302, 15);
            rdbBlackContam2nd.Name = "rdbBlackContam2nd";
            rdbBlackContam2nd.Size = new System.Drawing.Size(14, 13);
            rdbBlackContam2nd.TabIndex = 26;
            rdbBlackContam2nd.UseVisualStyleBackColor = true;
            // 
            // rdbWhiteContam2nd
            // 
            rdbWhiteContam2nd.AutoSize = true;
            rdbWhiteContam2nd.Location = new System.Drawing.Point(302, 17);
            rdbWhiteContam2nd.Name = "rdbWhiteContam2nd";
            rdbWhiteContam2nd.Size = new System.Drawing.Size(14, 13);
            rdbWhiteContam2nd.TabIndex = 27;
            rdbWhiteContam2nd.UseVisualStyleBackColor = true;
            // 
            // rdbMarking2nd
            // 
            rdbMarking2nd.AutoSize = true;
            rdbMarking2nd.Location = new System.Drawing.Point(302, 15);
            rdbMarking2nd.Name = "rdbMarking2nd";
            rdbMarking2nd.Size = new System.Drawing.Size(14, 13);
            rdbMarking2nd.TabIndex = 28;
            rdbMarking2nd.UseVisualStyleBackColor = true;
            // 
            // panelChipBlack
            // 
            panelChipBlack.Controls.Add(chbBlackChipDontCare);
            panelChipBlack.Controls.Add(rdbBlackChip2nd);
            panelChipBlack.Controls.Add(rdbBlackChip1st);
            panelChipBlack.Controls.Add(lblBlackChip);
            panelChipBlack.Location = new System.Drawing.Point(35, 60);
            panelChipBlack.Name = "panelChipBlack";
            panelChipBlack.Size = new System.Drawing.Size(490, 40);
            panelChipBlack.TabIndex = 17;
            // 
            // rdbBlackChip2nd
            // 
            rdbBlackChip2nd.AutoSize = true;
            rdbBlackChip2nd.Location = new System.Drawing.Point(302, 15);
            rdbBlackChip2nd.Name = "rdbBlackChip2nd";
            rdbBlackChip2nd.Size = new System.Drawing.Size(14, 13);
            rdbBlackChip2nd.TabIndex = 16;
            rdbBlackChip2nd.UseVisualStyleBackColor = true;
            // 
            // rdbBlackChip1st
            // 
            rdbBlackChip1st.AutoSize = true;
            rdbBlackChip1st.Checked = true;
            rdbBlackChip1st.Location = new System.Drawing.Point(180, 15);
            rdbBlackChip1st.Name = "rdbBlackChip1st";
            rdbBlackChip1st.Size = new System.Drawing.Size(14, 13);
            rdbBlackChip1st.TabIndex = 15;
            rdbBlackChip1st.TabStop = true;
            rdbBlackChip1st.UseVisualStyleBackColor = true;
            // 
            // lblBlackChip
            // 
            lblBlackChip.AutoSize = true;
            lblBlackChip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBlackChip.Location = new System.Drawing.Point(8, 15);
            lblBlackChip.Name = "lblBlackChip";
            lblBlackChip.Size = new System.Drawing.Size(80, 16);
            lblBlackChip.TabIndex = 8;
            lblBlackChip.Text = "Chip (Black)";
            // 
            // panelChipWhite
            // 
            panelChipWhite.Controls.Add(chbWhiteChipDontCare);
            panelChipWhite.Controls.Add(rdbWhiteChip2nd);
            panelChipWhite.Controls.Add(rdbWhiteChip1st);
            panelChipWhite.Controls.Add(lblWhiteChip);
            panelChipWhite.Location = new System.Drawing.Point(35, 100);
            panelChipWhite.Name = "panelChipWhite";
            panelChipWhite.Size = new System.Drawing.Size(490, 40);
            panelChipWhite.TabIndex = 19;
            // 
            // panelCrackBlack
            // 
            panelCrackBlack.Controls.Add(chbBlackCrackDontCare);
            panelCrackBlack.Controls.Add(rdbBlackCrack2nd);
            panelCrackBlack.Controls.Add(rdbBlackCrack1st);
            panelCrackBlack.Controls.Add(lblBlackCrack);
            panelCrackBlack.Location = new System.Drawing.Point(35, 220);
            panelCrackBlack.Name = "panelCrackBlack";
            panelCrackBlack.Size = new System.Drawing.Size(490, 40);
            panelCrackBlack.TabIndex = 25;
            // 
            // panelCrackWhite
            // 
            panelCrackWhite.Controls.Add(chbWhiteCrackDontCare);
            panelCrackWhite.Controls.Add(rdbWhiteCrack2nd);
            panelCrackWhite.Controls.Add(rdbWhiteCrack1st);
            panelCrackWhite.Controls.Add(lblWhiteCrack);
            panelCrackWhite.Location = new System.Drawing.Point(35, 260);
            panelCrackWhite.Name = "panelCrackWhite";
            panelCrackWhite.Size = new System.Drawing.Size(490, 40);
            panelCrackWhite.TabIndex = 26;
            // 
            // panelContamBlack
            // 
            panelContamBlack.Controls.Add(chbBlackContamDontCare);
            panelContamBlack.Controls.Add(lblBlackContam);
            panelContamBlack.Controls.Add(rdbBlackContam2nd);
            panelContamBlack.Controls.Add(rdbBlackContam1st);
            panelContamBlack.Location = new System.Drawing.Point(35, 300);
            panelContamBlack.Name = "panelContamBlack";
            panelContamBlack.Size = new System.Drawing.Size(490, 40);
            panelContamBlack.TabIndex = 27;
            // 
            // panelContamWhite
            // 
            panelContamWhite.Controls.Add(chbWhiteContamDontCare);
            panelContamWhite.Controls.Add(rdbWhiteContam2nd);
            panelContamWhite.Controls.Add(rdbWhiteContam1st);
            panelContamWhite.Controls.Add(lblWhiteContam);
            panelContamWhite.Location = new System.Drawing.Point(35, 340);
            panelContamWhite.Name = "panelContamWhite";
            panelContamWhite.Size = new System.Drawing.Size(490, 40);
            panelContamWhite.TabIndex = 28;
            // 
            // panelMarking
            // 
            panelMarking.Controls.Add(chbMarkingDontCare);
            panelMarking.Controls.Add(rdbMarking2nd);
            panelMarking.Controls.Add(rdbMarking1st);
            panelMarking.Controls.Add(lblMarking);
            panelMarking.Location = new System.Drawing.Point(35, 380);
            panelMarking.Name = "panelMarking";
            panelMarking.Size = new System.Drawing.Size(490, 40);
            panelMarking.TabIndex = 29;
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMessage.ForeColor = System.Drawing.Color.Red;
            lblMessage.Location = new System.Drawing.Point(32, 10);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(328, 16);
            lblMessage.TabIndex = 31;
            lblMessage.Text = "Only Applicable when Double Snap is Turn ON";
            // 
            // panel1
            // 
            panel1.Controls.Add(chbWhiteChipOutDontCare);
            panel1.Controls.Add(rdbWhiteChipOut2nd);
            panel1.Controls.Add(rdbWhiteChipOut1st);
            panel1.Controls.Add(lblWhiteChipOut);
            panel1.Location = new System.Drawing.Point(35, 180);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(490, 40);
            panel1.TabIndex = 35;
            // 
            // rdbWhiteChipOut2nd
            // 
            rdbWhiteChipOut2nd.AutoSize = true;
            rdbWhiteChipOut2nd.Location = new System.Drawing.Point(302, 15);
            rdbWhiteChipOut2nd.Name = "rdbWhiteChipOut2nd";
            rdbWhiteChipOut2nd.Size = new System.Drawing.Size(14, 13);
            rdbWhiteChipOut2nd.TabIndex = 18;
            rdbWhiteChipOut2nd.UseVisualStyleBackColor = true;
            // 
            // rdbWhiteChipOut1st
            // 
            rdbWhiteChipOut1st.AutoSize = true;
            rdbWhiteChipOut1st.Checked = true;
            rdbWhiteChipOut1st.Location = new System.Drawing.Point(180, 15);
            rdbWhiteChipOut1st.Name = "rdbWhiteChipOut1st";
            rdbWhiteChipOut1st.Size = new System.Drawing.Size(14, 13);
            rdbWhiteChipOut1st.TabIndex = 17;
            rdbWhiteChipOut1st.TabStop = true;
            rdbWhiteChipOut1st.UseVisualStyleBackColor = true;
            // 
            // lblWhiteChipOut
            // 
            lblWhiteChipOut.AutoSize = true;
            lblWhiteChipOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblWhiteChipOut.Location = new System.Drawing.Point(8, 15);
            lblWhiteChipOut.Name = "lblWhiteChipOut";
            lblWhiteChipOut.Size = new System.Drawing.Size(100, 16);
            lblWhiteChipOut.TabIndex = 9;
            lblWhiteChipOut.Text = "ChipOut (White)";
            // 
            // panel2
            // 
            panel2.Controls.Add(chbBlackChipOutDontCare);
            panel2.Controls.Add(rdbBlackChipOut2nd);
            panel2.Controls.Add(rdbBlackChipOut1st);
            panel2.Controls.Add(lblBlackChipOut);
            panel2.Location = new System.Drawing.Point(35, 140);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(490, 40);
            panel2.TabIndex = 34;
            // 
            // rdbBlackChipOut2nd
            // 
            rdbBlackChipOut2nd.AutoSize = true;
            rdbBlackChipOut2nd.Location = new System.Drawing.Point(302, 15);
            rdbBlackChipOut2nd.Name = "rdbBlackChipOut2nd";
            rdbBlackChipOut2nd.Size = new System.Drawing.Size(14, 13);
            rdbBlackChipOut2nd.TabIndex = 16;
            rdbBlackChipOut2nd.UseVisualStyleBackColor = true;
            // 
            // rdbBlackChipOut1st
            // 
            rdbBlackChipOut1st.AutoSize = true;
            rdbBlackChipOut1st.Checked = true;
            rdbBlackChipOut1st.Location = new System.Drawing.Point(180, 15);
            rdbBlackChipOut1st.Name = "rdbBlackChipOut1st";
            rdbBlackChipOut1st.Size = new System.Drawing.Size(14, 13);
            rdbBlackChipOut1st.TabIndex = 15;
            rdbBlackChipOut1st.TabStop = true;
            rdbBlackChipOut1st.UseVisualStyleBackColor = true;
            // 
            // lblBlackChipOut
            // 
            lblBlackChipOut.AutoSize = true;
            lblBlackChipOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBlackChipOut.Location = new System.Drawing.Point(8, 15);
            lblBlackChipOut.Name = "lblBlackChipOut";
            lblBlackChipOut.Size = new System.Drawing.Size(100, 16);
            lblBlackChipOut.TabIndex = 8;
            lblBlackChipOut.Text = "ChipOut (Black)";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(426, 40);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 16);
            label1.TabIndex = 36;
            label1.Text = "Dont Care";
            // 
            // chbBlackChipDontCare
            // 
            chbBlackChipDontCare.AutoSize = true;
            chbBlackChipDontCare.Checked = true;
            chbBlackChipDontCare.CheckState = System.Windows.Forms.CheckState.Checked;
            chbBlackChipDontCare.Enabled = false;
            chbBlackChipDontCare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbBlackChipDontCare.Location = new System.Drawing.Point(423, 14);
            chbBlackChipDontCare.Name = "chbBlackChipDontCare";
            chbBlackChipDontCare.Size = new System.Drawing.Size(15, 14);
            chbBlackChipDontCare.TabIndex = 396;
            chbBlackChipDontCare.UseVisualStyleBackColor = true;
            // 
            // chbWhiteChipDontCare
            // 
            chbWhiteChipDontCare.AutoSize = true;
            chbWhiteChipDontCare.Checked = true;
            chbWhiteChipDontCare.CheckState = System.Windows.Forms.CheckState.Checked;
            chbWhiteChipDontCare.Enabled = false;
            chbWhiteChipDontCare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbWhiteChipDontCare.Location = new System.Drawing.Point(423, 16);
            chbWhiteChipDontCare.Name = "chbWhiteChipDontCare";
            chbWhiteChipDontCare.Size = new System.Drawing.Size(15, 14);
            chbWhiteChipDontCare.TabIndex = 397;
            chbWhiteChipDontCare.UseVisualStyleBackColor = true;
            // 
            // chbBlackChipOutDontCare
            // 
            chbBlackChipOutDontCare.AutoSize = true;
            chbBlackChipOutDontCare.Checked = true;
            chbBlackChipOutDontCare.CheckState = System.Windows.Forms.CheckState.Checked;
            chbBlackChipOutDontCare.Enabled = false;
            chbBlackChipOutDontCare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbBlackChipOutDontCare.Location = new System.Drawing.Point(423, 14);
            chbBlackChipOutDontCare.Name = "chbBlackChipOutDontCare";
            chbBlackChipOutDontCare.Size = new System.Drawing.Size(15, 14);
            chbBlackChipOutDontCare.TabIndex = 398;
            chbBlackChipOutDontCare.UseVisualStyleBackColor = true;
            // 
            // chbWhiteChipOutDontCare
            // 
            chbWhiteChipOutDontCare.AutoSize = true;
            chbWhiteChipOutDontCare.Checked = true;
            chbWhiteChipOutDontCare.CheckState = System.Windows.Forms.CheckState.Checked;
            chbWhiteChipOutDontCare.Enabled = false;
            chbWhiteChipOutDontCare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbWhiteChipOutDontCare.Location = new System.Drawing.Point(423, 14);
            chbWhiteChipOutDontCare.Name = "chbWhiteChipOutDontCare";
            chbWhiteChipOutDontCare.Size = new System.Drawing.Size(15, 14);
            chbWhiteChipOutDontCare.TabIndex = 399;
            chbWhiteChipOutDontCare.UseVisualStyleBackColor = true;
            // 
            // chbBlackCrackDontCare
            // 
            chbBlackCrackDontCare.AutoSize = true;
            chbBlackCrackDontCare.Checked = true;
            chbBlackCrackDontCare.CheckState = System.Windows.Forms.CheckState.Checked;
            chbBlackCrackDontCare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbBlackCrackDontCare.Location = new System.Drawing.Point(423, 14);
            chbBlackCrackDontCare.Name = "chbBlackCrackDontCare";
            chbBlackCrackDontCare.Size = new System.Drawing.Size(15, 14);
            chbBlackCrackDontCare.TabIndex = 400;
            chbBlackCrackDontCare.UseVisualStyleBackColor = true;
            // 
            // chbWhiteCrackDontCare
            // 
            chbWhiteCrackDontCare.AutoSize = true;
            chbWhiteCrackDontCare.Checked = true;
            chbWhiteCrackDontCare.CheckState = System.Windows.Forms.CheckState.Checked;
            chbWhiteCrackDontCare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbWhiteCrackDontCare.Location = new System.Drawing.Point(423, 14);
            chbWhiteCrackDontCare.Name = "chbWhiteCrackDontCare";
            chbWhiteCrackDontCare.Size = new System.Drawing.Size(15, 14);
            chbWhiteCrackDontCare.TabIndex = 401;
            chbWhiteCrackDontCare.UseVisualStyleBackColor = true;
            // 
            // chbBlackContamDontCare
            // 
            chbBlackContamDontCare.AutoSize = true;
            chbBlackContamDontCare.Checked = true;
            chbBlackContamDontCare.CheckState = System.Windows.Forms.CheckState.Checked;
            chbBlackContamDontCare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbBlackContamDontCare.Location = new System.Drawing.Point(423, 14);
            chbBlackContamDontCare.Name = "chbBlackContamDontCare";
            chbBlackContamDontCare.Size = new System.Drawing.Size(15, 14);
            chbBlackContamDontCare.TabIndex = 402;
            chbBlackContamDontCare.UseVisualStyleBackColor = true;
            // 
            // chbWhiteContamDontCare
            // 
            chbWhiteContamDontCare.AutoSize = true;
            chbWhiteContamDontCare.Checked = true;
            chbWhiteContamDontCare.CheckState = System.Windows.Forms.CheckState.Checked;
            chbWhiteContamDontCare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbWhiteContamDontCare.Location = new System.Drawing.Point(423, 16);
            chbWhiteContamDontCare.Name = "chbWhiteContamDontCare";
            chbWhiteContamDontCare.Size = new System.Drawing.Size(15, 14);
            chbWhiteContamDontCare.TabIndex = 403;
            chbWhiteContamDontCare.UseVisualStyleBackColor = true;
            // 
            // chbMarkingDontCare
            // 
            chbMarkingDontCare.AutoSize = true;
            chbMarkingDontCare.Checked = true;
            chbMarkingDontCare.CheckState = System.Windows.Forms.CheckState.Checked;
            chbMarkingDontCare.Enabled = false;
            chbMarkingDontCare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbMarkingDontCare.Location = new System.Drawing.Point(423, 14);
            chbMarkingDontCare.Name = "chbMarkingDontCare";
            chbMarkingDontCare.Size = new System.Drawing.Size(15, 14);
            chbMarkingDontCare.TabIndex = 404;
            chbMarkingDontCare.UseVisualStyleBackColor = true;
            chbMarkingDontCare.Visible = false;
            // 
            // ModeSelectionForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
            ClientSize = new System.Drawing.Size(584, 462);
            ControlBox = false;
            Controls.Add(label1);
            Controls.Add(panel1);
            Controls.Add(panel2);
            Controls.Add(lblMessage);
            Controls.Add(panelMarking);
            Controls.Add(panelContamWhite);
            Controls.Add(panelContamBlack);
            Controls.Add(panelCrackWhite);
            Controls.Add(panelCrackBlack);
            Controls.Add(panelChipWhite);
            Controls.Add(panelChipBlack);
            Controls.Add(lblSecondSnap);
            Controls.Add(lblFirstSnap);
            Controls.Add(btnClose);
            Controls.Add(btnSave);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "ModeSelectionForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Inspection Snap Mode Selection";
            panelChipBlack.ResumeLayout(false);
            panelChipBlack.PerformLayout();
            panelChipWhite.ResumeLayout(false);
            panelChipWhite.PerformLayout();
            panelCrackBlack.ResumeLayout(false);
            panelCrackBlack.PerformLayout();
            panelCrackWhite.ResumeLayout(false);
            panelCrackWhite.PerformLayout();
            panelContamBlack.ResumeLayout(false);
            panelContamBlack.PerformLayout();
            panelContamWhite.ResumeLayout(false);
            panelContamWhite.PerformLayout();
            panelMarking.ResumeLayout(false);
            panelMarking.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
