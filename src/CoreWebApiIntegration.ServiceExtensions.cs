/*
 * Registers CoreWebApiIntegration as a transient ICoreWebApiIntegration, so every resolution gets
 * a new instance.
 */
using Microsoft.Extensions.DependencyInjection;
using Profile.Core.ApiIntegration;

namespace Integrate.Core.WebApi.Integration;

public static class ServiceExtension
{
    public static void AddCoreWebApiIntegration(this IServiceCollection services)
    {
        services.AddTransient<ICoreWebApiIntegration, CoreWebApiIntegration>();
    }
}
