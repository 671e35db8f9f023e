namespace Zalvotia.Ics.PrefabricationYard.Enums;

/// <summary>
/// 墩位类型
/// </summary>
public enum PrefabricationYardPedestalType
{
}
