/*
 * Represents a named group inside an area of a yard, with a sort order. It stores both YardId and
 * AreaId, so it can be filtered by yard directly without going through the area. It belongs to a
 * tenant and is fully audited.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals;

public class PrefabricationYardPedestalGroup : FullAuditedEntity<Guid>, IMultiTenant

{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 场地ID
    /// </summary>
    public Guid YardId { get; set; }
    /// <summary>
    /// 区域ID
    /// </summary>
    public Guid AreaId { get; set; }

    /// <summary>
    /// 分组名称
    /// </summary>
    [MaxLength(PrefabricationYardDbProperties.MaxLength_Name)]
    public string Name { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [MaxLength(PrefabricationYardDbProperties.MaxLength_Text)]
    public string Remark { get; set; }









    #region 

    protected PrefabricationYardPedestalGroup()
    {
    }

    public PrefabricationYardPedestalGroup(
        Guid id, 
        Guid? tenantId, 
        Guid yardId,
        Guid areaId,
        string name,
        int index,
        string remark) : base(id)
    {
        // Yard and area IDs are stored side by side with no check that the area belongs to that
        // yard, so callers must keep the two IDs consistent.
        TenantId = tenantId;
        YardId = yardId;
        AreaId = areaId;
        Name = name;
        Index = index;
        Remark = remark;
    }

    #endregion
}
