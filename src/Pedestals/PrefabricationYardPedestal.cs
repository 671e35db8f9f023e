/*
 * Models one pedestal slot in a yard, linked by ID to a yard and a group, with its own code, two
 * names, outline polygon, color, state and type. It can hold up to two components through the
 * ComponentId/ComponentCode and ComponentId2/ComponentCode2 pairs, and it can hold a production
 * type ID. Like the other yard entities, it belongs to a tenant, is fully audited and gets all of
 * its values from one constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.PrefabricationYard.Enums;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals;

/// <summary>
/// 堆场墩位
/// </summary>
public class PrefabricationYardPedestal : FullAuditedEntity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 场地ID
    /// </summary>
    public Guid YardId { get; set; }

    /// <summary>
    /// 区域ID
    /// </summary>
    public Guid GroupId { get; set; }

    /// <summary>
    /// 墩位编码
    /// </summary>
    [MaxLength(PrefabricationYardDbProperties.MaxLenght_Code)]
    public string Code { get; set; }

    /// <summary>
    /// 墩位名称
    /// </summary>
    [MaxLength(PrefabricationYardDbProperties.MaxLength_Name)]
    public string Name { get; set; }

    /// <summary>
    /// 墩位简称
    /// </summary>
    [MaxLength(PrefabricationYardDbProperties.MaxLength_Name)]
    public string Name2 { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [MaxLength(PrefabricationYardDbProperties.MaxLength_Text)]
    public string Remark { get; set; }

    /// <summary>
    /// 范围
    /// </summary>
    [MaxLength(1024)] 
    public string PolygonData { get; set; }

    /// <summary>
    /// Color uses the same 64-character cap as the Color fields on the site and storage entities.
    /// </summary>
    [MaxLength(64)]
    public string Color { get; set; }

    /// <summary>
    /// 堆场状态
    /// </summary>
    public PrefabricationYardPedestalState State { get; set; }

    /// <summary>
    /// 构件
    /// </summary>
    public Guid? ComponentId { get; set; }

    /// <summary>
    /// 构件编码
    /// </summary>
    [MaxLength(2048)]
    public string ComponentCode { get; set; }

    /// <summary>
    /// 构件
    /// </summary>
    public Guid? ComponentId2 { get; set; }

    /// <summary>
    /// 构件编码
    /// </summary>
    [MaxLength(2048)]
    public string ComponentCode2 { get; set; }

    /// <summary>
    /// 堆场类型
    /// </summary>
    public PrefabricationYardPedestalType PedestalType { get; set; }







    /// <summary>
    /// 墩位的生产类型
    /// </summary>
    public Guid? ProductionTypeId { get; set; }





    #region 

    /// <summary>
    /// This protected parameterless constructor is for the ORM and leaves every property at its
    /// default value.
    /// </summary>
    protected PrefabricationYardPedestal()
    {
    }

    /// <summary>
    /// Every property comes in through this one call, so callers must pass the state, both
    /// component slots and the type explicitly; the component IDs and the production type ID are
    /// nullable and may be null.
    /// </summary>
    public PrefabricationYardPedestal(
        Guid id, 
        Guid? tenantId, 
        Guid yardId, 
        Guid groupId, 
        string code, 
        string name,
        string name2,
        int index,
        string remark,
        string polygonData, 
        string color, 
        PrefabricationYardPedestalState state,
		Guid? componentId,
		string componentCode,
		Guid? componentId2,
		string componentCode2,
		PrefabricationYardPedestalType pedestalType,
        Guid? productionTypeId) : base(id)
    {
        TenantId = tenantId;
        YardId = yardId;
        GroupId = groupId;
        Code = code;
        Name = name;
        Name2 = name2;
        Index = index;
        Remark = remark;
        PolygonData = polygonData;
        Color = color;
        State = state;
        // Each component ID/code pair is stored exactly as given, with no check that the code
        // matches the ID.
        ComponentId = componentId;
        ComponentCode = componentCode;
        ComponentId2 = componentId2;
        ComponentCode2 = componentCode2;
        PedestalType = pedestalType;
        // Only the production type's ID is stored, with no navigation property, so reading that
        // record needs a separate lookup.
        ProductionTypeId = productionTypeId;
    }

    #endregion
}
