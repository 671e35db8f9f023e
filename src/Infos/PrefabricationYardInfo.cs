/*
 * Defines a site record for one tenant, with full auditing, holding a name, code, sort order,
 * optional remark, outline polygon text and color. The public constructor sets every field, and
 * each field stays publicly settable afterward.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.PrefabricationYard.Infos;

/// <summary>
/// 场地信息
/// </summary>
public class PrefabricationYardInfo : FullAuditedEntity<Guid>, IMultiTenant
{
    /// <summary>
    /// A null value marks a host-level record; ABP's multi-tenant data filter compares this value
    /// with the current tenant.
    /// </summary>
    public Guid? TenantId { get; set; }

    [MaxLength(PrefabricationYardDbProperties.MaxLength_Name)]
    public string Name { get; set; }

    [MaxLength(PrefabricationYardDbProperties.MaxLenght_Code)]
    public string Code { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public int Index { get; set; }


    [MaxLength(PrefabricationYardDbProperties.MaxLength_Text)]
    public string? Remark { get; set; }

    /// <summary>
    /// The polygon text has its own fixed 1024-character cap, separate from the shared length
    /// constants.
    /// </summary>
    [MaxLength(1024)] 
    public string? PolygonData { get; set; }

    [MaxLength(64)]
    public string? Color { get; set; }



    #region

    /// <summary>
    /// This parameterless constructor is protected so the ORM can build rows; application code uses
    /// the full constructor below.
    /// </summary>
    protected PrefabricationYardInfo()
    {
    }

    public PrefabricationYardInfo(
        Guid id,
        Guid? tenantId,
        string name,
        string code,
        int index,
        string? remark,
        string? polygonData,
        string? color) : base(id)
    {
        TenantId = tenantId;
        Name = name;
        Code = code;
        Index = index;
        Remark = remark;
        PolygonData = polygonData;
        Color = color;
    }

    #endregion
}
