/*
 * Entity Framework context that maps the Kolli, KolliItem and Order entities to database tables.
 * The parameterless constructor uses EF's default connection lookup, and the string overload
 * passes a connection string or name to the base class.
 */
using System.Data.Entity;
using AppEntitiesLib.EntityModel;
namespace AppEntitiesLib
{
    public class AppContext : DbContext
    {
        public AppContext()
        {
        
        }

        public AppContext(string str):base(str)
        {
           
        }

        public DbSet<Kolli> Kolli { get; set; }
        public DbSet<KolliItem> KolliItems { get; set; }
        public DbSet<Order> Orders { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without these calls, EF would map decimals with precision 18 and scale 2. The 28,6
            // precision matches the columns that Version100 creates.
            modelBuilder.Entity<Kolli>().Property(m => m.GrossWeight).HasPrecision(28, 6);
            modelBuilder.Entity<Kolli>().Property(m => m.GrossVolume).HasPrecision(28, 6);
            modelBuilder.Entity<Kolli>().Property(m => m.NetWeight).HasPrecision(28, 6);
            modelBuilder.Entity<Kolli>().Property(m => m.NetVolume).HasPrecision(28, 6);
            modelBuilder.Entity<KolliItem>().Property(m => m.Quantity).HasPrecision(28, 6);
        }
    }
}
