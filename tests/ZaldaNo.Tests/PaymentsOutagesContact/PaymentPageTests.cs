/*
 * Checks that opening the account payment page for a due date and amount renders a form whose
 * action and hidden fields carry the payment profile to the portal, all within one signed-in app
 * session.
 */
using Xunit;

namespace ZaldaNo.Tests.PaymentsOutagesContact
{
    /// <summary>The payment page: the payment portal, reached by a form posted with the payment profile.</summary>
    [Collection("Device")]
    public class PaymentPageTests
    {
        [Fact]
        public async Task PaymentPagePostsTheProfileToThePortal()
        {
            await using var app = await AppSession.StartAsync();
            app.SignIn();

            app.Navigate(n => n.PushAccountPaymentPageAsync(new DateTime(2024, 5, 20), 120m));
            // WaitFor returns false if the form never appears, and the current screen text is
            // passed as the failure message so the rendered page shows up in the test output.
            Assert.True(app.Phone.WaitFor("formToSubmit"), app.Phone.Screen());
            var screen = app.Phone.Screen();
            Assert.Contains("action=\"https://pay.zaldano.example/profile\"", screen);
            // These are plain substring checks on the rendered markup, so attribute order and
            // letter case must match exactly as written here.
            Assert.Contains("name=\"Token1\" VALUE=\"kb-7d1e\"", screen);
            Assert.Contains("name=\"AccountNumber\" VALUE=\"12345678903\"", screen);
        }
    }
}
