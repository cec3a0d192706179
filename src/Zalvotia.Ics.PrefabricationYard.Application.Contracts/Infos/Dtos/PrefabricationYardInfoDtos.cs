/*
 * Yard data on the wire: the read DTO adds the Id to the stored fields, and one DTO without an Id
 * serves both create and update, whose target comes from the id argument.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Infos.Dtos;

public class PrefabricationYardInfoDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public string Code { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    /// <summary>The outline as typed: JSON text of [x, y] points.</summary>
    public string PolygonData { get; set; }
    public string Color { get; set; }
}

public class CreateUpdatePrefabricationYardInfoDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    public string PolygonData { get; set; }
    public string Color { get; set; }
}
