/*
 * Adds nullable decimal(18,2) Length, Width and Height columns to the Kollis table and removes
 * them again on rollback. Entity Framework tracks the migration through the Id and Target members.
 */
namespace AppEntitiesLib.Migrations
{
   using System;
   using System.Data.Entity.Migrations;
   using System.Data.Entity.Migrations.Infrastructure;
   using System.Resources;
   
   /// <summary>
   /// Version 1.0.3.
   /// Adds length, width and height to each kolli.
   /// </summary>
   public sealed class AddDimensionColumns : DbMigration, IMigrationMetadata
   {
	   public override void Up()
	   {
	       AddColumn("dbo.Kollis", "Length", c => c.Decimal(precision: 18, scale: 2));
	       AddColumn("dbo.Kollis", "Width", c => c.Decimal(precision: 18, scale: 2));
	       AddColumn("dbo.Kollis", "Height", c => c.Decimal(precision: 18, scale: 2));
	   }
    
	   /// <summary>
	   /// Drops the columns in the reverse order of Up, so that rolling back undoes that step
	   /// exactly.
	   /// </summary>
	   public override void Down()
	   {
	       DropColumn("dbo.Kollis", "Height");
	       DropColumn("dbo.Kollis", "Width");
	       DropColumn("dbo.Kollis", "Length");
	   }

	   string IMigrationMetadata.Id
	   {
	       get { return "201411111543160_1.0.3"; }
	   }

	   string IMigrationMetadata.Source
	   {
	       get { return null; }
	   }

	   string IMigrationMetadata.Target
	   {
	       // Reads the target model snapshot from the resource file tied to this class.
	       get { return Resources.GetString("Target"); }
	   }

	   private readonly ResourceManager Resources = new ResourceManager(typeof(AddDimensionColumns));
   }
}
