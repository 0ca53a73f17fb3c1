using System;

namespace SelvoTro.Calmedor.UI.Views
{
    // Delegates for Control.Invoke, when a view is called from another thread.

    internal delegate bool GetBoolValueDelegate();

    internal delegate void SetBoolValueDelegate(bool value);

    internal delegate string GetStringValueDelegate();

    internal delegate void SetStringValueDelegate(string value);

    internal delegate void SetIntValueDelegate(int value);

    internal delegate void DisplayErrorDelegate(Exception exception);
}
