namespace SelvoTro.Calmedor.UI.UserControls
{
    /// <summary>
    /// The mouse action on the subject that opens the enlarged picture.
    /// </summary>
    internal enum PictureEnlargerTrigger
    {
        LeftClick,
        MiddleClick,
        RightClick,
        DoubleClick
    }
}
