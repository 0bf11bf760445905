/*
 * Lets an implementation add its registrations to an Autofac ContainerBuilder.
 */
using Autofac;

namespace ZaldaNo.Mobile.Services
{
    public interface INativeServiceProvider
    {
        void Register(ContainerBuilder containerBuilder);
    }
}
