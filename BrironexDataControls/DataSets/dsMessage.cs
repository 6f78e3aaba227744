/*
 * Builds a DataSet of two message tables of the same shape, reached by name through the Messages
 * and Warnings properties.
 */
using System.Data;

namespace BrironexDataControls.DataSets
{
    /// <summary>
    /// Validation result of a service: Tables[0] is Messages (errors that block a save), then Warnings.
    /// Each table has one column, Message.
    /// </summary>
    public class dsMessage : DataSet
    {
        public dsMessage()
        {
            DataSetName = "dsMessage";
            Tables.Add(new MessagesDataTable());
            Tables.Add(new WarningsDataTable());
        }

        /// <summary>
        /// The cast relies on the table named Messages being the typed one added by the
        /// constructor.
        /// </summary>
        public MessagesDataTable Messages
        {
            get { return (MessagesDataTable)Tables["Messages"]; }
        }

        public WarningsDataTable Warnings
        {
            get { return (WarningsDataTable)Tables["Warnings"]; }
        }

        public class MessagesDataTable : MessageDataTable
        {
            public MessagesDataTable() : base("Messages")
            {
            }
        }

        public class WarningsDataTable : MessageDataTable
        {
            public WarningsDataTable() : base("Warnings")
            {
            }
        }

        public class MessageDataTable : DataTable
        {
            /// <summary>
            /// The constructor is protected, so only the two named tables can be built, each with
            /// its single Message column.
            /// </summary>
            protected MessageDataTable(string tableName) : base(tableName)
            {
                Columns.Add("Message", typeof(string));
            }

            public int Count
            {
                // Counts every row in Rows, including rows marked deleted but not yet accepted.
                get { return Rows.Count; }
            }
        }
    }
}
