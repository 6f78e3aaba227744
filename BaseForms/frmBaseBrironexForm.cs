using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrironexControls;

namespace BaseForms
{
    /// <summary>
    /// Base of the panel-style forms: a borderless form filled by pnlBase, with its own title bar
    /// (icon, title, minimise, maximise, close) and a detail button (btnDtl) that drops down the
    /// tsDetail strip. Derived forms add their controls into pnlBase below the title bar; the row
    /// from y = 32 to 60 is for btnDtl and the form's buttons, and docked controls start at y = 62.
    /// </summary>
    public class frmBaseBrironexForm : Form
    {
        public BrironexHelpProvider hlpBase;
        public Panel pnlBase;
        public Panel pnlTitleBar;
        public Button btnDtl;
        public Button btnMax;
        public Button btnClose;
        public Button btnMin;
        public Button btnIcon;
        public ToolStrip tsDetail;
        private Label lblTitle;

        public long FormId;
        public long nUID;
        public DataSet dsBase;
        public string Remarks;
        public string UniqueColumn = "";
        public Control FirstControlToFocused;

        // True while a close started by btnClose runs, so the form's closing code can ask the quit
        // question only then.
        public bool IsFromExitButton;

        private Point dragStart;

        public frmBaseBrironexForm()
        {
            hlpBase = new BrironexHelpProvider();
            pnlBase = new Panel();
            pnlTitleBar = new Panel();
            lblTitle = new Label();
            btnIcon = NewTitleButton("btnIcon", "");
            btnMin = NewTitleButton("btnMin", "_");
            btnMax = NewTitleButton("btnMax", "\u25A1");
            btnClose = NewTitleButton("btnClose", "X");
            btnDtl = new Button();
            tsDetail = new ToolStrip();

            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            BackColor = Color.White;

            pnlBase.Name = "pnlBase";
            pnlBase.Dock = DockStyle.Fill;
            pnlBase.Padding = new Padding(0, 62, 0, 0);
            pnlBase.BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(pnlBase);

            pnlTitleBar.Name = "pnlTitleBar";
            pnlTitleBar.BackColor = Color.FromArgb(36, 109, 181);
            pnlBase.Controls.Add(pnlTitleBar);
            pnlTitleBar.SetBounds(0, 0, pnlBase.ClientSize.Width, 30);
            // Not docked, so that the docked controls of the derived forms keep below the button row.
            pnlBase.SizeChanged += delegate { pnlTitleBar.Width = pnlBase.ClientSize.Width; };

            btnIcon.Dock = DockStyle.Left;
            lblTitle.Name = "lblTitle";
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.ForeColor = Color.White;
            lblTitle.Font = new Font("Arial", 11F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            btnMin.Dock = btnMax.Dock = btnClose.Dock = DockStyle.Right;
            // Docked controls lay out from the last added, so the title fills what the buttons leave.
            pnlTitleBar.Controls.AddRange(new Control[] { lblTitle, btnMin, btnMax, btnClose, btnIcon });

            btnMin.Click += delegate { WindowState = FormWindowState.Minimized; };
            btnMax.Click += delegate { WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized; };
            btnClose.Click += new EventHandler(btnClose_Click);
            lblTitle.MouseDown += new MouseEventHandler(TitleBar_MouseDown);
            lblTitle.MouseMove += new MouseEventHandler(TitleBar_MouseMove);
            pnlTitleBar.MouseDown += new MouseEventHandler(TitleBar_MouseDown);
            pnlTitleBar.MouseMove += new MouseEventHandler(TitleBar_MouseMove);

            btnDtl.Name = "btnDtl";
            btnDtl.Text = "\u2630";
            btnDtl.FlatStyle = FlatStyle.Flat;
            btnDtl.FlatAppearance.BorderSize = 0;
            btnDtl.SetBounds(4, 34, 32, 25);
            btnDtl.Click += delegate { SetDetailMenu(!IsDetailMenuShown); };

            tsDetail.Name = "tsDetail";
            tsDetail.Dock = DockStyle.None;
            tsDetail.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            tsDetail.GripStyle = ToolStripGripStyle.Hidden;
            tsDetail.AutoSize = true;
            tsDetail.Location = new Point(4, 60);

            pnlBase.Controls.Add(btnDtl);
            pnlBase.Controls.Add(tsDetail);
            // The size the derived forms' designers place their anchored controls in.
            ClientSize = new Size(1010, 650);
            ResumeLayout(true);
        }

        public string TitleText
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public bool AllowMaximize
        {
            get { return btnMax.Visible; }
            set { btnMax.Visible = value; }
        }

        public void CloseDetailMenu()
        {
            SetDetailMenu(false);
        }

        // Closed, the strip lies behind the form's own controls rather than hidden, so its items'
        // Visible still tells whether the form shows them.
        private bool IsDetailMenuShown;

        private void SetDetailMenu(bool show)
        {
            IsDetailMenuShown = show;
            if (show)
            {
                tsDetail.BringToFront();
            }
            else
            {
                tsDetail.SendToBack();
            }
        }

        private static Button NewTitleButton(string name, string text)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.Width = 30;
            btn.FlatStyle = FlatStyle.Flat;
            btn.ForeColor = Color.White;
            btn.TabStop = false;
            return btn;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            IsFromExitButton = true;
            Close();
            IsFromExitButton = false;
        }

        private void TitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            dragStart = Control.MousePosition;
        }

        private void TitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && WindowState == FormWindowState.Normal)
            {
                Point now = Control.MousePosition;
                Location = new Point(Location.X + now.X - dragStart.X, Location.Y + now.Y - dragStart.Y);
                dragStart = now;
            }
        }

        #region Hooks for the derived forms

        public virtual void CreateControls()
        {
        }

        public virtual void SetFormLoad()
        {
        }

        public virtual void FillDataInControls()
        {
        }

        public virtual void ReadData(SystemClass.General.FormMode nMode)
        {
        }

        public virtual void ReadRemarks()
        {
        }

        public virtual void FillDataTable()
        {
        }

        // Nothing is saved unless a derived form saves.
        public virtual bool SaveData()
        {
            return false;
        }

        // No rules unless a derived form has some.
        public virtual bool ValidData()
        {
            return true;
        }

        public virtual void UndoData()
        {
        }

        public virtual void BaseNew()
        {
        }

        public virtual bool BaseSave(bool FromDraft, bool SetNewForm, bool ShowSchedule, bool IsFromPrint)
        {
            FillDataTable();
            return ValidData() && SaveData();
        }

        public virtual void BaseDelete()
        {
        }

        public virtual void BaseUndo()
        {
        }

        #endregion
    }
}
