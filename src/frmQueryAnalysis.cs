/*
 * Shows the first table of the given DataSet in a pivot-analysis page with a grid tab and a chart
 * tab that fills the form. The constructor runs the designer setup first, then builds and
 * configures the page, and binds the data last; Dispose releases any designer components.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using SwilControls;
using GeneralClass;
using DynamicForms;
using C1.Win.C1FlexPivot;

namespace MasterBase
{
	public class frmQueryAnalysis : SwilControls.SwilForm
	{
		protected SwilControls.SwilOLAPPage olapRpt;
		private System.ComponentModel.IContainer components;

		public frmQueryAnalysis(DataSet dsAnalysis)
		{
			InitializeComponent();

			olapRpt = new SwilControls.SwilOLAPPage();
			olapRpt.FlexPivotEngine.ValueFields.MaxItems = -1;

			(olapRpt.TabControl.TabPages[0]).Text = "Analysis Grid";
			(olapRpt.TabControl.TabPages[1]).Text = "Chart";
			olapRpt.Dock = DockStyle.Fill;
			olapRpt.FlexPivotGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
			olapRpt.FlexPivotGrid.AllowSorting = true;
			base.Controls.Add(olapRpt);
			// Only the first table is shown and any other tables are ignored; the DataSet must
			// hold at least one table.
			olapRpt.DataSource = dsAnalysis.Tables[0];
		}
		private void frmQueryAnalysis_Load(object sender, System.EventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			// The designer code adds no components, so the container can be null here.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // frmQueryAnalysis
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(994, 612);
            this.MaximizeBox = true;
            this.Name = "frmQueryAnalysis";
            this.Text = "Query Analysis";
            this.Load += new System.EventHandler(this.frmQueryAnalysis_Load);
            this.ResumeLayout(false);

        }
		#endregion

	}
 }
