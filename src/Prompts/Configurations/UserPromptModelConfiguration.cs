/*
 * Maps the records that tie a user to a prompt, with a required purchase time, to the UserPrompts
 * table, and deletes them when their prompt is deleted.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Catadria.Prompts.Configurations
{
    public class UserPromptModelConfiguration : IEntityTypeConfiguration<UserPromptModel>
    {
        /// <summary>
        /// Unlike the other configurations, Id is not marked as never generated, so EF Core
        /// conventions decide how its value is produced.
        /// </summary>
        public void Configure(EntityTypeBuilder<UserPromptModel> builder)
        {
            // Table Name
            builder.ToTable("UserPrompts");

            // Primary Key
            builder.HasKey(up => up.Id);

            // Configure required fields
            builder.Property(up => up.UserId)
                .IsRequired(true);  // UserId is required

            // PromptId is also the foreign key of the relationship configured below, which
            // PromptModelConfiguration declares from the prompt side as well.
            builder.Property(up => up.PromptId)
                .IsRequired(true);  // PromptId is required, no default value

            builder.Property(up => up.PurchaseTimestamp)
                .IsRequired(true);  // PurchaseTimestamp is required

            // One-to-many relationship with PromptModel
            builder.HasOne(up => up.Prompt)
                .WithMany(p => p.UserPrompts)  // Each UserPromptModel is associated with one prompt
                .HasForeignKey(up => up.PromptId)  // The foreign key used to associate UserPrompt with Prompt
                .OnDelete(DeleteBehavior.Cascade);  // If a prompt is deleted, delete its user prompts
        }
    }
}
