namespace AppEntitiesLib.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class ItemsPerPallet : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.Kollis", "ItemsPerPallet", c => c.Decimal(precision: 18, scale: 2));
            AddColumn("dbo.KolliItems", "ItemsPerPallet", c => c.Decimal(precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            DropColumn("dbo.KolliItems", "ItemsPerPallet");
            DropColumn("dbo.Kollis", "ItemsPerPallet");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201611211236070_ItemsPerPallet"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(ItemsPerPallet));
    }
}
