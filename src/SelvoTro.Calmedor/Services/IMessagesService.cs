/*
 * Shows errors, messages and warnings to the user and asks yes/no questions.
 */
using System;

namespace SelvoTro.Calmedor.Services
{
    public interface IMessagesService
    {
        void DisplayError(Exception ex);
        void DisplayError(Exception ex, string message);
        void DisplayErrorMessage(string message);
        void DisplayMessage(string message);
        void DisplayWarnings(Exception[] warnings);
        bool YesNoQuestion(string text);
        bool YesNoWarning(string text);
        /// <summary>
        /// The nullable result leaves room for a third answer beside yes and no.
        /// </summary>
        bool? YesNoCancelQuestion(string text);
    }
}
