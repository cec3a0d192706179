// Stand-in for Volo.Abp.ObjectMapping (not served here): the mapper interfaces that page models
// and app services call; AutoMapperObjectMapper in AutoMapper.cs implements them.
namespace Volo.Abp.ObjectMapping;

public interface IObjectMapper
{
    TDestination Map<TSource, TDestination>(TSource source);

    TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
}

/// <summary>The mapper registered for one context type (a module).</summary>
public interface IObjectMapper<TContext> : IObjectMapper
{
}
