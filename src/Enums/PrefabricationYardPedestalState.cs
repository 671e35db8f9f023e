namespace Zalvotia.Ics.PrefabricationYard.Enums;

/// <summary>
/// 墩位状态
/// </summary>
public enum PrefabricationYardPedestalState
{
    Empty,
    Filled
}
