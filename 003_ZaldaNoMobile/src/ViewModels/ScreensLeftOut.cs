using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    // Build placeholders, not screens. DefaultNavigationService names these screen models, whose
    // own files stay out of the build until their screen issues bring them in (see the csproj and
    // README's "Left out of the build"). Each placeholder has no members and shows nothing; the
    // issue that brings in the real file deletes its line here.
    public class AccountActivityViewModel : BaseControllerViewModel { }
    public class AccountBudgetBillingDetailsViewModel : BaseControllerViewModel { }
    public class AccountDetailsViewModel : BaseControllerViewModel { }
    public class AccountPaymentAgreementDetailsViewModel : BaseControllerViewModel { }
    public class AccountUsageViewModel : BaseControllerViewModel { }
    public class ProgramEnrollmentAndEligibilityViewModel : BaseControllerViewModel { }
}
