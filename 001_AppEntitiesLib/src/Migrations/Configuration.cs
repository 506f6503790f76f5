/*
 * Sets up Entity Framework migrations for AppContext. Model changes reach the database only
 * through explicit migration classes.
 */
namespace AppEntitiesLib.Migrations
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using AppContext = AppEntitiesLib.AppContext;

    /// <summary>
    /// Manage Migrations.
    /// </summary>
    public sealed class Configuration : DbMigrationsConfiguration<AppContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
        }

        /// <summary>
        /// Seed is empty, so applying migrations adds no rows.
        /// </summary>
        protected override void Seed(AppContext context)
        {
        }
    }
}
