/*
 * Names the two gate operations: loading a catalog and saving one.
 */
namespace SelvoTro.Calmedor.Zaz.Gates
{
    public enum GateActionType
    {
        Load,
        Save
    }
}
