/*
 * Maps the Queue entity to the Queues table for Entity Framework Core. It sets a key on Id,
 * required timestamp columns, and a name that must be unique ignoring letter case. It also sets a
 * one-to-many link to queue items, which are deleted along with their queue.
 */
using PriraTor.Server.DocumentQueues.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PriraTor.Server.DocumentQueues.Persistence.Configurations
{
    internal class QueueConfiguration : IEntityTypeConfiguration<Queue>
    {
        public void Configure(EntityTypeBuilder<Queue> builder)
        {
            builder.ToTable("Queues");

            builder.HasKey(e => e.Id);

            builder.HasIndex(e => e.Name)
                 .IsUnique()
                 .HasDatabaseName("IX_Name");

            builder.Property(e => e.Id)
                .HasColumnName("Id")
                .IsRequired();

            builder.Property(e => e.CreatedTime)
                 .HasColumnName("CreatedTime")
                 .IsRequired();

            builder.Property(e => e.ModifiedTime)
                 .HasColumnName("ModifiedTime")
                 .IsRequired();

            // NOCASE collation makes the unique IX_Name index compare names without case, so
            // "Inbox" and "inbox" count as duplicates.
            builder.Property(e => e.Name)
                   .HasColumnName("Name")
                   .HasColumnType("TEXT COLLATE NOCASE")
                   .HasMaxLength(255)
                   .IsRequired();

            builder.HasMany(q => q.Items)
                .WithOne(d => d.Queue)
                .HasForeignKey(d => d.QueueId)
                .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
