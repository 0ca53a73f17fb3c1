/*
 * Options page view in which GatesOptionsPanelPresenter fills in the gate list, reads or sets the
 * selected IGate, and shows the name of the default gate.
 */
using System.Collections.Generic;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IGatesOptionsPanelView : IView<GatesOptionsPanelPresenter>
    {
        IEnumerable<IGate> Gates { set; }

        IGate SelectedGate { get; set; }

        string DefaultGateName { set; }
    }
}
