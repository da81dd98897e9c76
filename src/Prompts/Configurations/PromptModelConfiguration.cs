/*
 * Maps prompts to the Prompts table and wires their relationships: each prompt needs one agent,
 * owns many reviews and many user-prompt links, and has a one-to-one link to its metadata. The key
 * is assigned by the caller, so a new prompt needs an Id before it is saved. Deletes cascade from
 * a prompt to its reviews and user prompts. Because the metadata foreign key sits on the prompt,
 * deleting a metadata row also deletes its prompt. The review and user-prompt links are declared
 * again from their own side in their configurations, so key or delete changes must be made in both
 * places.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Catadria.Agents;
using MelroTra.Catadria.Prompts.DTO.Enum;

namespace MelroTra.Catadria.Prompts.Configurations
{
    public class PromptModelConfiguration : IEntityTypeConfiguration<PromptModel>
    {
        public void Configure(EntityTypeBuilder<PromptModel> builder)
        {
            // Table Name
            builder.ToTable("Prompts");

            // Primary Key (Id is manually set by the user)
            builder.HasKey(p => p.Id);

            // Configure 'Id' property (manually set by the user, no auto-generation)
            builder.Property(p => p.Id)
                .ValueGeneratedNever();  // No value is auto-generated, user provides it

            // Configure basic properties
            builder.Property(p => p.Title)
                .IsRequired(true); // Title is required

            builder.Property(p => p.Description)
                .IsRequired(true); // Description is required

            builder.Property(p => p.MediaUrl)
                .IsRequired(false); // MediaUrl is optional

            builder.Property(p => p.PromptContent)
                .IsRequired(true); // PromptContent is required

            // Required, so every saved prompt has a status, and no default is configured here.
            builder.Property(p => p.PromptStatus)
                      .IsRequired(true); 

            // With two decimal places, a price such as 9.999 cannot be stored exactly.
            builder.Property(p => p.Price)
                .HasColumnType("decimal(18,2)") // Store with 2 decimal places
                .IsRequired(true); // Price is required

            // Foreign key to Agent
            builder.Property(p => p.AgentId)
                .IsRequired(true); // AgentId is required
            // With Restrict, a delete of an agent that prompts still reference fails when saved,
            // so its prompts must be deleted or moved to another agent first.
            builder.HasOne(p => p.Agent)
                .WithMany(a => a.Prompts)
                .HasForeignKey(p => p.AgentId)
                .OnDelete(DeleteBehavior.Restrict); // Prevent deleting agent if prompts reference them

            // One-to-many relationship with PromptReviewModel
            builder.HasMany(p => p.PromptReviews)
                .WithOne(pr => pr.Prompt)  // Each review has one prompt
                .HasForeignKey(pr => pr.PromptId)  // The foreign key for the relationship
                .OnDelete(DeleteBehavior.Cascade);  // If a prompt is deleted, delete its reviews

            // One-to-many relationship with UserPromptModel
            builder.HasMany(p => p.UserPrompts)
                .WithOne(up => up.Prompt)  // Each user prompt has one prompt
                .HasForeignKey(up => up.PromptId)  // The foreign key for the relationship
                .OnDelete(DeleteBehavior.Cascade);  // If a prompt is deleted, delete its associated user prompts

            // One-to-one relationship with PromptMetadataModel
            builder.HasOne(p => p.PromptMetadata)
               .WithOne(pm => pm.Prompt)
               .HasForeignKey<PromptModel>(p => p.PromptMetadataId)
               .OnDelete(DeleteBehavior.Cascade); // Deleting metadata should remove the prompt
        }
    }
}
