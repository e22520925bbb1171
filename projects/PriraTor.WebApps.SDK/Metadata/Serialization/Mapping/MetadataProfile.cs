using System.Linq;
using AutoMapper;
using PriraTor.WebApps.API.Contracts.Shared.Metadata;
using PriraTor.WebApps.Metadata.Values;

namespace PriraTor.WebApps.Metadata.Serialization.Mapping;

/// <summary>
/// Maps the metadata items to the API's model, each by its own kind, collections and objects with their items.
/// </summary>
public class MetadataProfile : Profile
{
    public MetadataProfile()
    {
        // Members come from properties only: matching methods takes in LINQ's, which newer .NET can't close over an item.
        ShouldMapMethod = _ => false;
        CreateMap<IMetaDataItem, MetadataItemModel>()
            .Include<SingleMetadataItem, MetadataItemModel>()
            .Include<CollectionMetadataItem, MetadataItemModel>()
            .Include<ObjectMetadataItem, MetadataItemModel>();
        CreateMap<SingleMetadataItem, MetadataItemModel>()
            .ForMember(model => model.Type, option => option.MapFrom(_ => "single"));
        CreateMap<CollectionMetadataItem, MetadataItemModel>()
            .ForMember(model => model.Type, option => option.MapFrom(_ => "collection"))
            .ForMember(model => model.Items, option => option.MapFrom(item => item.ToArray()));
        CreateMap<ObjectMetadataItem, MetadataItemModel>()
            .ForMember(model => model.Type, option => option.MapFrom(_ => "object"))
            .ForMember(model => model.Items, option => option.MapFrom(item => item.ToArray()));
    }
}
