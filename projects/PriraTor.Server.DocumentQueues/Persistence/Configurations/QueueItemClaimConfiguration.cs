/*
 * Maps QueueItemClaim to the QueueItemClaims table with a key on Id, required timestamps and a
 * required QueueItemId; the relationship to the item itself is configured from the QueueItem side.
 */
using PriraTor.Server.DocumentQueues.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PriraTor.Server.DocumentQueues.Persistence.Configurations
{
    class QueueItemClaimConfiguration : IEntityTypeConfiguration<QueueItemClaim>
    {
        public void Configure(EntityTypeBuilder<QueueItemClaim> builder)
        {
            builder.ToTable("QueueItemClaims");

            builder.HasKey(e => e.Id);

            // The unique index allows at most one claim row per queue item, so inserting a second
            // claim for the same item fails in the database.
            builder.HasIndex(e => e.QueueItemId)
                .IsUnique()
                .HasDatabaseName("IX_QueueItemId");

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
        }
    }
}
