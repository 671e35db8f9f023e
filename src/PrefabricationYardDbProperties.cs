/*
 * Holds the column length limits used by the entities' MaxLength attributes, plus a settable table
 * prefix, an optional schema and the connection string name.
 */
namespace Zalvotia.Ics.PrefabricationYard;

public static class PrefabricationYardDbProperties
{
    public const int MaxLenght_Code = 64; //代码，码，编号等

    public const int MaxLength_Name = 256; //名称

    public const int MaxLength_Text = 1024; //备注

    public static string DbTablePrefix { get; set; } = "Ics";
    
    public static string? DbSchema { get; set; } = null;

    public const string ConnectionStringName = "PrefabricationYard";
}
