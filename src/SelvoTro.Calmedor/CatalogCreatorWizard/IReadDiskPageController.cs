/*
 * Declares a wizard page controller that raises an event when a scan finishes, can stop work, and
 * reports whether it is busy.
 */
using System;

namespace SelvoTro.Calmedor.CatalogCreatorWizard
{
    internal interface IReadDiskPageController : IWizardPageController<WizardDataBag>
    {
        event EventHandler ScanCompleted;

        void StopAnyAction();

        bool IsBusy { get; }
    }
}
