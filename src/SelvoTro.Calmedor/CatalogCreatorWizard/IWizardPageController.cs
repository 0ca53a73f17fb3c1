using SelvoTro.Calmedor.UI.Mvp;

namespace SelvoTro.Calmedor.CatalogCreatorWizard
{
    /// <summary>
    /// One page of a wizard. The pages share one data bag: each shows what the earlier pages put
    /// in it and saves its own part back.
    /// </summary>
    internal interface IWizardPageController
    {
        IView View { get; }

        object DataBag { get; set; }

        void DisplayDataFromBag();

        void SaveDataToBag();

        /// <summary>
        /// False, or a CalmedorException with a message for the user, keeps the wizard on the page.
        /// </summary>
        bool ValidateUserData();
    }

    internal interface IWizardPageController<TDataBag> : IWizardPageController
    {
        new TDataBag DataBag { get; set; }
    }
}
