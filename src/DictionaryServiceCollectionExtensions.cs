/*
 * Registers the FAQ feature for dependency injection: it adds the cache components from
 * configuration first, then the service and repository as scoped, so there is one instance of each
 * per scope.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Configuration;
using GALREVAN.Framework.Cache.Integrations;

namespace GALREVAN.Dictionary.Business
{

    public static class DictionaryServiceCollectionExtensions
    {

        public static IServiceCollection RegisterFaQsServiceComponents(this IServiceCollection services, IConfiguration configuration)
        {
            services.RegisterCacheComponents(configuration);
            services.AddScoped<IFaQsService, FaQsService>();
            services.AddScoped<IFaQsRepository, FaQsRepository>();
            return services;
        }

    }

}
