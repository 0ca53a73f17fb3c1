/*
 * Describes an executable command with a settable active flag, a change event for that flag and a
 * description.
 */
using System;

namespace SelvoTro.Calmedor.UI.Commands
{
    public interface ICommand
    {
        bool IsActive { get; set; }

        string Description { get; }

        event EventHandler IsActiveChanged;

        void Execute();
    }
}
