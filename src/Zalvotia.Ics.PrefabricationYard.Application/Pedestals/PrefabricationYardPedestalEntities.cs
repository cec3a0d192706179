/*
 * Pedestal hierarchy entities: an area belongs to a yard, a group to a yard and an area, and a
 * pedestal to a group, each link an Id with its navigation.
 */
using Zalvotia.Ics.PrefabricationYard.Enums;
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Productions;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals;

public class PrefabricationYardPedestalArea : PrefabricationYardEntity
{
    public Guid YardId { get; set; }
    public PrefabricationYardInfo Yard { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class PrefabricationYardPedestalGroup : PrefabricationYardEntity
{
    public Guid YardId { get; set; }
    public PrefabricationYardInfo Yard { get; set; }
    public Guid AreaId { get; set; }
    public PrefabricationYardPedestalArea Area { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class PrefabricationYardPedestal : PrefabricationYardEntity
{
    public Guid GroupId { get; set; }
    public PrefabricationYardPedestalGroup Group { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string Name2 { get; set; }
    public string Remark { get; set; }
    public PrefabricationYardPedestalState State { get; set; }
    /// <summary>
    /// Held in memory as points; the DbContext turns it into JSON text for the column.
    /// </summary>
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
    public PrefabricationYardPedestalType PedestalType { get; set; }
    /// <summary>
    /// Nullable key, so a pedestal may have no production type.
    /// </summary>
    public Guid? ProductionTypeId { get; set; }
    public PrefabricationYardProductionType ProductionType { get; set; }
}
