/*
 * Shows error, information, warning and yes/no dialogs, owned by the main view when that view is a
 * Form. Each Display method builds its text and passes it to ShowMessageBox. When called off the
 * form's thread, ShowMessageBox moves the call onto that thread with Invoke, and when no Form is
 * available it shows an unowned box. The question methods call MessageBox.Show directly and turn
 * the pressed button into a bool or a nullable bool. MainView is read again at every call, so
 * dialogs follow whatever view was last assigned to the main window service.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.Services
{
    internal class MessagesService : IMessagesService
    {
        private readonly IMainWindowService mainWindowService;

        public MessagesService(IMainWindowService mainWindowService)
        {
            this.mainWindowService = mainWindowService;
        }

        public virtual void DisplayError(Exception ex)
        {
            DisplayErrorMessage(ex.Message);
        }
        
        /// <summary>
        /// A null or empty message shows the exception text alone; otherwise the caller's text
        /// comes first, e.g. "Save failed" and "Disk full" give "Save failed\nDisk full".
        /// </summary>
        public void DisplayError(Exception ex, string message)
        {
            string extendedMessage = string.IsNullOrEmpty(message)
                ? ex.Message
                : message + "\n" + ex.Message;
                                    
            DisplayErrorMessage(extendedMessage);
        }

        public virtual void DisplayErrorMessage(string message)
        {
            // The cast yields null when MainView is unset or is not a Form, and ShowMessageBox
            // then shows a box with no owner.
            var mainForm = mainWindowService.MainView as Form;
            ShowMessageBox(mainForm, message,
                ServicesResources.MessagesService_Error_Title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        public virtual void DisplayMessage(string message)
        {
            var mainForm = mainWindowService.MainView as Form;
            ShowMessageBox(mainForm, message,
                ServicesResources.MessagesService_Information_Title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        public void DisplayWarnings(Exception[] warnings)
        {
            var mainForm = mainWindowService.MainView as Form;

            string message = BuildMessage(warnings);

            ShowMessageBox(mainForm, message,
                ServicesResources.MessagesService_Warning_Title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Puts each warning's message on its own line; an empty array gives an empty string, so
        /// the dialog has no text.
        /// </summary>
        private static string BuildMessage(IEnumerable<Exception> warnings)
        {
            var builder = new StringBuilder();
            foreach (var exception in warnings)
                builder.AppendLine(exception.Message);

            return builder.ToString();
        }

        private void ShowMessageBox(Form parentForm, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (parentForm != null)
            {
                if (parentForm.InvokeRequired)
                {
                    object[] arguments = new object[] { parentForm, message, title, buttons, icon };
                    // Re-enters this same method on the form's thread, where InvokeRequired is
                    // false and the box is shown owned by the form; Invoke blocks until the user
                    // closes it.
                    parentForm.Invoke(new Action<Form, string, string, MessageBoxButtons, MessageBoxIcon>(ShowMessageBox), arguments);
                }
                else
                {
                    MessageBox.Show(parentForm, message, title, buttons, icon);
                }
            }
            else
            {
                MessageBox.Show(message, title, buttons, icon);
            }
        }

        public bool YesNoQuestion(string text)
        {
            var mainForm = mainWindowService.MainView as Form;
            // Button1 is Yes, so pressing Enter answers yes.
            return MessageBox.Show(mainForm, text, ServicesResources.MessagesService_Question_Title,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
        }

        public bool YesNoWarning(string text)
        {
            var mainForm = mainWindowService.MainView as Form;
            return MessageBox.Show(mainForm, text, ServicesResources.MessagesService_Warning_Title,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
        }

        public bool? YesNoCancelQuestion(string text)
        {
            var mainForm = mainWindowService.MainView as Form;
            DialogResult result = MessageBox.Show(mainForm, text,
                ServicesResources.MessagesService_Question_Title,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);

            // Cancel, which is also what closing the box with Escape or its close button returns,
            // maps to null.
            switch (result)
            {
                case DialogResult.Yes:
                    return true;
                case DialogResult.No:
                    return false;
                default:
                    return null;
            }
        }
    }
}
