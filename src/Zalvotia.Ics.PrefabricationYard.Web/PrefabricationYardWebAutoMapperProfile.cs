/*
 * Defines the AutoMapper maps the Web layer uses to move data between application DTOs and Razor
 * page view models for yard info, pedestal groups, pedestals, storages, pedestal areas and
 * production types. Most maps copy members by name. Pedestal and storage maps also convert
 * PolygonData: a list of coordinate arrays on the DTO side becomes a JSON string on the view model
 * side, and a posted string is parsed back into that list.
 */
using System.Collections.Generic;
using AutoMapper;
using Volo.Abp.Json;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;
using Zalvotia.Ics.PrefabricationYard.Productions.Dtos;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Storages.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Infos.PrefabricationYardInfo.ViewModels;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Productions.PrefabricationYardProductionType.ViewModels;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestal.ViewModels;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalArea.ViewModels;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalGroup.ViewModels;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Storages.PrefabricationYardStorage.ViewModels;

namespace Zalvotia.Ics.PrefabricationYard.Web;

public class PrefabricationYardWebAutoMapperProfile : Profile
{
    /// <summary>
    /// The injected serializer is captured by the MapFrom lambdas, so it runs each time one of
    /// those maps executes, not when the profile is built.
    /// </summary>
    public PrefabricationYardWebAutoMapperProfile(IJsonSerializer jsonSerializer)
    {
        //Define your AutoMapper configuration here for the Web project.
        CreateMap<PrefabricationYardInfoDto, CreateEditPrefabricationYardInfoViewModel>();
        // One view model serves both create and edit, and maps back to a single combined
        // create/update DTO.
        CreateMap<CreateEditPrefabricationYardInfoViewModel, CreateUpdatePrefabricationYardInfoDto>();

        CreateMap<PrefabricationYardPedestalGroupDto, CreatePrefabricationYardPedestalGroupViewModel>();
        // Pedestal groups use separate create and edit view models, and each maps to its own DTO
        // below.
        CreateMap<PrefabricationYardPedestalGroupDto, EditPrefabricationYardPedestalGroupViewModel>();
        CreateMap<CreatePrefabricationYardPedestalGroupViewModel, CreatePrefabricationYardPedestalGroupDto>();
        CreateMap<EditPrefabricationYardPedestalGroupViewModel, UpdatePrefabricationYardPedestalGroupDto>();

        // The polygon is serialized to a single JSON string for the edit form. For example, a list
        // of two [x, y] arrays becomes one string holding a JSON array of two two-element arrays.
        CreateMap<PrefabricationYardPedestalDto, EditPrefabricationYardPedestalViewModel>()
            .ForMember(x => x.PolygonData, options => options.MapFrom(s => jsonSerializer.Serialize(s.PolygonData)));

        // This is the reverse of the edit-form conversion: the form's JSON text is deserialized
        // into a List<double[]> of points.
        CreateMap<CreatePrefabricationYardPedestalViewModel, CreatePrefabricationYardPedestalDto>()
            .ForMember(x => x.PolygonData, options => options
                .MapFrom(s => jsonSerializer.Deserialize<List<double[]>>(s.PolygonData)));

        CreateMap<EditPrefabricationYardPedestalViewModel, UpdatePrefabricationYardPedestalDto>()
            .ForMember(x => x.PolygonData, options => options
                .MapFrom(s => jsonSerializer.Deserialize<List<double[]>>(s.PolygonData)));

        // Storages handle PolygonData exactly as pedestals do, in both directions.
        CreateMap<PrefabricationYardStorageDto, EditPrefabricationYardStorageViewModel>()
            .ForMember(x => x.PolygonData, options => options.MapFrom(s => jsonSerializer.Serialize(s.PolygonData)));
        CreateMap<CreatePrefabricationYardStorageViewModel, CreatePrefabricationYardStorageDto>()
            .ForMember(x => x.PolygonData, options => options
                .MapFrom(s => jsonSerializer.Deserialize<List<double[]>>(s.PolygonData)));
        CreateMap<EditPrefabricationYardStorageViewModel, UpdatePrefabricationYardStorageDto>()
            .ForMember(x => x.PolygonData, options => options
                .MapFrom(s => jsonSerializer.Deserialize<List<double[]>>(s.PolygonData)));

        // Pedestal area maps have no custom members and rely entirely on matching member names.
        CreateMap<PrefabricationYardPedestalAreaDto, CreatePrefabricationYardPedestalAreaViewModel>();
        CreateMap<CreatePrefabricationYardPedestalAreaViewModel, CreatePrefabricationYardPedestalAreaDto>();

        CreateMap<PrefabricationYardPedestalAreaDto, EditPrefabricationYardPedestalAreaViewModel>();
        CreateMap<EditPrefabricationYardPedestalAreaViewModel, UpdatePrefabricationYardPedestalAreaDto>();

        // As with yard info, one view model and one DTO cover both create and edit.
        CreateMap<PrefabricationYardProductionTypeDto, CreateEditPrefabricationYardProductionTypeViewModel>();
        CreateMap<CreateEditPrefabricationYardProductionTypeViewModel, CreateUpdatePrefabricationYardProductionTypeDto>();
    }
}
