using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace AppEntitiesLib.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.0.0-alpha4-20130328-63952")]
    public sealed partial class Version100 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Version100));
        
        string IMigrationMetadata.Id
        {
            get { return "201305231440125_Version1.0.0"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
