namespace MasterBase
{
    partial class frmQueryCreate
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQueryCreate));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlInfo = new BaseForms.RBrironexPanel(this.components);
            this.lblModifiedDate = new BrironexControls.BrironexLabel(this.components);
            this.lblLastModifiedDateDisplay = new BrironexControls.BrironexLabel(this.components);
            this.lblLastModifiedByDisplay = new BrironexControls.BrironexLabel(this.components);
            this.lblLastModifiedBy = new BrironexControls.BrironexLabel(this.components);
            this.grpResult = new BrironexControls.BrironexGroupBox(this.components);
            this.dgResult = new BrironexControls.BrironexFlexGrid();
            this.grpQueryDetail = new BrironexControls.BrironexGroupBox(this.components);
            this.lblConnection = new BrironexControls.BrironexLabel(this.components);
            this.txtConnection = new BrironexControls.BrironexTextBox();
            this.lblMandatory2 = new BrironexControls.BrironexLabel(this.components);
            this.rtbQueries = new BrironexControls.BrironexRichTextBox();
            this.lblMandatory = new BrironexControls.BrironexLabel(this.components);
            this.lblQuery = new BrironexControls.BrironexLabel(this.components);
            this.lblQueryName = new BrironexControls.BrironexLabel(this.components);
            this.txtQueryName = new BrironexControls.BrironexTextBox();
            this.lblNoOfRecord = new BrironexControls.BrironexLabel(this.components);
            this.txtNoOfRecord = new BrironexControls.BrironexTextBox();
            this.grpHelp = new BrironexControls.BrironexGroupBox(this.components);
            this.lblParamType = new BrironexControls.BrironexLabel(this.components);
            this.lblSelectParameter = new BrironexControls.BrironexLabel(this.components);
            this.lblSelectProcedure = new BrironexControls.BrironexLabel(this.components);
            this.txtParameterType = new BrironexControls.BrironexTextBox();
            this.cboParameter = new Trekker07.Custom_Controls.cboparameter();
            this.cboSelectProcedure = new Trekker07.Custom_Controls.cboStoreProcedure();
            this.lblType = new BrironexControls.BrironexLabel(this.components);
            this.lblColumn = new BrironexControls.BrironexLabel(this.components);
            this.lblTable = new BrironexControls.BrironexLabel(this.components);
            this.txtType = new BrironexControls.BrironexTextBox();
            this.cboColumns = new Trekker07.Custom_Controls.cboColumns();
            this.cbotable = new Trekker07.Custom_Controls.cboTable();
            this.grpFilter = new BrironexControls.BrironexGroupBox(this.components);
            this.btnExecute = new BrironexControls.BrironexButton(this.components);
            this.btnShowAnalysis = new BrironexControls.BrironexButton(this.components);
            this.lblToDate = new BrironexControls.BrironexLabel(this.components);
            this.lblFromDate = new BrironexControls.BrironexLabel(this.components);
            this.btnAccount = new BrironexControls.BrironexButton(this.components);
            this.btnCustomer = new BrironexControls.BrironexButton(this.components);
            this.btnProduct = new BrironexControls.BrironexButton(this.components);
            this.txtID = new BrironexControls.BrironexTextBox();
            this.lblID = new BrironexControls.BrironexLabel(this.components);
            this.dtpToDate = new BrironexControls.BrironexDateTimePicker();
            this.dtpFromDate = new BrironexControls.BrironexDateTimePicker();
            this.lblValue2 = new BrironexControls.BrironexLabel(this.components);
            this.lblValue1 = new BrironexControls.BrironexLabel(this.components);
            this.txtValue2 = new BrironexControls.BrironexTextBox();
            this.txtValue1 = new BrironexControls.BrironexTextBox();
            this.btnVendorFilter = new BrironexControls.BrironexButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsBase)).BeginInit();
            this.pnlBase.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.grpResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResult)).BeginInit();
            this.grpQueryDetail.SuspendLayout();
            this.grpHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSelectProcedure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbotable)).BeginInit();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            this.SuspendLayout();
            this.hlpBase.SetHelpTopic(this.bsBase, null);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.panel1);
            this.pnlBase.Controls.SetChildIndex(this.panel1, 0);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.grpResult);
            this.panel1.Controls.Add(this.grpQueryDetail);
            this.panel1.Controls.Add(this.grpHelp);
            this.panel1.Controls.Add(this.grpFilter);
            this.hlpBase.SetHelpTopic(this.panel1, null);
            this.panel1.Location = new System.Drawing.Point(4, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(999, 580);
            this.panel1.TabIndex = 94;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.pnlInfo);
            this.hlpBase.SetHelpTopic(this.panel2, null);
            this.panel2.Location = new System.Drawing.Point(861, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(133, 113);
            this.panel2.TabIndex = 95;
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            this.pnlInfo.Controls.Add(this.lblModifiedDate);
            this.pnlInfo.Controls.Add(this.lblLastModifiedDateDisplay);
            this.pnlInfo.Controls.Add(this.lblLastModifiedByDisplay);
            this.pnlInfo.Controls.Add(this.lblLastModifiedBy);
            this.hlpBase.SetHelpTopic(this.pnlInfo, null);
            this.pnlInfo.Location = new System.Drawing.Point(3, 3);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(129, 104);
            this.pnlInfo.TabIndex = 94;
            // 
            // lblModifiedDate
            // 
            this.lblModifiedDate.AutoSize = true;
            this.lblModifiedDate.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModifiedDate.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblModifiedDate, null);
            this.lblModifiedDate.Location = new System.Drawing.Point(6, 55);
            this.lblModifiedDate.Name = "lblModifiedDate";
            this.lblModifiedDate.Size = new System.Drawing.Size(125, 17);
            this.lblModifiedDate.TabIndex = 21;
            this.lblModifiedDate.Text = "Last Modified Date";
            // 
            // lblLastModifiedDateDisplay
            // 
            this.lblLastModifiedDateDisplay.AutoSize = true;
            this.lblLastModifiedDateDisplay.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastModifiedDateDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(181)))));
            this.hlpBase.SetHelpTopic(this.lblLastModifiedDateDisplay, null);
            this.lblLastModifiedDateDisplay.Location = new System.Drawing.Point(6, 72);
            this.lblLastModifiedDateDisplay.Name = "lblLastModifiedDateDisplay";
            this.lblLastModifiedDateDisplay.Size = new System.Drawing.Size(89, 17);
            this.lblLastModifiedDateDisplay.TabIndex = 20;
            this.lblLastModifiedDateDisplay.Text = "12-Apr-2007";
            // 
            // lblLastModifiedByDisplay
            // 
            this.lblLastModifiedByDisplay.AutoSize = true;
            this.lblLastModifiedByDisplay.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastModifiedByDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(181)))));
            this.hlpBase.SetHelpTopic(this.lblLastModifiedByDisplay, null);
            this.lblLastModifiedByDisplay.Location = new System.Drawing.Point(6, 33);
            this.lblLastModifiedByDisplay.Name = "lblLastModifiedByDisplay";
            this.lblLastModifiedByDisplay.Size = new System.Drawing.Size(38, 17);
            this.lblLastModifiedByDisplay.TabIndex = 18;
            this.lblLastModifiedByDisplay.Text = "Alex";
            // 
            // lblLastModifiedBy
            // 
            this.lblLastModifiedBy.AutoSize = true;
            this.lblLastModifiedBy.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastModifiedBy.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblLastModifiedBy, null);
            this.lblLastModifiedBy.Location = new System.Drawing.Point(6, 13);
            this.lblLastModifiedBy.Name = "lblLastModifiedBy";
            this.lblLastModifiedBy.Size = new System.Drawing.Size(113, 17);
            this.lblLastModifiedBy.TabIndex = 19;
            this.lblLastModifiedBy.Text = "Last Modified By";
            // 
            // grpResult
            // 
            this.grpResult.BackColor = System.Drawing.Color.White;
            this.grpResult.Controls.Add(this.dgResult);
            this.grpResult.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(181)))));
            this.hlpBase.SetHelpTopic(this.grpResult, null);
            this.grpResult.Location = new System.Drawing.Point(4, 358);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(990, 216);
            this.grpResult.TabIndex = 3;
            this.grpResult.TabStop = false;
            this.grpResult.Text = "Result";
            // 
            // dgResult
            // 
            this.dgResult.AllowEditing = false;
            this.dgResult.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.dgResult.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.dgResult.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.dgResult.BackColor = System.Drawing.Color.Transparent;
            this.dgResult.ColumnInfo = "1,1,0,0,0,115,Columns:0{Width:18;}\t";
            this.dgResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgResult.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlpBase.SetHelpTopic(this.dgResult, null);
            this.dgResult.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgResult.Location = new System.Drawing.Point(3, 21);
            this.dgResult.Name = "dgResult";
            this.dgResult.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.dgResult.ShowCursor = true;
            this.dgResult.Size = new System.Drawing.Size(984, 192);
            this.dgResult.StyleInfo = resources.GetString("dgResult.StyleInfo");
            this.dgResult.TabIndex = 0;
            this.dgResult.Tree.Column = 1;
            // 
            // grpQueryDetail
            // 
            this.grpQueryDetail.BackColor = System.Drawing.Color.White;
            this.grpQueryDetail.Controls.Add(this.lblConnection);
            this.grpQueryDetail.Controls.Add(this.txtConnection);
            this.grpQueryDetail.Controls.Add(this.lblMandatory2);
            this.grpQueryDetail.Controls.Add(this.rtbQueries);
            this.grpQueryDetail.Controls.Add(this.lblMandatory);
            this.grpQueryDetail.Controls.Add(this.lblQuery);
            this.grpQueryDetail.Controls.Add(this.lblQueryName);
            this.grpQueryDetail.Controls.Add(this.txtQueryName);
            this.grpQueryDetail.Controls.Add(this.lblNoOfRecord);
            this.grpQueryDetail.Controls.Add(this.txtNoOfRecord);
            this.grpQueryDetail.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpQueryDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(181)))));
            this.hlpBase.SetHelpTopic(this.grpQueryDetail, null);
            this.grpQueryDetail.Location = new System.Drawing.Point(4, 4);
            this.grpQueryDetail.Name = "grpQueryDetail";
            this.grpQueryDetail.Size = new System.Drawing.Size(529, 351);
            this.grpQueryDetail.TabIndex = 0;
            this.grpQueryDetail.TabStop = false;
            this.grpQueryDetail.Text = "Query Detail";
            // 
            // lblConnection
            // 
            this.lblConnection.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblConnection, null);
            this.lblConnection.Location = new System.Drawing.Point(4, 289);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(130, 20);
            this.lblConnection.TabIndex = 0;
            this.lblConnection.Text = "Query Connection";
            // 
            // txtConnection
            // 
            this.txtConnection.CapitalCase = false;
            this.txtConnection.DecimalPlace = 2;
            this.hlpBase.SetHelpTopic(this.txtConnection, null);
            this.txtConnection.Hint = null;
            this.txtConnection.HintColor = System.Drawing.Color.Gray;
            this.txtConnection.IsInteger = false;
            this.txtConnection.IsLongInteger = false;
            this.txtConnection.IsMandatory = false;
            this.txtConnection.IsNegative = true;
            this.txtConnection.IsNumeric = false;
            this.txtConnection.IsPercentage = false;
            this.txtConnection.Location = new System.Drawing.Point(145, 286);
            this.txtConnection.Name = "txtConnection";
            this.txtConnection.OnlyAlpha = false;
            this.txtConnection.PasswordChar = '*';
            this.txtConnection.ProperCase = false;
            this.txtConnection.Size = new System.Drawing.Size(380, 25);
            this.txtConnection.TabIndex = 2;
            this.txtConnection.UseSystemPasswordChar = true;
            // 
            // lblMandatory2
            // 
            this.lblMandatory2.ForeColor = System.Drawing.Color.Red;
            this.hlpBase.SetHelpTopic(this.lblMandatory2, null);
            this.lblMandatory2.Location = new System.Drawing.Point(62, 63);
            this.lblMandatory2.Name = "lblMandatory2";
            this.lblMandatory2.Size = new System.Drawing.Size(14, 16);
            this.lblMandatory2.TabIndex = 3;
            this.lblMandatory2.Text = "*";
            // 
            // rtbQueries
            // 
            this.hlpBase.SetHelpTopic(this.rtbQueries, null);
            this.rtbQueries.Location = new System.Drawing.Point(145, 60);
            this.rtbQueries.Name = "rtbQueries";
            this.rtbQueries.Size = new System.Drawing.Size(380, 218);
            this.rtbQueries.TabIndex = 1;
            this.rtbQueries.Text = "";
            // 
            // lblMandatory
            // 
            this.lblMandatory.ForeColor = System.Drawing.Color.Red;
            this.hlpBase.SetHelpTopic(this.lblMandatory, null);
            this.lblMandatory.Location = new System.Drawing.Point(98, 31);
            this.lblMandatory.Name = "lblMandatory";
            this.lblMandatory.Size = new System.Drawing.Size(14, 16);
            this.lblMandatory.TabIndex = 4;
            this.lblMandatory.Text = "*";
            // 
            // lblQuery
            // 
            this.lblQuery.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblQuery, null);
            this.lblQuery.Location = new System.Drawing.Point(9, 63);
            this.lblQuery.Name = "lblQuery";
            this.lblQuery.Size = new System.Drawing.Size(47, 20);
            this.lblQuery.TabIndex = 5;
            this.lblQuery.Text = "Query";
            // 
            // lblQueryName
            // 
            this.lblQueryName.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblQueryName, null);
            this.lblQueryName.Location = new System.Drawing.Point(9, 31);
            this.lblQueryName.Name = "lblQueryName";
            this.lblQueryName.Size = new System.Drawing.Size(125, 20);
            this.lblQueryName.TabIndex = 6;
            this.lblQueryName.Text = "Query Name";
            // 
            // txtQueryName
            // 
            this.txtQueryName.CapitalCase = false;
            this.txtQueryName.DecimalPlace = 2;
            this.hlpBase.SetHelpTopic(this.txtQueryName, null);
            this.txtQueryName.Hint = null;
            this.txtQueryName.HintColor = System.Drawing.Color.Gray;
            this.txtQueryName.IsInteger = false;
            this.txtQueryName.IsLongInteger = false;
            this.txtQueryName.IsMandatory = false;
            this.txtQueryName.IsNegative = true;
            this.txtQueryName.IsNumeric = false;
            this.txtQueryName.IsPercentage = false;
            this.txtQueryName.Location = new System.Drawing.Point(145, 27);
            this.txtQueryName.Name = "txtQueryName";
            this.txtQueryName.OnlyAlpha = false;
            this.txtQueryName.ProperCase = false;
            this.txtQueryName.Size = new System.Drawing.Size(380, 25);
            this.txtQueryName.TabIndex = 0;
            // 
            // lblNoOfRecord
            // 
            this.lblNoOfRecord.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblNoOfRecord, null);
            this.lblNoOfRecord.Location = new System.Drawing.Point(4, 324);
            this.lblNoOfRecord.Name = "lblNoOfRecord";
            this.lblNoOfRecord.Size = new System.Drawing.Size(130, 20);
            this.lblNoOfRecord.TabIndex = 7;
            this.lblNoOfRecord.Text = "No Of Record";
            // 
            // txtNoOfRecord
            // 
            this.txtNoOfRecord.CapitalCase = false;
            this.txtNoOfRecord.DecimalPlace = 2;
            this.hlpBase.SetHelpTopic(this.txtNoOfRecord, null);
            this.txtNoOfRecord.Hint = null;
            this.txtNoOfRecord.HintColor = System.Drawing.Color.Gray;
            this.txtNoOfRecord.IsInteger = false;
            this.txtNoOfRecord.IsLongInteger = false;
            this.txtNoOfRecord.IsMandatory = false;
            this.txtNoOfRecord.IsNegative = true;
            this.txtNoOfRecord.IsNumeric = true;
            this.txtNoOfRecord.IsPercentage = false;
            this.txtNoOfRecord.Location = new System.Drawing.Point(145, 319);
            this.txtNoOfRecord.MaxLength = 20;
            this.txtNoOfRecord.Name = "txtNoOfRecord";
            this.txtNoOfRecord.OnlyAlpha = false;
            this.txtNoOfRecord.ProperCase = false;
            this.txtNoOfRecord.Size = new System.Drawing.Size(100, 25);
            this.txtNoOfRecord.TabIndex = 3;
            this.txtNoOfRecord.Text = "0.00";
            this.txtNoOfRecord.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpHelp
            // 
            this.grpHelp.BackColor = System.Drawing.Color.White;
            this.grpHelp.Controls.Add(this.lblParamType);
            this.grpHelp.Controls.Add(this.lblSelectParameter);
            this.grpHelp.Controls.Add(this.lblSelectProcedure);
            this.grpHelp.Controls.Add(this.txtParameterType);
            this.grpHelp.Controls.Add(this.cboParameter);
            this.grpHelp.Controls.Add(this.cboSelectProcedure);
            this.grpHelp.Controls.Add(this.lblType);
            this.grpHelp.Controls.Add(this.lblColumn);
            this.grpHelp.Controls.Add(this.lblTable);
            this.grpHelp.Controls.Add(this.txtType);
            this.grpHelp.Controls.Add(this.cboColumns);
            this.grpHelp.Controls.Add(this.cbotable);
            this.grpHelp.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(181)))));
            this.hlpBase.SetHelpTopic(this.grpHelp, null);
            this.grpHelp.Location = new System.Drawing.Point(536, 4);
            this.grpHelp.Name = "grpHelp";
            this.grpHelp.Size = new System.Drawing.Size(320, 183);
            this.grpHelp.TabIndex = 1;
            this.grpHelp.TabStop = false;
            this.grpHelp.Text = "Help";
            // 
            // lblParamType
            // 
            this.lblParamType.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblParamType, null);
            this.lblParamType.Location = new System.Drawing.Point(168, 125);
            this.lblParamType.Name = "lblParamType";
            this.lblParamType.Size = new System.Drawing.Size(90, 18);
            this.lblParamType.TabIndex = 0;
            this.lblParamType.Text = "Type :";
            // 
            // lblSelectParameter
            // 
            this.lblSelectParameter.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblSelectParameter, null);
            this.lblSelectParameter.Location = new System.Drawing.Point(168, 78);
            this.lblSelectParameter.Name = "lblSelectParameter";
            this.lblSelectParameter.Size = new System.Drawing.Size(121, 18);
            this.lblSelectParameter.TabIndex = 1;
            this.lblSelectParameter.Text = "Select Parameter :";
            // 
            // lblSelectProcedure
            // 
            this.lblSelectProcedure.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblSelectProcedure, null);
            this.lblSelectProcedure.Location = new System.Drawing.Point(168, 30);
            this.lblSelectProcedure.Name = "lblSelectProcedure";
            this.lblSelectProcedure.Size = new System.Drawing.Size(110, 18);
            this.lblSelectProcedure.TabIndex = 2;
            this.lblSelectProcedure.Text = "Select Sp :";
            // 
            // txtParameterType
            // 
            this.txtParameterType.CapitalCase = false;
            this.txtParameterType.DecimalPlace = 2;
            this.hlpBase.SetHelpTopic(this.txtParameterType, null);
            this.txtParameterType.Hint = null;
            this.txtParameterType.HintColor = System.Drawing.Color.Gray;
            this.txtParameterType.IsInteger = false;
            this.txtParameterType.IsLongInteger = false;
            this.txtParameterType.IsMandatory = false;
            this.txtParameterType.IsNegative = true;
            this.txtParameterType.IsNumeric = false;
            this.txtParameterType.IsPercentage = false;
            this.txtParameterType.Location = new System.Drawing.Point(166, 148);
            this.txtParameterType.Name = "txtParameterType";
            this.txtParameterType.OnlyAlpha = false;
            this.txtParameterType.ProperCase = false;
            this.txtParameterType.Size = new System.Drawing.Size(150, 25);
            this.txtParameterType.TabIndex = 5;
            // 
            // cboParameter
            // 
            this.cboParameter.AutoCompletion = true;
            this.cboParameter.AutoDropDown = true;
            this.cboParameter.Caption = "";
            this.cboParameter.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboParameter.CheckTextValidation = true;
            this.cboParameter.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboParameter.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboParameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboParameter.FormattingEnabled = true;
            this.hlpBase.SetHelpTopic(this.cboParameter, null);
            this.cboParameter.Images.Add(((System.Drawing.Image)(resources.GetObject("cboParameter.Images"))));
            this.cboParameter.IsAlias = false;
            this.cboParameter.IsInteger = false;
            this.cboParameter.IsNumeric = false;
            this.cboParameter.LimitToList = true;
            this.cboParameter.Location = new System.Drawing.Point(166, 98);
            this.cboParameter.MatchEntryTimeout = ((long)(2000));
            this.cboParameter.MaxDropDownItems = ((short)(25));
            this.cboParameter.MaxLength = 32767;
            this.cboParameter.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboParameter.Name = "cboParameter";
            this.cboParameter.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboParameter.SelectedItem = "";
            this.cboParameter.Size = new System.Drawing.Size(150, 23);
            this.cboParameter.SuperBack = true;
            this.cboParameter.TabIndex = 4;
            this.cboParameter.TextChanged += new System.EventHandler(this.cboParameter_TextChanged);
            this.cboParameter.PropBag = resources.GetString("cboParameter.PropBag");
            // 
            // cboSelectProcedure
            // 
            this.cboSelectProcedure.AutoCompletion = true;
            this.cboSelectProcedure.AutoDropDown = true;
            this.cboSelectProcedure.Caption = "";
            this.cboSelectProcedure.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSelectProcedure.CheckTextValidation = true;
            this.cboSelectProcedure.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSelectProcedure.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboSelectProcedure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSelectProcedure.FormattingEnabled = true;
            this.hlpBase.SetHelpTopic(this.cboSelectProcedure, null);
            this.cboSelectProcedure.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSelectProcedure.Images"))));
            this.cboSelectProcedure.IsAlias = false;
            this.cboSelectProcedure.IsInteger = false;
            this.cboSelectProcedure.IsNumeric = false;
            this.cboSelectProcedure.LimitToList = true;
            this.cboSelectProcedure.Location = new System.Drawing.Point(166, 50);
            this.cboSelectProcedure.MatchEntryTimeout = ((long)(2000));
            this.cboSelectProcedure.MaxDropDownItems = ((short)(25));
            this.cboSelectProcedure.MaxLength = 32767;
            this.cboSelectProcedure.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSelectProcedure.Name = "cboSelectProcedure";
            this.cboSelectProcedure.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSelectProcedure.SelectedItem = "";
            this.cboSelectProcedure.Size = new System.Drawing.Size(150, 23);
            this.cboSelectProcedure.SuperBack = true;
            this.cboSelectProcedure.TabIndex = 3;
            this.cboSelectProcedure.ValueChange += new BrironexControls.BrironexComboBox.MyEventHandlerOnValueChange(this.cboSelectProcedure_ValueChange);
            this.cboSelectProcedure.PropBag = resources.GetString("cboSelectProcedure.PropBag");
            // 
            // lblType
            // 
            this.lblType.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblType, null);
            this.lblType.Location = new System.Drawing.Point(9, 125);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(90, 18);
            this.lblType.TabIndex = 6;
            this.lblType.Text = "Type :";
            // 
            // lblColumn
            // 
            this.lblColumn.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblColumn, null);
            this.lblColumn.Location = new System.Drawing.Point(9, 78);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(110, 18);
            this.lblColumn.TabIndex = 7;
            this.lblColumn.Text = "Select Column :";
            // 
            // lblTable
            // 
            this.lblTable.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblTable, null);
            this.lblTable.Location = new System.Drawing.Point(9, 30);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(110, 18);
            this.lblTable.TabIndex = 8;
            this.lblTable.Text = "Select Table :";
            // 
            // txtType
            // 
            this.txtType.CapitalCase = false;
            this.txtType.DecimalPlace = 2;
            this.hlpBase.SetHelpTopic(this.txtType, null);
            this.txtType.Hint = null;
            this.txtType.HintColor = System.Drawing.Color.Gray;
            this.txtType.IsInteger = false;
            this.txtType.IsLongInteger = false;
            this.txtType.IsMandatory = false;
            this.txtType.IsNegative = true;
            this.txtType.IsNumeric = false;
            this.txtType.IsPercentage = false;
            this.txtType.Location = new System.Drawing.Point(7, 148);
            this.txtType.Name = "txtType";
            this.txtType.OnlyAlpha = false;
            this.txtType.ProperCase = false;
            this.txtType.Size = new System.Drawing.Size(150, 25);
            this.txtType.TabIndex = 2;
            // 
            // cboColumns
            // 
            this.cboColumns.AutoCompletion = true;
            this.cboColumns.AutoDropDown = true;
            this.cboColumns.Caption = "";
            this.cboColumns.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboColumns.CheckTextValidation = true;
            this.cboColumns.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboColumns.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboColumns.FormattingEnabled = true;
            this.hlpBase.SetHelpTopic(this.cboColumns, null);
            this.cboColumns.Images.Add(((System.Drawing.Image)(resources.GetObject("cboColumns.Images"))));
            this.cboColumns.IsAlias = false;
            this.cboColumns.IsInteger = false;
            this.cboColumns.IsNumeric = false;
            this.cboColumns.LimitToList = true;
            this.cboColumns.Location = new System.Drawing.Point(7, 98);
            this.cboColumns.MatchEntryTimeout = ((long)(2000));
            this.cboColumns.MaxDropDownItems = ((short)(25));
            this.cboColumns.MaxLength = 32767;
            this.cboColumns.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboColumns.Name = "cboColumns";
            this.cboColumns.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboColumns.SelectedItem = "";
            this.cboColumns.Size = new System.Drawing.Size(150, 23);
            this.cboColumns.SuperBack = true;
            this.cboColumns.TabIndex = 1;
            this.cboColumns.TextChanged += new System.EventHandler(this.cboColumns_TextChanged);
            this.cboColumns.PropBag = resources.GetString("cboColumns.PropBag");
            // 
            // cbotable
            // 
            this.cbotable.AutoCompletion = true;
            this.cbotable.AutoDropDown = true;
            this.cbotable.Caption = "";
            this.cbotable.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbotable.CheckTextValidation = true;
            this.cbotable.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbotable.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cbotable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbotable.FormattingEnabled = true;
            this.hlpBase.SetHelpTopic(this.cbotable, null);
            this.cbotable.Images.Add(((System.Drawing.Image)(resources.GetObject("cbotable.Images"))));
            this.cbotable.IsAlias = false;
            this.cbotable.IsInteger = false;
            this.cbotable.IsNumeric = false;
            this.cbotable.LimitToList = true;
            this.cbotable.Location = new System.Drawing.Point(7, 50);
            this.cbotable.MatchEntryTimeout = ((long)(2000));
            this.cbotable.MaxDropDownItems = ((short)(25));
            this.cbotable.MaxLength = 32767;
            this.cbotable.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbotable.Name = "cbotable";
            this.cbotable.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbotable.SelectedItem = "";
            this.cbotable.Size = new System.Drawing.Size(150, 23);
            this.cbotable.SuperBack = true;
            this.cbotable.TabIndex = 0;
            this.cbotable.ValueChange += new BrironexControls.BrironexComboBox.MyEventHandlerOnValueChange(this.cbotable_ValueChange);
            this.cbotable.PropBag = resources.GetString("cbotable.PropBag");
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.White;
            this.grpFilter.Controls.Add(this.btnVendorFilter);
            this.grpFilter.Controls.Add(this.btnExecute);
            this.grpFilter.Controls.Add(this.btnShowAnalysis);
            this.grpFilter.Controls.Add(this.lblToDate);
            this.grpFilter.Controls.Add(this.lblFromDate);
            this.grpFilter.Controls.Add(this.btnAccount);
            this.grpFilter.Controls.Add(this.btnCustomer);
            this.grpFilter.Controls.Add(this.btnProduct);
            this.grpFilter.Controls.Add(this.txtID);
            this.grpFilter.Controls.Add(this.lblID);
            this.grpFilter.Controls.Add(this.dtpToDate);
            this.grpFilter.Controls.Add(this.dtpFromDate);
            this.grpFilter.Controls.Add(this.lblValue2);
            this.grpFilter.Controls.Add(this.lblValue1);
            this.grpFilter.Controls.Add(this.txtValue2);
            this.grpFilter.Controls.Add(this.txtValue1);
            this.grpFilter.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(201)))), ((int)(((byte)(240)))));
            this.hlpBase.SetHelpTopic(this.grpFilter, null);
            this.grpFilter.Location = new System.Drawing.Point(538, 192);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(457, 162);
            this.grpFilter.TabIndex = 2;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // btnExecute
            // 
            this.btnExecute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(191)))), ((int)(((byte)(105)))));
            this.btnExecute.ForeColor = System.Drawing.Color.White;
            this.hlpBase.SetHelpTopic(this.btnExecute, null);
            this.btnExecute.Location = new System.Drawing.Point(378, 92);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.RoundBorder = false;
            this.btnExecute.Size = new System.Drawing.Size(75, 60);
            this.btnExecute.TabIndex = 10;
            this.btnExecute.Text = "Execute";
            this.btnExecute.UseVisualStyleBackColor = false;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnShowAnalysis
            // 
            this.btnShowAnalysis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(152)))), ((int)(((byte)(46)))));
            this.btnShowAnalysis.ForeColor = System.Drawing.Color.White;
            this.hlpBase.SetHelpTopic(this.btnShowAnalysis, null);
            this.btnShowAnalysis.Location = new System.Drawing.Point(378, 15);
            this.btnShowAnalysis.Name = "btnShowAnalysis";
            this.btnShowAnalysis.RoundBorder = false;
            this.btnShowAnalysis.Size = new System.Drawing.Size(75, 75);
            this.btnShowAnalysis.TabIndex = 9;
            this.btnShowAnalysis.Text = "Show Result in Analysis Grid";
            this.btnShowAnalysis.UseVisualStyleBackColor = false;
            this.btnShowAnalysis.Click += new System.EventHandler(this.BtnShowAnalysis_Click);
            // 
            // lblToDate
            // 
            this.lblToDate.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblToDate, null);
            this.lblToDate.Location = new System.Drawing.Point(198, 52);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(52, 18);
            this.lblToDate.TabIndex = 11;
            this.lblToDate.Text = "To Date :";
            // 
            // lblFromDate
            // 
            this.lblFromDate.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblFromDate, null);
            this.lblFromDate.Location = new System.Drawing.Point(9, 54);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(62, 18);
            this.lblFromDate.TabIndex = 12;
            this.lblFromDate.Text = "From Date :";
            // 
            // btnAccount
            // 
            this.btnAccount.BackColor = System.Drawing.Color.Aquamarine;
            this.btnAccount.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.btnAccount, null);
            this.btnAccount.Location = new System.Drawing.Point(125, 122);
            this.btnAccount.Name = "btnAccount";
            this.btnAccount.RoundBorder = false;
            this.btnAccount.Size = new System.Drawing.Size(105, 30);
            this.btnAccount.TabIndex = 7;
            this.btnAccount.Text = "Account Filter";
            this.btnAccount.UseVisualStyleBackColor = false;
            this.btnAccount.Click += new System.EventHandler(this.btnAccount_Click);
            // 
            // btnCustomer
            // 
            this.btnCustomer.BackColor = System.Drawing.Color.PaleGreen;
            this.btnCustomer.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.btnCustomer, null);
            this.btnCustomer.Location = new System.Drawing.Point(234, 122);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.RoundBorder = false;
            this.btnCustomer.Size = new System.Drawing.Size(131, 30);
            this.btnCustomer.TabIndex = 8;
            this.btnCustomer.Text = "Customer Filter";
            this.btnCustomer.UseVisualStyleBackColor = false;
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // 
            // btnProduct
            // 
            this.btnProduct.BackColor = System.Drawing.Color.MistyRose;
            this.btnProduct.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.btnProduct, null);
            this.btnProduct.Location = new System.Drawing.Point(209, 83);
            this.btnProduct.Name = "btnProduct";
            this.btnProduct.RoundBorder = false;
            this.btnProduct.Size = new System.Drawing.Size(156, 30);
            this.btnProduct.TabIndex = 5;
            this.btnProduct.Text = "Product Filter";
            this.btnProduct.UseVisualStyleBackColor = false;
            this.btnProduct.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // txtID
            // 
            this.txtID.CapitalCase = false;
            this.txtID.DecimalPlace = 2;
            this.hlpBase.SetHelpTopic(this.txtID, null);
            this.txtID.Hint = null;
            this.txtID.HintColor = System.Drawing.Color.Gray;
            this.txtID.IsInteger = false;
            this.txtID.IsLongInteger = false;
            this.txtID.IsMandatory = false;
            this.txtID.IsNegative = true;
            this.txtID.IsNumeric = false;
            this.txtID.IsPercentage = false;
            this.txtID.Location = new System.Drawing.Point(76, 85);
            this.txtID.Name = "txtID";
            this.txtID.OnlyAlpha = false;
            this.txtID.ProperCase = false;
            this.txtID.Size = new System.Drawing.Size(112, 25);
            this.txtID.TabIndex = 4;
            // 
            // lblID
            // 
            this.lblID.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblID, null);
            this.lblID.Location = new System.Drawing.Point(9, 92);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(50, 18);
            this.lblID.TabIndex = 13;
            this.lblID.Text = "@ID";
            // 
            // dtpToDate
            // 
            this.dtpToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtpToDate.Calendar.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpToDate.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.dtpToDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.dtpToDate.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dtpToDate.EmptyAsNull = true;
            this.dtpToDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.hlpBase.SetHelpTopic(this.dtpToDate, null);
            this.dtpToDate.ImagePadding = new System.Windows.Forms.Padding(0);
            this.dtpToDate.Location = new System.Drawing.Point(254, 49);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(112, 23);
            this.dtpToDate.TabIndex = 3;
            this.dtpToDate.Tag = null;
            this.dtpToDate.Value = new System.DateTime(2022, 5, 27, 9, 29, 5, 3);
            this.dtpToDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.dtpToDate.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.dtpToDate.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtpFromDate.Calendar.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpFromDate.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.dtpFromDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.dtpFromDate.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dtpFromDate.EmptyAsNull = true;
            this.dtpFromDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.hlpBase.SetHelpTopic(this.dtpFromDate, null);
            this.dtpFromDate.ImagePadding = new System.Windows.Forms.Padding(0);
            this.dtpFromDate.Location = new System.Drawing.Point(76, 50);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(112, 23);
            this.dtpFromDate.TabIndex = 2;
            this.dtpFromDate.Tag = null;
            this.dtpFromDate.Value = new System.DateTime(2022, 5, 27, 9, 29, 5, 129);
            this.dtpFromDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.dtpFromDate.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.dtpFromDate.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            // 
            // lblValue2
            // 
            this.lblValue2.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblValue2, null);
            this.lblValue2.Location = new System.Drawing.Point(198, 15);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new System.Drawing.Size(50, 18);
            this.lblValue2.TabIndex = 14;
            this.lblValue2.Text = "Value2";
            // 
            // lblValue1
            // 
            this.lblValue1.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.lblValue1, null);
            this.lblValue1.Location = new System.Drawing.Point(7, 15);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new System.Drawing.Size(50, 18);
            this.lblValue1.TabIndex = 15;
            this.lblValue1.Text = "Value1";
            // 
            // txtValue2
            // 
            this.txtValue2.CapitalCase = false;
            this.txtValue2.DecimalPlace = 2;
            this.hlpBase.SetHelpTopic(this.txtValue2, null);
            this.txtValue2.Hint = null;
            this.txtValue2.HintColor = System.Drawing.Color.Gray;
            this.txtValue2.IsInteger = false;
            this.txtValue2.IsLongInteger = false;
            this.txtValue2.IsMandatory = false;
            this.txtValue2.IsNegative = true;
            this.txtValue2.IsNumeric = false;
            this.txtValue2.IsPercentage = false;
            this.txtValue2.Location = new System.Drawing.Point(255, 15);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.OnlyAlpha = false;
            this.txtValue2.ProperCase = false;
            this.txtValue2.Size = new System.Drawing.Size(112, 25);
            this.txtValue2.TabIndex = 1;
            // 
            // txtValue1
            // 
            this.txtValue1.CapitalCase = false;
            this.txtValue1.DecimalPlace = 2;
            this.hlpBase.SetHelpTopic(this.txtValue1, null);
            this.txtValue1.Hint = null;
            this.txtValue1.HintColor = System.Drawing.Color.Gray;
            this.txtValue1.IsInteger = false;
            this.txtValue1.IsLongInteger = false;
            this.txtValue1.IsMandatory = false;
            this.txtValue1.IsNegative = true;
            this.txtValue1.IsNumeric = false;
            this.txtValue1.IsPercentage = false;
            this.txtValue1.Location = new System.Drawing.Point(76, 12);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.OnlyAlpha = false;
            this.txtValue1.ProperCase = false;
            this.txtValue1.Size = new System.Drawing.Size(112, 25);
            this.txtValue1.TabIndex = 0;
            // 
            // btnVendorFilter
            // 
            this.btnVendorFilter.BackColor = System.Drawing.Color.Khaki;
            this.btnVendorFilter.ForeColor = System.Drawing.Color.Black;
            this.hlpBase.SetHelpTopic(this.btnVendorFilter, null);
            this.btnVendorFilter.Location = new System.Drawing.Point(7, 123);
            this.btnVendorFilter.Name = "btnVendorFilter";
            this.btnVendorFilter.RoundBorder = false;
            this.btnVendorFilter.Size = new System.Drawing.Size(115, 30);
            this.btnVendorFilter.TabIndex = 16;
            this.btnVendorFilter.Text = "Vendor Filter";
            this.btnVendorFilter.UseVisualStyleBackColor = false;
            this.btnVendorFilter.Click += new System.EventHandler(this.btnVendor_Click);
            // 
            // frmQueryCreate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1010, 650);
            this.hlpBase.SetHelpTopic(this, null);
            this.Name = "frmQueryCreate";
            this.Text = "Create Query";
            this.TitleText = "";
            ((System.ComponentModel.ISupportInitialize)(this.bsBase)).EndInit();
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.grpResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgResult)).EndInit();
            this.grpQueryDetail.ResumeLayout(false);
            this.grpQueryDetail.PerformLayout();
            this.grpHelp.ResumeLayout(false);
            this.grpHelp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSelectProcedure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbotable)).EndInit();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BrironexControls.BrironexGroupBox grpQueryDetail;
        private BrironexControls.BrironexTextBox txtQueryName;
        private BrironexControls.BrironexGroupBox grpHelp;
        private BrironexControls.BrironexGroupBox grpFilter;
        private BrironexControls.BrironexLabel lblQuery;
        private BrironexControls.BrironexLabel lblQueryName;
        private BrironexControls.BrironexLabel lblMandatory;
        private BrironexControls.BrironexGroupBox grpResult;
        private BrironexControls.BrironexFlexGrid dgResult;
        private BrironexControls.BrironexRichTextBox rtbQueries;
        private Trekker07.Custom_Controls.cboColumns cboColumns;
        private Trekker07.Custom_Controls.cboTable cbotable;
        private BrironexControls.BrironexLabel lblColumn;
        private BrironexControls.BrironexLabel lblTable;
        private BrironexControls.BrironexTextBox txtType;
        private BrironexControls.BrironexLabel lblSelectProcedure;
        private BrironexControls.BrironexTextBox txtParameterType;
        private Trekker07.Custom_Controls.cboparameter cboParameter;
        private Trekker07.Custom_Controls.cboStoreProcedure cboSelectProcedure;
        private BrironexControls.BrironexLabel lblType;
        private BrironexControls.BrironexLabel lblParamType;
        private BrironexControls.BrironexLabel lblSelectParameter;
        private BrironexControls.BrironexLabel lblValue2;
        private BrironexControls.BrironexLabel lblValue1;
        private BrironexControls.BrironexTextBox txtValue2;
        private BrironexControls.BrironexTextBox txtValue1;
        private BrironexControls.BrironexButton btnAccount;
        private BrironexControls.BrironexButton btnCustomer;
        private BrironexControls.BrironexButton btnProduct;
        private BrironexControls.BrironexDateTimePicker dtpToDate;
        private BrironexControls.BrironexDateTimePicker dtpFromDate;
        private BrironexControls.BrironexButton btnExecute;
        private BrironexControls.BrironexTextBox txtID;
        private BrironexControls.BrironexLabel lblID;
        private BrironexControls.BrironexLabel lblMandatory2;
        private BrironexControls.BrironexLabel lblToDate;
        private BrironexControls.BrironexLabel lblFromDate;
        private BrironexControls.BrironexLabel lblConnection;
        private BrironexControls.BrironexTextBox txtConnection;
        private BrironexControls.BrironexLabel lblNoOfRecord;
        private BrironexControls.BrironexTextBox txtNoOfRecord;
        private BrironexControls.BrironexButton btnShowAnalysis;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private BaseForms.RBrironexPanel pnlInfo;
        private BrironexControls.BrironexLabel lblModifiedDate;
        private BrironexControls.BrironexLabel lblLastModifiedDateDisplay;
        private BrironexControls.BrironexLabel lblLastModifiedByDisplay;
        private BrironexControls.BrironexLabel lblLastModifiedBy;
        private BrironexControls.BrironexButton btnVendorFilter;
    }
}
