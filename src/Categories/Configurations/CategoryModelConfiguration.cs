/*
 * Maps categories to the Categories table with a string key that the caller assigns and a required
 * title.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Catadria.Categories.Configurations
{
    public class CategoryModelConfiguration : IEntityTypeConfiguration<CategoryModel>
    {
        /// <summary>
        /// Since Id is never generated, a new category needs its Id set before it is saved, and
        /// mapping from CategoryInputModel leaves that Id null.
        /// </summary>
        public void Configure(EntityTypeBuilder<CategoryModel> builder)
        {
            // Table Name
            builder.ToTable("Categories");

            // Primary Key
            builder.HasKey(c => c.Id);

            // Configure 'Id' property (manually set by the user, no auto-generation)
            builder.Property(p => p.Id)
                .ValueGeneratedNever();  // No value is auto-generated, user provides it

            // Configure Title column (required)
            builder.Property(c => c.Title)
                   .IsRequired(true);
        }
    }
}
