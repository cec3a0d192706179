/*
 * Declares every AutoMapper map the services use: entity to read DTO for results, and input DTO to
 * entity for create and, onto the loaded entity, for update.
 */
using AutoMapper;
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Productions;
using Zalvotia.Ics.PrefabricationYard.Productions.Dtos;
using Zalvotia.Ics.PrefabricationYard.Storages;
using Zalvotia.Ics.PrefabricationYard.Storages.Dtos;

namespace Zalvotia.Ics.PrefabricationYard;

/// <summary>YardName, AreaName and GroupName are flattened from the Yard, Area and Group.</summary>
public class PrefabricationYardApplicationAutoMapperProfile : Profile
{
    public PrefabricationYardApplicationAutoMapperProfile()
    {
        CreateMap<PrefabricationYardInfo, PrefabricationYardInfoDto>();
        CreateMap<CreateUpdatePrefabricationYardInfoDto, PrefabricationYardInfo>();

        CreateMap<PrefabricationYardProductionType, PrefabricationYardProductionTypeDto>();
        CreateMap<CreateUpdatePrefabricationYardProductionTypeDto, PrefabricationYardProductionType>();

        // YardName comes from Yard.Name by AutoMapper's flattening of matching names.
        CreateMap<PrefabricationYardPedestalArea, PrefabricationYardPedestalAreaDto>();
        CreateMap<CreatePrefabricationYardPedestalAreaDto, PrefabricationYardPedestalArea>();
        // The update DTO inherits YardId, so an update can move an area to another yard.
        CreateMap<UpdatePrefabricationYardPedestalAreaDto, PrefabricationYardPedestalArea>();

        CreateMap<PrefabricationYardPedestalGroup, PrefabricationYardPedestalGroupDto>();
        CreateMap<CreatePrefabricationYardPedestalGroupDto, PrefabricationYardPedestalGroup>();
        // With no YardId or AreaId in the update DTO, a group's parents stay unchanged.
        CreateMap<UpdatePrefabricationYardPedestalGroupDto, PrefabricationYardPedestalGroup>();

        // Name2 "B-2" gives CurrentName "B-2"; a null or empty Name2 falls back to Name.
        CreateMap<PrefabricationYardPedestal, PrefabricationYardPedestalDto>()
            .ForMember(x => x.CurrentName, options => options.MapFrom(s => string.IsNullOrEmpty(s.Name2) ? s.Name : s.Name2));
        // The create DTO has no State, so a new pedestal keeps the entity's initial State.
        CreateMap<CreatePrefabricationYardPedestalDto, PrefabricationYardPedestal>();
        // No GroupId in the update DTO, so GroupId stays as loaded.
        CreateMap<UpdatePrefabricationYardPedestalDto, PrefabricationYardPedestal>();

        CreateMap<PrefabricationYardStorage, PrefabricationYardStorageDto>();
        CreateMap<CreatePrefabricationYardStorageDto, PrefabricationYardStorage>();
        CreateMap<UpdatePrefabricationYardStorageDto, PrefabricationYardStorage>();
    }
}
