using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DynamicForms
{
    /// <summary>
    /// The user-defined fields of a form: a caption and a text box per field, holding the values stored for one
    /// record key ("0" for a record not saved yet).
    /// </summary>
    public class DynamicControl : Panel
    {
        private wsTrekkerWinServices.wsGeneralService objwsGeneral = new wsTrekkerWinServices.wsGeneralService();
        private string FormID;
        private string RecordKey;

        public DynamicControl(string formID, string recordKey)
        {
            FormID = formID;
            RecordKey = recordKey.Trim();
            AutoScroll = true;
            int top = 10;
            foreach (DataRow dr in objwsGeneral.wsGetUserDefinedValues(FormID, RecordKey).Rows)
            {
                Controls.Add(new Label { Text = dr["Caption"].ToString(), Location = new Point(10, top + 3), Size = new Size(135, 20) });
                Controls.Add(new TextBox { Text = dr["FieldValue"].ToString(), Tag = dr["PKID"], Location = new Point(150, top), Width = 250 });
                top += 30;
            }
        }

        internal int FieldCount
        {
            get { return Controls.Count / 2; }
        }

        internal bool IsSavedRecord
        {
            get { return RecordKey != "0"; }
        }

        /// <summary>
        /// Stores the values. A popup made for an unsaved record ("0") is saved after its owner saved the record,
        /// so the key is then taken from the owner form's nUID; without a key nothing is stored.
        /// </summary>
        public void SaveControlsValue(bool showMessage)
        {
            if (!IsSavedRecord)
            {
                Form owner = FindForm() == null ? null : FindForm().Owner;
                long id = owner == null ? 0 : OwnerUID(owner);
                if (id <= 0)
                {
                    return;
                }
                RecordKey = id.ToString();
            }
            foreach (Control c in Controls)
            {
                if (c is TextBox)
                {
                    objwsGeneral.wsSaveUserDefinedValue(Convert.ToInt64(c.Tag), RecordKey, c.Text);
                }
            }
            if (showMessage)
            {
                SystemClass.MessageClass.Show("Saved", "User Defined");
            }
        }

        /// <summary>Removes the values stored for the record; clearControls also empties the text boxes.</summary>
        public void DeleteData(bool clearControls)
        {
            if (IsSavedRecord)
            {
                objwsGeneral.wsDeleteUserDefinedValues(FormID, RecordKey);
            }
            if (clearControls)
            {
                foreach (Control c in Controls)
                {
                    if (c is TextBox)
                    {
                        c.Text = "";
                    }
                }
            }
        }

        // The base forms (frmBaseBrironexForm, frmBaseC1Form) keep the record id in a public nUID.
        private static long OwnerUID(Form owner)
        {
            System.Reflection.PropertyInfo p = owner.GetType().GetProperty("nUID");
            System.Reflection.FieldInfo f = owner.GetType().GetField("nUID");
            object id = p != null ? p.GetValue(owner) : f != null ? f.GetValue(owner) : null;
            return Convert.ToInt64(id);
        }
    }
}
