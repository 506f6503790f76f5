namespace AppEntitiesLib.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class _300_Identities : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateIndex("dbo.Orders", "OrderNo");
        }
        
        public override void Down()
        {
            DropIndex("dbo.Orders", new[] { "OrderNo" });
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201706161141479_3.0.0_Identities"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(_300_Identities));
    }
}
