/*
 * Represents a named area within a yard, with a sort order, linked to the yard only through
 * YardId. It belongs to a tenant, is fully audited, and its constructor sets all five of its own
 * fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals;

public class PrefabricationYardPedestalArea : FullAuditedEntity<Guid>, IMultiTenant

{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 场地ID
    /// </summary>
    public Guid YardId { get; set; }

    /// <summary>
    /// 区域名称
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

    /// <summary>
    /// This protected parameterless constructor lets the ORM create instances when it reads rows
    /// back.
    /// </summary>
    protected PrefabricationYardPedestalArea()
    {
    }

    /// <summary>
    /// The caller supplies the Id, so a Guid must exist before a new area is created.
    /// </summary>
    public PrefabricationYardPedestalArea(
        Guid id, 
        Guid? tenantId, 
        Guid yardId, 
        string name,
        int index,
        string remark) : base(id)
    {
        TenantId = tenantId;
        YardId = yardId;
        Name = name;
        Index = index;
        Remark = remark;
    }

    #endregion
}
