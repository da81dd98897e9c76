/*
 * Maps prompt metadata to the PromptsMetadata table for Entity Framework Core, with a key the
 * caller assigns, a required PromptId, an optional Hash and separate indexes on Hash, MinValue and
 * MaxValue. The MinHash signature and the unique hash values are stored as JSON text in
 * nvarchar(max) columns under shorter names, so code that reads them must deserialize the strings
 * itself. Because Id is never generated, every new metadata row needs its Id set before it is
 * saved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace MelroTra.Catadria.Prompts.Configurations
{
    public class PromptMetadataModelConfiguration : IEntityTypeConfiguration<PromptMetadataModel>
    {
        public void Configure(EntityTypeBuilder<PromptMetadataModel> builder)
        {
            // Configure the table for the PromptMetadataModel
            builder.ToTable("PromptsMetadata");

            // Set the primary key
            builder.HasKey(p => p.Id);

            // Configure the Id property
            builder.Property(p => p.Id)
                   .ValueGeneratedNever(); // No value generation, the Id is set manually

            builder.Property(p => p.Hash)
                   .IsRequired(false); // Hash is optional

            // The one-to-one link with prompts puts its foreign key on the prompt side as
            // PromptMetadataId, so this configuration does not make PromptId a foreign key and
            // only requires a value in it.
            builder.Property(p => p.PromptId)
                   .IsRequired(true); // PromptId is required

            // Create indexes for Hash, MinValue, and MaxValue to optimize searches
            builder.HasIndex(p => p.Hash); // Index for faster searching on the hash
            builder.HasIndex(p => p.MinValue); // Index for faster searching by MinValue
            builder.HasIndex(p => p.MaxValue); // Index for faster searching by MaxValue

            // Store MinHashJson as a string (long version of JSON)
            builder.Property(p => p.MinHashJson)
                   .HasColumnName("MinHash")
                   .HasColumnType("nvarchar(max)")
                   .IsRequired(false); // We can store the MinHash JSON as a string in SQL Server

            // Store UniqueHashValuesJson as a string (long version of JSON)
            builder.Property(p => p.UniqueHashValuesJson)
                   .HasColumnName("UniqueHashValues")
                   .HasColumnType("nvarchar(max)")
                   .IsRequired(false); // We can store the unique hash values JSON as a string in SQL Server
        }
    }
}
