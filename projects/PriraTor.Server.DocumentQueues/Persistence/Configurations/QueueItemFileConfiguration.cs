/*
 * Maps QueueItemFile onto the QueueItemFiles table, with every column required and named after its
 * property. Both file name columns use SQLite's NOCASE collation, so comparisons on them ignore
 * ASCII letter case.
 */
using PriraTor.Server.DocumentQueues.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PriraTor.Server.DocumentQueues.Persistence.Configurations;

internal class QueueItemFileConfiguration : IEntityTypeConfiguration<QueueItemFile>
{
    public void Configure(EntityTypeBuilder<QueueItemFile> builder)
    {
        builder.ToTable("QueueItemFiles");

        builder.HasKey(e => e.Id);

        builder.Property(e => e.Id)
            .HasColumnName("Id")
            .IsRequired();

        builder.Property(e => e.QueueItemId)
            .HasColumnName("QueueItemId")
            .IsRequired();

        builder.Property(e => e.CreatedTime)
            .HasColumnName("CreatedTime")
            .IsRequired();

        builder.Property(e => e.ModifiedTime)
            .HasColumnName("ModifiedTime")
            .IsRequired();

        builder.Property(e => e.FileName)
            .HasColumnName("FileName")
            .HasColumnType("TEXT COLLATE NOCASE")
            .IsRequired();

        builder.Property(e => e.StoreFileName)
            .HasColumnName("StoreFileName")
            .HasColumnType("TEXT COLLATE NOCASE")
            .IsRequired();

        builder.Property(e => e.Size)
            .HasColumnName("Size")
            .IsRequired();

        // The unique index takes the column's NOCASE collation, so one item cannot hold both
        // "a.pdf" and "A.PDF"; AddFile does not check this, so a duplicate only fails when changes
        // are saved.
        builder.HasIndex(e => new { e.QueueItemId, e.FileName })
            .IsUnique()
            .HasDatabaseName("IX_QueueItemId_FileName");
    }
}
