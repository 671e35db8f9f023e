/*
 * Models a storage zone within a yard, holding a code, name, sort order, remark, outline polygon
 * and color, plus a capacity count and height and width values. It belongs to a tenant, is fully
 * audited and gets all of its values from one constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.PrefabricationYard.Storages;

/// <summary>
/// 预制的库区
/// </summary>
public class PrefabricationYardStorage : FullAuditedEntity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 场地
    /// </summary>
    public Guid YardId { get; set; }

    [MaxLength(PrefabricationYardDbProperties.MaxLenght_Code)]
    public string Code { get; set; }

    [MaxLength(PrefabricationYardDbProperties.MaxLength_Name)]
    public string Name { get; set; }

    public int Index { get; set; }
    
    [MaxLength(PrefabricationYardDbProperties.MaxLength_Text)]
    public string Remark { get; set; }

    [MaxLength(1024)] 
    public string PolygonData { get; set; }

    [MaxLength(64)]
    public string Color { get; set; }

    /// <summary>
    /// MaxCount is a plain int with no range check, so zero or negative values are stored as given.
    /// </summary>
    public int MaxCount { get; set; }

    /// <summary>
    /// Height and Width are plain doubles with no unit stated in this code.
    /// </summary>
    public double Height { get; set; }

    public double Width { get; set; }






    #region

    /// <summary>
    /// This protected parameterless constructor is for the ORM.
    /// </summary>
    protected PrefabricationYardStorage()
    {
    }

    /// <summary>
    /// The caller supplies the id; the constructor does not generate one.
    /// </summary>
    public PrefabricationYardStorage(
        Guid id,
        Guid? tenantId,
        Guid yardId,
        string code,
        string name,
        int index,
        string remark,
        string polygonData,
        string color,
        int maxCount,
        double height,
        double width) : base(id)
    {
        TenantId = tenantId;
        YardId = yardId;
        Code = code;
        Name = name;
        Index = index;
        Remark = remark;
        PolygonData = polygonData;
        Color = color;
        MaxCount = maxCount;
        Height = height;
        Width = width;
    }

    #endregion
}
