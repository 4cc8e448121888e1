// Stand-in for the maker's cache framework, which no registry serves.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace GALREVAN.Framework.Cache.Integrations
{
    public static class CacheServiceCollectionExtensions
    {
        public static IServiceCollection RegisterCacheComponents(this IServiceCollection services, IConfiguration configuration)
        {
            services.AddMemoryCache();
            return services;
        }
    }
}
