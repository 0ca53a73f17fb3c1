namespace SelvoTro.Calmedor.UI.Mvp.ChildrenItem
{
    /// <summary>
    /// A child menu item: its caption and the value it stands for.
    /// </summary>
    public class MenuItemModel
    {
        public string Text { get; set; }
        public object Value { get; set; }
    }
}
