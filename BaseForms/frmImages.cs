/*
 * Edits the image list of one record in memory. The constructor builds an ImageDtl table and fills
 * it from the rows passed in or, when none are passed, from the images the service returns for the
 * form and record. A list box bound to that table drives the picture box, and Add and Remove
 * change the table directly, so dsImage always matches the list. Result becomes OK only through
 * the OK button.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using wsTrekkerWinServices;

namespace BaseForms
{
    /// <summary>
    /// The images of one record: lists the stored images (or those passed in), adds image files and
    /// removes images. After OK, dsImage holds table "ImageDtl" (FormID, RecordID, ImageName,
    /// ImageData) for the record's save; the dialog itself stores nothing.
    /// </summary>
    public class frmImages : Form
    {
        private readonly long formID;
        private readonly long recordID;
        private DataTable dtImage;
        private ListBox lstImages;
        private PictureBox picImage;

        public DialogResult Result { get; private set; }
        public DataSet dsImage { get; private set; }

        /// <summary>
        /// negFormID is the form id negated (the callers pass -FormID). The images shown are those of
        /// dtImages, picked earlier and not saved yet.
        /// </summary>
        public frmImages(long negFormID, long nUID, DataTable dtImages)
        {
            // Undoes the callers' negation, e.g. -12 gives form id 12. Every row added later is
            // stamped with this id and recordID.
            formID = -negFormID;
            recordID = nUID;
            Result = DialogResult.Cancel;
            dsImage = new DataSet();
            dtImage = dsImage.Tables.Add("ImageDtl");
            dtImage.Columns.Add("FormID", typeof(long));
            dtImage.Columns.Add("RecordID", typeof(long));
            dtImage.Columns.Add("ImageName", typeof(string));
            dtImage.Columns.Add("ImageData", typeof(byte[]));
            // Only a null table triggers the fetch; an empty table passed in shows no images and
            // fetches nothing.
            if (dtImages == null)
            {
                dtImages = new wsGeneralService().wsGetImages(formID, recordID);
            }
            foreach (DataRow dr in dtImages.Rows)
            {
                // Fields of a deleted row cannot be read, so rows the caller already removed are
                // left out.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // A DBNull ImageData becomes null through the as cast, and ShowImage then
                    // shows an empty picture.
                    AddImage(dr["ImageName"].ToString(), dr["ImageData"] as byte[]);
                }
            }
            // Runs after the rows are added, so the list is bound to a table that is already
            // filled, and ShowImage at its end shows the selected row.
            CreateControls();
        }

        /// <summary>The images shown are those stored for the record.</summary>
        public frmImages(long negFormID, long nUID) : this(negFormID, nUID, null)
        {
        }

        private void CreateControls()
        {
            lstImages = new ListBox { Dock = DockStyle.Left, Width = 200, DisplayMember = "ImageName", DataSource = dtImage, IntegralHeight = false };
            lstImages.SelectedIndexChanged += delegate { ShowImage(); };
            picImage = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            Button btnOK = DialogLayout.NewButton("OK", DialogResult.OK);
            btnOK.Click += delegate { Result = DialogResult.OK; };
            Button btnRemove = DialogLayout.NewButton("&Remove", DialogResult.None);
            btnRemove.Click += BtnRemove_Click;
            Button btnAdd = DialogLayout.NewButton("&Add...", DialogResult.None);
            btnAdd.Click += BtnAdd_Click;
            DialogLayout.Create(this, picImage, "Images", new Size(620, 400), DialogLayout.NewButton("Cancel", DialogResult.Cancel), btnOK, btnRemove, btnAdd);
            Controls.Add(lstImages);
            ShowImage();
        }

        private void AddImage(string name, byte[] data)
        {
            dtImage.Rows.Add(formID, recordID, name, data);
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                dlg.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (string file in dlg.FileNames)
                    {
                        AddImage(Path.GetFileName(file), File.ReadAllBytes(file));
                    }
                    // New rows are appended, so the last index selects the last file just added.
                    lstImages.SelectedIndex = dtImage.Rows.Count - 1;
                }
            }
        }

        private void BtnRemove_Click(object sender, EventArgs e)
        {
            DataRowView drv = lstImages.SelectedItem as DataRowView;
            if (drv != null)
            {
                // Rows.Remove takes the row out of the table instead of marking it deleted, so
                // dsImage holds only the kept images.
                dtImage.Rows.Remove(drv.Row);
                ShowImage();
            }
        }

        private void ShowImage()
        {
            // The previous image is disposed only after the new one is assigned, so the picture
            // box never holds a disposed image.
            Image old = picImage.Image;
            DataRowView drv = lstImages.SelectedItem as DataRowView;
            byte[] data = drv == null ? null : drv["ImageData"] as byte[];
            picImage.Image = data == null ? null : Image.FromStream(new MemoryStream(data));
            if (old != null)
            {
                old.Dispose();
            }
        }
    }
}
