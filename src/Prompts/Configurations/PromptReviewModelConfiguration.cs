/*
 * Maps reviews to the PromptReviews table with a key the caller assigns, required text and rating,
 * and a link to their prompt that cascades on delete. PromptModelConfiguration declares the same
 * link from the prompt side with the same foreign key and cascade, so both must stay in step.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Catadria.Prompts.Configurations
{
    public class PromptReviewModelConfiguration : IEntityTypeConfiguration<PromptReviewModel>
    {
        /// <summary>
        /// Because Id is never generated, each new review needs an Id before SaveChanges, and
        /// reusing an Id clashes with the existing primary key.
        /// </summary>
        public void Configure(EntityTypeBuilder<PromptReviewModel> builder)
        {
            // Table Name
            builder.ToTable("PromptReviews");

            // Primary Key (Id is manually set by the user)
            builder.HasKey(pr => pr.Id);

            // Configure 'Id' property (manually set by the user, no auto-generation)
            builder.Property(pr => pr.Id)
                .ValueGeneratedNever();  // No value is auto-generated, user provides it

            // Configure Review field (a string for review text)
            builder.Property(pr => pr.Review)
                .IsRequired(true);  // Review text is required

            // Configure Rating field (an integer for rating)
            builder.Property(pr => pr.Rating)
                .IsRequired(true);  // Rating is required

            // One-to-many relationship with PromptModel
            builder.HasOne(pr => pr.Prompt)
                .WithMany(p => p.PromptReviews)  // Each review belongs to one prompt, but a prompt can have many reviews
                .HasForeignKey(pr => pr.PromptId)  // The PromptId is the foreign key in PromptReviewModel
                .OnDelete(DeleteBehavior.Cascade);  // If a prompt is deleted, delete all its reviews
        }
    }
}
