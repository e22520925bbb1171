/*
 * Maps QueueItem to the QueueItems table and ties each item to its queue by QueueId, with
 * one-to-many links to its files and its claims.
 */
using PriraTor.Server.DocumentQueues.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PriraTor.Server.DocumentQueues.Persistence.Configurations
{
    class QueueItemConfiguration : IEntityTypeConfiguration<QueueItem>
    {
        public void Configure(EntityTypeBuilder<QueueItem> builder)
        {
            builder.ToTable("QueueItems");

            builder.HasKey(e => e.Id);

            builder.Property(e => e.Id)
                 .HasColumnName("Id")
                 .IsRequired();

            builder.Property(e => e.QueueId)
                 .HasColumnName("QueueId")
                 .IsRequired();

            builder.Property(e => e.CreatedTime)
                 .HasColumnName("CreatedTime")
                 .IsRequired();

            builder.Property(e => e.ModifiedTime)
                 .HasColumnName("ModifiedTime")
                 .IsRequired();

            // Subject is not marked required, so the column accepts null.
            builder.Property(e => e.Subject)
                   .HasColumnName("Subject");

            // Both cascades below, together with the one configured on Queue, mean that deleting a
            // queue removes its items and then their file and claim rows in the database.
            builder.HasMany(q => q.Files)
                .WithOne(d => d.QueueItem)
                .HasForeignKey(d=>d.QueueItemId)
                .OnDelete(DeleteBehavior.Cascade);

            builder.HasMany(q => q.Claims)
                .WithOne(d => d.QueueItem)
                .HasForeignKey(d=>d.QueueItemId)
                .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
