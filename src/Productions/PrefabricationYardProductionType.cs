/*
 * Defines a production type for one tenant, with full auditing, holding a name, code, sort order
 * and optional remark, all set through one public constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.PrefabricationYard.Productions;

/// <summary>
/// 生产类型： 如 报价、吊装、堆场、混合...
/// </summary>
public class PrefabricationYardProductionType : FullAuditedEntity<Guid>, IMultiTenant
{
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





    #region

    /// <summary>
    /// This protected parameterless constructor lets the ORM materialize rows.
    /// </summary>
    protected PrefabricationYardProductionType()
    {
    }

    /// <summary>
    /// Remark is the only nullable text argument here; only the MaxLength attributes limit name and
    /// code length, and this constructor does not check them.
    /// </summary>
    public PrefabricationYardProductionType(
        Guid id,
        Guid? tenantId,
        string name,
        string code,
        int index,
        string? remark) : base(id)
    {
        TenantId = tenantId;
        Name = name;
        Code = code;
        Index = index;
        Remark = remark;
    }

    #endregion
}
