/*
 * The Entity Framework Core context of the back end: it applies every entity configuration in this
 * assembly, and the caller passes the provider and connection in its options.
 */
using Microsoft.EntityFrameworkCore;

namespace MelroTra;

public class ApplicationDbContext : DbContext
{
  public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
  {
  }

  protected override void OnModelCreating(ModelBuilder modelBuilder)
  {
    modelBuilder.ApplyConfigurationsFromAssembly(typeof(ApplicationDbContext).Assembly);
  }
}
