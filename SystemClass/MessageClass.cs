using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace SystemClass
{
    /// <summary>
    /// Shows messages by code. The texts are in Messages.txt (embedded in this assembly); a code that is not
    /// there is shown as the text it is.
    /// </summary>
    public static class MessageClass
    {
        private static Dictionary<string, string> messages;

        public static string GetMessage(string msgCode)
        {
            if (messages == null)
            {
                messages = Load();
            }
            string text;
            return msgCode != null && messages.TryGetValue(msgCode, out text) ? text : msgCode;
        }

        public static void Show(string msgCode)
        {
            Show(msgCode, General.gblstrRGProductName);
        }

        public static void Show(string msgCode, string caption)
        {
            MessageBox.Show(Fill(msgCode, ""), caption);
        }

        // param fills the message's placeholder, e.g. Show("Unique", "Form Name", "Pin to Menu").
        public static void Show(string msgCode, string param, string caption)
        {
            MessageBox.Show(Fill(msgCode, param), caption);
        }

        // isInformation: shown with the information icon.
        public static void Show(string msgCode, bool isInformation)
        {
            MessageBox.Show(Fill(msgCode, ""), General.gblstrRGProductName, MessageBoxButtons.OK,
                isInformation ? MessageBoxIcon.Information : MessageBoxIcon.None);
        }

        public static bool ShowYesNoMsg(string msgCode, string caption, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(Fill(msgCode, ""), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                defaultButton) == DialogResult.Yes;
        }

        /// <summary>
        /// Writes the exception and where it happened (source) to the trace log and, when showMessage is set,
        /// shows the code's text with message in its placeholder.
        /// </summary>
        public static void ErrorHandling(string msgCode, Exception ex, bool showMessage, string message, string source)
        {
            Trace.TraceError("{0}: {1}", source, ex);
            if (showMessage)
            {
                MessageBox.Show(Fill(msgCode, message), General.gblstrRGProductName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private static string Fill(string msgCode, string param)
        {
            string text = GetMessage(msgCode) ?? "";
            return text.Contains("{0}") ? text.Replace("{0}", param).Trim() : text;
        }

        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            using (Stream stream = typeof(MessageClass).Assembly.GetManifestResourceStream("SystemClass.Messages.txt"))
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && !line.StartsWith("#"))
                    {
                        dict[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\n", "\r\n");
                    }
                }
            }
            return dict;
        }
    }
}
