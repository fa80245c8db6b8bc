/*
 * Entity Framework context for the competition database, reading its connection from the
 * configuration entry named Competition_DBEntities6 and exposing one set per table.
 */
namespace Competition_Blasts_Project.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class Competition_DBEntities6 : DbContext
    {
        public Competition_DBEntities6()
            : base("name=Competition_DBEntities6")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building a model, so the mapping must come from
            // the database-first model named by that connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Admin> Admins { get; set; }
        public virtual DbSet<Game> Games { get; set; }
        public virtual DbSet<Notification> Notifications { get; set; }
        public virtual DbSet<Player> Players { get; set; }
        public virtual DbSet<Status> Status { get; set; }
        public virtual DbSet<Subject> Subjects { get; set; }
    }
}
