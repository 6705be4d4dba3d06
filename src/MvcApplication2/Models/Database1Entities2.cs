using System.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace MvcApplication2.Models
{
    /// <summary>
    /// One context holds every table. Rows belong to a user through their uid column rather than
    /// through navigation properties.
    /// </summary>
    public class Database1Entities2 : DbContext
    {
        public DbSet<login> logins { get; set; }
        public DbSet<contact> contacts { get; set; }
        public DbSet<userCTag> userCTags { get; set; }
        public DbSet<userFTag> userFTags { get; set; }
        public DbSet<contactCTag> contactCTags { get; set; }
        public DbSet<fTagDetail> fTagDetails { get; set; }
        public DbSet<mobileNo> mobileNoes { get; set; }
        public DbSet<mobileNoLabel> mobileNoLabels { get; set; }
        public DbSet<address> addresses { get; set; }
        public DbSet<addressLabel> addressLabels { get; set; }
        public DbSet<date> dates { get; set; }
        public DbSet<dateLabel> dateLabels { get; set; }
        public DbSet<email> emails { get; set; }
        public DbSet<emailLabel> emailLabels { get; set; }
        public DbSet<relativeName> relativeNames { get; set; }
        public DbSet<relativeNameLabel> relativeNameLabels { get; set; }
        public DbSet<url> urls { get; set; }
        public DbSet<urlLabel> urlLabels { get; set; }
        public DbSet<socialProfile> socialProfiles { get; set; }
        public DbSet<socialProfileLabel> socialProfileLabels { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The connection string named Database1Entities2 must exist in configuration, or this
            // line throws before any query runs.
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["Database1Entities2"].ConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Ids are identity columns: the database numbers every new row, whatever Id the phone sent.
            foreach (var entity in modelBuilder.Model.GetEntityTypes())
            {
                // Every entity type must have a property named Id. FindProperty returns null
                // otherwise, and model building then fails here.
                entity.FindProperty("Id").SetBeforeSaveBehavior(PropertySaveBehavior.Ignore);
            }
        }
    }
}
