/*
 * Test double for IMessagesService that shows nothing: every message text goes into Shown in call
 * order, and each question is answered from Answer.
 */
using System;
using System.Collections.Generic;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.Tests.App
{
    /// <summary>
    /// Answers every question with Answer and keeps what would have been shown.
    /// </summary>
    internal class AnsweringMessagesService : IMessagesService
    {
        public bool? Answer { get; set; }

        public List<string> Shown { get; } = new List<string>();

        public void DisplayError(Exception ex) { Shown.Add(ex.Message); }
        public void DisplayError(Exception ex, string message) { Shown.Add(message); }
        public void DisplayErrorMessage(string message) { Shown.Add(message); }
        public void DisplayMessage(string message) { Shown.Add(message); }
        /// <summary>
        /// Each warning is recorded by its exception message, one Shown entry per warning.
        /// </summary>
        public void DisplayWarnings(Exception[] warnings) { Array.ForEach(warnings, DisplayError); }
        /// <summary>
        /// A null or false Answer both give false here; only an Answer of true says yes.
        /// </summary>
        public bool YesNoQuestion(string text) { Shown.Add(text); return Answer == true; }
        public bool YesNoWarning(string text) { Shown.Add(text); return Answer == true; }
        /// <summary>
        /// The three-way question passes Answer through unchanged, so null stands for Cancel.
        /// </summary>
        public bool? YesNoCancelQuestion(string text) { Shown.Add(text); return Answer; }
    }
}
