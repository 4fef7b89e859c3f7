/*
 * Builds one Autofac container on first use, where IVLabCommon resolves to a single shared
 * VLabCommon, so values set on it persist.
 */
using Autofac;
using RalvoRo.LabFramework;

namespace LabFramework
{
    public static class DependencyInjection
    {
        public static readonly IContainer Container = Build();

        private static IContainer Build()
        {
            ContainerBuilder builder = new ContainerBuilder();
            builder.RegisterType<VLabCommon>().As<IVLabCommon>().SingleInstance();
            return builder.Build();
        }
    }
}
