/*
 * Schema migration that creates the Kollis and KolliItems tables in Up and removes them in Down.
 * KolliItems rows belong to a Kolli through KolliId, so Down must clear the dependent table before
 * the table it references.
 */
using System;
using System.Data.Entity.Migrations;

namespace AppEntitiesLib.Migrations
{
    public partial class Version100 : DbMigration
    {
        public override void Up()
        {
            // The database generates the identity key Id. The four 28,6 decimal columns mirror the
            // precision set in AppContext.OnModelCreating, while Volume keeps 18,2.
            CreateTable(
                "dbo.Kollis",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        NoK = c.String(nullable: false, maxLength: 30),
                        Seq = c.Int(nullable: false),
                        Batch = c.String(maxLength: 256),
                        Number = c.Int(nullable: false),
                        Type = c.String(maxLength: 100),
                        Handling = c.String(maxLength: 256),
                        GrossWeight = c.Decimal(precision: 28, scale: 6),
                        GrossVolume = c.Decimal(precision: 28, scale: 6),
                        NetWeight = c.Decimal(precision: 28, scale: 6),
                        NetVolume = c.Decimal(precision: 28, scale: 6),
                        Volume = c.Decimal(precision: 18, scale: 2),
                        CreatedDate = c.DateTime(),
                        CreatedBy = c.String(maxLength: 100),
                    })
                .PrimaryKey(t => t.Id);
            
            // With cascadeDelete, deleting a Kolli row also deletes its items. The index is built
            // on the KolliId foreign-key column.
            CreateTable(
                "dbo.KolliItems",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        KolliId = c.Long(nullable: false),
                        SKU = c.Long(nullable: false),
                        BRC = c.Long(nullable: false),
                        Description = c.String(maxLength: 100),
                        Quantity = c.Decimal(precision: 28, scale: 6),
                        Unit = c.String(maxLength: 256),
                        Comment = c.String(maxLength: 256),
                        CreatedBy = c.String(maxLength: 256),
                        CreatedDate = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Kollis", t => t.KolliId, cascadeDelete: true)
                .Index(t => t.KolliId);
        }
        
        public override void Down()
        {
            // Down reverses Up: the index and foreign key on KolliItems go first, then KolliItems,
            // and Kollis last. Dropping Kollis while KolliItems still references it would fail.
            DropIndex("dbo.KolliItems", new[] { "KolliId" });
            DropForeignKey("dbo.KolliItems", "KolliId", "dbo.Kollis");
            DropTable("dbo.KolliItems");
            DropTable("dbo.Kollis");
        }
    }
}
