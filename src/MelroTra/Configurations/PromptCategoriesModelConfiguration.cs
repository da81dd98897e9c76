/*
 * Configures the join table that links prompts to categories. It is keyed on the pair of ids, so a
 * prompt can hold each category only once.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Catadria.Prompts;

namespace MelroTra.Configurations;

public class PromptCategoriesModelConfiguration : IEntityTypeConfiguration<PromptCategoryModel>
{
  public void Configure(EntityTypeBuilder<PromptCategoryModel> builder)
  {
    builder.ToTable("PromptCategories");
    builder.HasKey(pc => new { pc.PromptId, pc.CategoryId });

    builder.HasOne(pc => pc.Prompt)
        .WithMany(p => p.PromptCategories)
        .HasForeignKey(pc => pc.PromptId)
        .OnDelete(DeleteBehavior.Cascade);

    builder.HasOne(pc => pc.Category)
        .WithMany(c => c.PromptCategories)
        .HasForeignKey(pc => pc.CategoryId)
        .OnDelete(DeleteBehavior.Restrict);
  }
}
