using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    // Build placeholders, not screens. DefaultNavigationService names these screen models, whose
    // own files stay out of the build until their screen issues bring them in (see the csproj and
    // README's "Left out of the build"). Each placeholder has no members and shows nothing; the
    // issue that brings in the real file deletes its line here.
    public class AccountMeterReadViewModel : BaseControllerViewModel { }
    public class AccountPayByCheckViewModel : BaseControllerViewModel { }
    public class PaymentLocationsListViewModel : BaseControllerViewModel { }
}

namespace ZaldaNo.Mobile.ViewModels
{
    // Screen models missing from the first commit whose screens come with later issues (forgot
    // password, language selection, account association); placeholders in the same sense as above.
    public class ForgotPasswordViewModel : BaseControllerViewModel { }
    public class NonUserAccountAssociationViewModel : BaseControllerViewModel { }
    public class LanguageSelectionViewModel : BaseControllerViewModel
    {
        public const string LanguageChanged = Localization.LanguageCommonConstant.LanguageChanged;
    }
}
