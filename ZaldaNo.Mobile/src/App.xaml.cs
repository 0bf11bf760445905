/*
 * Builds the app's Autofac container when the app is constructed and makes it the source for
 * Xamarin Forms dependency lookups. Service implementations are registered as shared singletons,
 * view model types are picked up from the executing assembly by namespace, and the native service
 * provider adds its own registrations before the build. The constructor also sets the current
 * culture and shows the start page. OnStart later resolves the app configuration from the built
 * container to start App Center, and DoLogoutAsync resolves services through DependencyService to
 * sign the user out.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading.Tasks;
using Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using ZaldaNo.Mobile.Services;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.AppConfigService;
using ZaldaNo.Mobile.Services.ContentApiService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.Services.CustomerApiService;
using ZaldaNo.Mobile.Services.EventTrackingService;
using ZaldaNo.Mobile.Services.FeatureService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.PaymentLocationsService;
using ZaldaNo.Mobile.Services.StateService;
using ZaldaNo.Mobile.Services.OutageApiService;
using ZaldaNo.Mobile.Services.TokenApiService;
using ZaldaNo.Mobile.Services.ZaldaNoClientService;
using ZaldaNo.Mobile.Services.UserApiService;
using ZaldaNo.Mobile.Services.OTPService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using ZaldaNo.Mobile.Services.SessionService;
using ZaldaNo.Mobile.Views.Pages;
using Syncfusion.Licensing;

namespace ZaldaNo.Mobile
{
    public partial class App : Application
    {
        public static object instance;
        public static App Instance { get; private set; }
        IContainer container;
        public IContainer Container
        {
            get => container;
            private set
            {
                // Skips the assignment and the PropertyChanged notification when the same
                // container is set again, so bindings are only told about a real change.
                if (Equals(container, value))
                {
                    return;
                }

                container = value;
                OnPropertyChanged(nameof(Container));
            }
        }

        public App(INativeServiceProvider nativeServiceProvider)
        {
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
            InitializeComponent();

            Instance = this;
            var currentCulture = CultureInfo.CurrentCulture;
            // A new CultureInfo is built from the current culture's name so that its NumberFormat
            // can be changed. Pattern 1 places the minus sign before the currency symbol, so in
            // en-US -5 shows as "-$5.00" rather than "($5.00)".
            var appCulture = new CultureInfo(currentCulture.Name);
            appCulture.NumberFormat.CurrencyNegativePattern = 1;
            CultureInfo.CurrentCulture = appCulture;

            var builder = new ContainerBuilder();

            // SingleInstance makes the container create one shared instance of each service on
            // first resolve and hand that same instance to every later resolve.
            builder
                .RegisterType<DefaultZaldaNoClientService>()
                .As<IZaldaNoClientService>()
                .SingleInstance();

            builder
                .RegisterType<DefaultAccountApiService>()
                .As<IAccountApiService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultCustomerApiService>()
                .As<ICustomerApiServices>()
                .SingleInstance();


            builder
                .RegisterType<DefaultOTPApiServices>()
                .As<IOTPApiService>()
                .SingleInstance();

            builder
                .RegisterType<DefaultAuthApiService>()
                .As<IAuthApiService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultUserApiService>()
                .As<IUserApiService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultContentApiService>()
                .As<IContentApiService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultNavigationService>()
                .As<INavigationService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultAlertService>()
                .As<IAlertService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultFeatureService>()
                .As<IFeatureService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultPaymentLocationsService>()
                .As<IPaymentLocationsService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultAppConfigService>()
                .As<IAppConfigService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultContentConfigService>()
                .As<IContentConfigService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultUserSettingsService>()
                .As<IUserSettingsService>()
                .SingleInstance();


            builder
                .RegisterType<DefaultStateService>()
                .As<IStateService>()
                .SingleInstance();

            builder
               .RegisterType<DefaultEventTrackingService>()
               .As<IEventTrackingService>()
               .SingleInstance();

            builder
              .RegisterType<DefaultOutageApiService>()
              .As<IOutageApiService>()
              .SingleInstance();

            // Every type whose full name starts with the ViewModels namespace prefix is registered
            // as itself and as each interface it implements. With no lifetime given, Autofac's
            // default applies, so each resolve creates a new view model.
            builder
               .RegisterAssemblyTypes(Assembly.GetExecutingAssembly())
               .Where(t => t.FullName.StartsWith("ZaldaNo.Mobile.ViewModels."))
               .AsImplementedInterfaces()
               .AsSelf();



            // Platform registrations must be added here, before Build, because the builder cannot
            // take more registrations once the container is built.
            nativeServiceProvider.Register(builder);
            // Sets the Container property and a local variable in one step. The resolver lambda
            // below captures the local, and it returns null for unregistered types so that Xamarin
            // Forms can fall back to its own lookup.
            IContainer container = Container = builder.Build();

            // Xamarin Forms DI

            DependencyResolver.ResolveUsing(type => container.IsRegistered(type) ? container.Resolve(type) : null);
            // Shown only after the container and resolver are in place, so the start page and
            // whatever it resolves can reach the registered services.
            MainPage = new StartPage();
        }

        /// <summary>
        /// Forgets the token on the client and on the device and the signed-in status, shows the
        /// login page, then ends the recorded session.
        /// </summary>
        public async Task DoLogoutAsync()
        {
            // The logout is tracked before the token is cleared. ConfigureAwait(true) resumes on
            // the captured context, so the navigation to the login page runs back on the caller's
            // context, usually the UI thread.
            var navigationService = DependencyService.Resolve<INavigationService>();

            DependencyService.Resolve<IEventTrackingService>().Track(ZaldaNo.Common.Analytics.EventTypes.Logout);
            DependencyService.Resolve<IAuthApiService>().ClearToken();
            await DependencyService.Resolve<IUserSettingsService>().UpdateUserAsUnknownAsync().ConfigureAwait(true);

            navigationService.GoToLoginPage();
            SessionManager.Instance.EndTrackSession();
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Depends on the constructor having already built Container.
            var appConfigService = Container.Resolve<IAppConfigService>();

            // App Center is started with Analytics and Crashes only when the configured key is not
            // null, empty or whitespace. Otherwise it is not started.
            if (!string.IsNullOrWhiteSpace(appConfigService.Configuration.AppCenterKey))
            {
                AppCenter.Start(
                    appConfigService.Configuration.AppCenterKey,
                    typeof(Analytics),
                    typeof(Crashes));
            }
        }

        protected override void OnSleep()
        {
            base.OnSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }
    }
}
