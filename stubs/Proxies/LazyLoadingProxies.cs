// Stand-in for Microsoft.EntityFrameworkCore.Proxies 3.1 (lazy-loading proxies), written for this project.
// Entities materialized by queries are Castle.Core class proxies whose virtual navigation getters load on first access.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Microsoft.EntityFrameworkCore.Metadata.Conventions.Infrastructure;
using Microsoft.EntityFrameworkCore.Proxies.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Microsoft.EntityFrameworkCore
{
    public static class ProxiesExtensions
    {
        public static DbContextOptionsBuilder UseLazyLoadingProxies(this DbContextOptionsBuilder optionsBuilder, bool useLazyLoadingProxies = true)
        {
            // When the flag is false this stub adds nothing, so it cannot switch off proxies that
            // an earlier call enabled, unlike EF Core, which records the flag on its options
            // extension.
            if (useLazyLoadingProxies)
                ((IDbContextOptionsBuilderInfrastructure)optionsBuilder).AddOrUpdateExtension(new ProxiesOptionsExtension());
            return optionsBuilder;
        }

        public static DbContextOptionsBuilder<TContext> UseLazyLoadingProxies<TContext>(this DbContextOptionsBuilder<TContext> optionsBuilder,
            bool useLazyLoadingProxies = true) where TContext : DbContext
            => (DbContextOptionsBuilder<TContext>)UseLazyLoadingProxies((DbContextOptionsBuilder)optionsBuilder, useLazyLoadingProxies);
    }
}

namespace Microsoft.EntityFrameworkCore.Proxies.Internal
{
    public class ProxiesOptionsExtension : IDbContextOptionsExtension
    {
        private DbContextOptionsExtensionInfo _info;
        public DbContextOptionsExtensionInfo Info => _info ?? (_info = new ExtensionInfo(this));

        public void ApplyServices(IServiceCollection services)
        {
            new EntityFrameworkServicesBuilder(services).TryAdd<IConventionSetPlugin, ProxiesConventionSetPlugin>();
            services.TryAddSingleton<ProxyFactory>();
        }

        public void Validate(IDbContextOptions options) { }

        private sealed class ExtensionInfo : DbContextOptionsExtensionInfo
        {
            public ExtensionInfo(IDbContextOptionsExtension extension) : base(extension) { }
            public override bool IsDatabaseProvider => false;
            public override string LogFragment => "using lazy-loading proxies ";
            public override long GetServiceProviderHashCode() => 0x50726F78;
            public override void PopulateDebugInfo(IDictionary<string, string> debugInfo) => debugInfo["Proxies:LazyLoading"] = "1";
        }
    }

    public class ProxiesConventionSetPlugin : IConventionSetPlugin
    {
        private readonly ProxyFactory _proxyFactory;
        public ProxiesConventionSetPlugin(ProxyFactory proxyFactory) => _proxyFactory = proxyFactory;

        public ConventionSet ModifyConventions(ConventionSet conventionSet)
        {
            var convention = new ProxyBindingConvention(_proxyFactory);
            if (!ConventionSet.AddBefore(conventionSet.ModelFinalizedConventions, convention, typeof(ValidatingConvention)))
                conventionSet.ModelFinalizedConventions.Add(convention);
            return conventionSet;
        }
    }

    /// <summary>Replaces the constructor binding of entity types that have virtual navigations with a proxy-creating factory.</summary>
    public class ProxyBindingConvention : IModelFinalizedConvention
    {
        private const string ConstructorBindingAnnotation = "ConstructorBinding";
        private static readonly MethodInfo CreateProxyMethod = typeof(ProxyFactory).GetMethod(nameof(ProxyFactory.CreateLazyLoadingProxy));
        private readonly ProxyFactory _proxyFactory;

        public ProxyBindingConvention(ProxyFactory proxyFactory) => _proxyFactory = proxyFactory;

        public void ProcessModelFinalized(IConventionModelBuilder modelBuilder, IConventionContext<IConventionModelBuilder> context)
        {
            foreach (var entityType in modelBuilder.Metadata.GetEntityTypes())
            {
                var clrType = entityType.ClrType;
                // Sealed entity types are skipped and keep their plain constructor binding, and
                // non-virtual navigations are left out by LazyNavigationNames. EF Core 3.1 does
                // not skip them: with lazy-loading proxies on, it throws when an entity type is
                // sealed or a navigation is not virtual.
                if (clrType == null || clrType.IsAbstract || clrType.IsSealed || entityType.IsOwned()
                    || !(entityType[ConstructorBindingAnnotation] is InstantiationBinding binding)
                    || ProxyFactory.LazyNavigationNames(entityType).Count == 0)
                    continue;

                entityType.SetAnnotation(ConstructorBindingAnnotation, new FactoryMethodBinding(
                    _proxyFactory,
                    CreateProxyMethod,
                    new List<ParameterBinding>
                    {
                        new EntityTypeParameterBinding(),
                        new DependencyInjectionParameterBinding(typeof(ILazyLoader), typeof(ILazyLoader)),
                        new ObjectArrayParameterBinding(binding.ParameterBindings),
                    },
                    _proxyFactory.GetProxyType(clrType)));
            }
        }
    }

    public class ProxyFactory
    {
        private static readonly ProxyGenerationOptions Options = new ProxyGenerationOptions();
        private readonly ProxyGenerator _generator = new ProxyGenerator();
        private readonly ConcurrentDictionary<IEntityType, HashSet<string>> _navigations = new ConcurrentDictionary<IEntityType, HashSet<string>>();

        public virtual Type GetProxyType(Type clrType) => _generator.ProxyBuilder.CreateClassProxyType(clrType, Type.EmptyTypes, Options);

        public virtual object CreateLazyLoadingProxy(IEntityType entityType, ILazyLoader loader, object[] constructorArguments)
            => _generator.CreateClassProxy(entityType.ClrType, Type.EmptyTypes, Options, constructorArguments,
                new LazyLoadingInterceptor(loader, _navigations.GetOrAdd(entityType, LazyNavigationNames)));

        /// <summary>Names of navigations whose property getter is virtual (and so can be intercepted).</summary>
        public static HashSet<string> LazyNavigationNames(IEntityType entityType)
            => new HashSet<string>(entityType.GetNavigations()
                .Where(n => n.PropertyInfo?.GetMethod != null && n.PropertyInfo.GetMethod.IsVirtual && !n.PropertyInfo.GetMethod.IsFinal)
                .Select(n => n.Name));
    }

    public class LazyLoadingInterceptor : IInterceptor
    {
        private readonly ILazyLoader _loader;
        private readonly HashSet<string> _navigationNames;

        public LazyLoadingInterceptor(ILazyLoader loader, HashSet<string> navigationNames)
        {
            _loader = loader;
            _navigationNames = navigationNames;
        }

        public void Intercept(IInvocation invocation)
        {
            var name = invocation.Method.Name;
            if (name.StartsWith("get_", StringComparison.Ordinal) && invocation.Arguments.Length == 0
                && _navigationNames.Contains(name.Substring(4)))
                _loader.Load(invocation.Proxy, name.Substring(4));
            invocation.Proceed();
        }
    }
}
