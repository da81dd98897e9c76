/*
 * Sets up the Agents table for Entity Framework Core, keyed on Id, with Title and Company
 * required.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Catadria.Agents;

namespace MelroTra.Configurations;

public class AgentModelConfiguration : IEntityTypeConfiguration<AgentModel>
{
  public void Configure(EntityTypeBuilder<AgentModel> builder)
  {
    builder.ToTable("Agents");
    builder.HasKey(a => a.Id);
    // The database never generates Ids, so each agent must have its Id set before it is saved.
    builder.Property(a => a.Id).ValueGeneratedNever();
    builder.Property(a => a.Title).IsRequired();
    builder.Property(a => a.Company).IsRequired();
  }
}
