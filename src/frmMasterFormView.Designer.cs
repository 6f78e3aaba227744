namespace MasterBase
{
    partial class frmMasterFormView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.ToolStripButton tsbUserDefined;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private BaseForms.BrironexRoundButton btnNew;
        private BaseForms.BrironexRoundButton btnCancelChanges;
        private BaseForms.BrironexRoundButton btnDelete;
        private BaseForms.BrironexRoundButton btnSave;
        private BaseForms.BrironexRoundButton btnSaveAndNew;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMasterFormView));
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUserDefined = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new BaseForms.BrironexRoundButton(this.components);
            this.btnDelete = new BaseForms.BrironexRoundButton(this.components);
            this.btnCancelChanges = new BaseForms.BrironexRoundButton(this.components);
            this.btnNew = new BaseForms.BrironexRoundButton(this.components);
            this.btnSaveAndNew = new BaseForms.BrironexRoundButton(this.components);
            this.pnlBase.SuspendLayout();
            this.pnlTitleBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.btnSaveAndNew);
            this.pnlBase.Controls.Add(this.btnSave);
            this.pnlBase.Controls.Add(this.btnDelete);
            this.pnlBase.Controls.Add(this.btnCancelChanges);
            this.pnlBase.Controls.Add(this.btnNew);
            this.pnlBase.Controls.SetChildIndex(this.btnDtl, 0);
            this.pnlBase.Controls.SetChildIndex(this.pnlTitleBar, 0);
            this.pnlBase.Controls.SetChildIndex(this.btnNew, 0);
            this.pnlBase.Controls.SetChildIndex(this.btnCancelChanges, 0);
            this.pnlBase.Controls.SetChildIndex(this.btnDelete, 0);
            this.pnlBase.Controls.SetChildIndex(this.btnSave, 0);
            this.pnlBase.Controls.SetChildIndex(this.btnSaveAndNew, 0);
            // 
            // btnMax
            // 
            this.btnMax.FlatAppearance.BorderSize = 0;
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderSize = 0;
            // 
            // btnMin
            // 
            this.btnMin.FlatAppearance.BorderSize = 0;
            // 
            // btnIcon
            // 
            this.btnIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIcon.BackgroundImage")));
            this.btnIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIcon.FlatAppearance.BorderSize = 0;
            // 
            // toolStripSeparator4
            // 
            this.hlpBase.SetHelpTopic(this.toolStripSeparator4, null);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(59, 6);
            // 
            // tsbUserDefined
            // 
            this.hlpBase.SetHelpTopic(this.tsbUserDefined, null);
            this.tsbUserDefined.Image = ((System.Drawing.Image)(resources.GetObject("tsbUserDefined.Image")));
            this.tsbUserDefined.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUserDefined.Name = "tsbUserDefined";
            this.tsbUserDefined.Size = new System.Drawing.Size(31, 20);
            this.tsbUserDefined.Text = "User Defined";
            this.tsbUserDefined.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbUserDefined.Click += new System.EventHandler(this.tsbUserDefined_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(191)))), ((int)(((byte)(105)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.hlpBase.SetHelpTopic(this.btnSave, null);
            this.btnSave.Location = new System.Drawing.Point(631, 34);
            this.btnSave.Name = "btnSave";
            this.btnSave.RoundBorder = true;
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(118)))), ((int)(((byte)(97)))));
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.hlpBase.SetHelpTopic(this.btnDelete, null);
            this.btnDelete.Location = new System.Drawing.Point(814, 34);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RoundBorder = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancelChanges
            // 
            this.btnCancelChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelChanges.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.btnCancelChanges.FlatAppearance.BorderSize = 0;
            this.btnCancelChanges.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelChanges.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelChanges.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.btnCancelChanges, null);
            this.btnCancelChanges.Location = new System.Drawing.Point(895, 34);
            this.btnCancelChanges.Name = "btnCancelChanges";
            this.btnCancelChanges.RoundBorder = true;
            this.btnCancelChanges.Size = new System.Drawing.Size(75, 25);
            this.btnCancelChanges.TabIndex = 1;
            this.btnCancelChanges.Text = "&Undo";
            this.btnCancelChanges.UseVisualStyleBackColor = false;
            this.btnCancelChanges.Click += new System.EventHandler(this.btnCancelChanges_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(181)))));
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.hlpBase.SetHelpTopic(this.btnNew, null);
            this.btnNew.Location = new System.Drawing.Point(550, 34);
            this.btnNew.Name = "btnNew";
            this.btnNew.RoundBorder = true;
            this.btnNew.Size = new System.Drawing.Size(75, 25);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "&New";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSaveAndNew
            // 
            this.btnSaveAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(152)))), ((int)(((byte)(46)))));
            this.btnSaveAndNew.FlatAppearance.BorderSize = 0;
            this.btnSaveAndNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveAndNew.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAndNew.ForeColor = System.Drawing.Color.White;
            this.hlpBase.SetHelpTopic(this.btnSaveAndNew, null);
            this.btnSaveAndNew.Location = new System.Drawing.Point(712, 34);
            this.btnSaveAndNew.Name = "btnSaveAndNew";
            this.btnSaveAndNew.RoundBorder = true;
            this.btnSaveAndNew.Size = new System.Drawing.Size(96, 25);
            this.btnSaveAndNew.TabIndex = 15;
            this.btnSaveAndNew.Text = "Save && Ne&w";
            this.btnSaveAndNew.UseVisualStyleBackColor = false;
            this.btnSaveAndNew.Click += new System.EventHandler(this.btnSaveAndNew_Click);
            // 
            // frmMasterFormView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1010, 650);
            this.hlpBase.SetHelpTopic(this, null);
            this.Name = "frmMasterFormView";
            this.Load += new System.EventHandler(this.frmMasterFormView_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMasterFormView_FormClosing);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.pnlTitleBar.ResumeLayout(false);
            this.pnlTitleBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
