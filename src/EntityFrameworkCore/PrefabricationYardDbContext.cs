/*
 * Defines the EF Core model for the six yard entity types. The DbSet properties name the tables
 * that the example, the repositories and the tests query. OnModelCreating maps each type to a
 * table whose name starts with PrefabricationYardDbProperties.DbTablePrefix, inside DbSchema. The
 * DbContextTests check this prefix.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Productions;
using Zalvotia.Ics.PrefabricationYard.Storages;

namespace Zalvotia.Ics.PrefabricationYard.EntityFrameworkCore;

public class PrefabricationYardDbContext : DbContext
{
    /// <summary>
    /// EF Core discovers each entity type from its DbSet property. Removing one drops that type
    /// from the model unless it is configured elsewhere.
    /// </summary>
    public DbSet<PrefabricationYardInfo> Infos { get; set; }

    public DbSet<PrefabricationYardPedestalArea> PedestalAreas { get; set; }

    public DbSet<PrefabricationYardPedestalGroup> PedestalGroups { get; set; }

    public DbSet<PrefabricationYardPedestal> Pedestals { get; set; }

    public DbSet<PrefabricationYardProductionType> ProductionTypes { get; set; }

    public DbSet<PrefabricationYardStorage> Storages { get; set; }

    /// <summary>
    /// Options arrive from the container, where the EF Core module registers SQLite with the
    /// configured connection string.
    /// </summary>
    public PrefabricationYardDbContext(DbContextOptions<PrefabricationYardDbContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// 表名 = DbTablePrefix + 实体名, in DbSchema, both read when the model is built.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Calling the base first lets the table mappings below take effect after anything the base
        // configures.
        base.OnModelCreating(builder);

        // Each table name is the prefix plus the plural entity name. Changing the prefix renames
        // every table, and an existing database then needs the schema recreated.
        builder.Entity<PrefabricationYardInfo>().ToTable(PrefabricationYardDbProperties.DbTablePrefix + "PrefabricationYardInfos", PrefabricationYardDbProperties.DbSchema);
        builder.Entity<PrefabricationYardPedestalArea>().ToTable(PrefabricationYardDbProperties.DbTablePrefix + "PrefabricationYardPedestalAreas", PrefabricationYardDbProperties.DbSchema);
        builder.Entity<PrefabricationYardPedestalGroup>().ToTable(PrefabricationYardDbProperties.DbTablePrefix + "PrefabricationYardPedestalGroups", PrefabricationYardDbProperties.DbSchema);
        builder.Entity<PrefabricationYardPedestal>().ToTable(PrefabricationYardDbProperties.DbTablePrefix + "PrefabricationYardPedestals", PrefabricationYardDbProperties.DbSchema);
        builder.Entity<PrefabricationYardProductionType>().ToTable(PrefabricationYardDbProperties.DbTablePrefix + "PrefabricationYardProductionTypes", PrefabricationYardDbProperties.DbSchema);
        builder.Entity<PrefabricationYardStorage>().ToTable(PrefabricationYardDbProperties.DbTablePrefix + "PrefabricationYardStorages", PrefabricationYardDbProperties.DbSchema);
    }
}
