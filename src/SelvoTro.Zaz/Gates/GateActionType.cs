/*
 * Defines two gate action values, Load and Save, numbered 0 and 1 by default.
 */
namespace SelvoTro.Zaz.Gates
{
    public enum GateActionType
    {
        Load,
        Save
    }
}
