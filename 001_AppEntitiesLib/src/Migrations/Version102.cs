/*
 * Adds a required integer CompanyPrefix column to the Kollis table and drops it again on rollback.
 */
namespace AppEntitiesLib.Migrations
{
   using System.Data.Entity.Migrations;
   using System.Data.Entity.Migrations.Infrastructure;
   using System.Resources;
   
   public sealed class Version102 : DbMigration, IMigrationMetadata
   {
	   public override void Up()
	   {
	       // The default of 0 fills rows that already exist, because a non-nullable column cannot
	       // be added to a populated table without a default value.
	       AddColumn("dbo.Kollis", "CompanyPrefix", c => c.Int(nullable: false, defaultValue: 0));
	   }
    
	   public override void Down()
	   {
	       DropColumn("dbo.Kollis", "CompanyPrefix");
	   }

	   string IMigrationMetadata.Id
	   {
	       get { return "201305241145121_Version1.0.2"; }
	   }

	   string IMigrationMetadata.Source
	   {
	       // A null Source means no source model snapshot is stored for this migration.
	       get { return null; }
	   }

	   string IMigrationMetadata.Target
	   {
	       get { return Resources.GetString("Target"); }
	   }

	   private readonly ResourceManager Resources = new ResourceManager(typeof(Version102));
   }
}
