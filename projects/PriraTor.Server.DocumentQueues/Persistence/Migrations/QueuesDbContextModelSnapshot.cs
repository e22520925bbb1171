/*
 * Records the Entity Framework Core model for the queues database as the most recent migration
 * left it, and the tooling compares the current model against it to work out what a new migration
 * must change. Entities are named by string rather than by CLR type, so the snapshot does not
 * reference the entity classes. Columns and indexes for all four tables are declared first, and
 * the foreign keys follow in separate blocks. This lets each relationship refer to entities
 * already defined.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace PriraTor.Server.DocumentQueues.Persistence.Migrations
{
    [DbContext(typeof(QueuesDbContext))]
    internal class QueuesDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

            modelBuilder.Entity("PriraTor.Server.DocumentQueues.Domain.Entities.Queue", b =>
                {
                    // ValueGeneratedOnAdd on a Guid key means an entity added with Id still at
                    // Guid.Empty gets a new Guid from EF Core before it is inserted.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id");

                    b.Property<DateTime>("CreatedTime")
                        .HasColumnName("CreatedTime");

                    b.Property<DateTime>("ModifiedTime")
                        .HasColumnName("ModifiedTime");

                    // Required, at most 255 characters, stored as TEXT with NOCASE collation,
                    // which the unique IX_Name index below inherits.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("Name")
                        .HasColumnType("TEXT COLLATE NOCASE");

                    b.HasKey("Id");

                    b.HasIndex("Name")
                        .IsUnique()
                        .HasName("IX_Name");

                    b.ToTable("Queues");
                });

            modelBuilder.Entity("PriraTor.Server.DocumentQueues.Domain.Entities.QueueItem", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id");

                    b.Property<DateTime>("CreatedTime")
                        .HasColumnName("CreatedTime");

                    b.Property<DateTime>("ModifiedTime")
                        .HasColumnName("ModifiedTime");

                    b.Property<Guid>("QueueId")
                        .HasColumnName("QueueId");

                    b.Property<string>("Subject")
                        .HasColumnName("Subject");

                    b.HasKey("Id");

                    // A non-unique index on the foreign key; QueueItemConfiguration does not
                    // declare it, and EF Core adds it by convention for QueueId.
                    b.HasIndex("QueueId");

                    b.ToTable("QueueItems");
                });

            modelBuilder.Entity("PriraTor.Server.DocumentQueues.Domain.Entities.QueueItemClaim", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id");

                    b.Property<DateTime>("CreatedTime")
                        .HasColumnName("CreatedTime");

                    b.Property<DateTime>("ModifiedTime")
                        .HasColumnName("ModifiedTime");

                    b.Property<Guid>("QueueItemId")
                        .HasColumnName("QueueItemId");

                    b.HasKey("Id");

                    // Unique, unlike the QueueId index, so the database keeps at most one claim
                    // per item even though QueueItem exposes a Claims collection.
                    b.HasIndex("QueueItemId")
                        .IsUnique()
                        .HasName("IX_QueueItemId");

                    b.ToTable("QueueItemClaims");
                });

            // Each file row carries a FileName, a separate StoreFileName and a long Size, all tied
            // to one queue item through QueueItemId.
            modelBuilder.Entity("PriraTor.Server.DocumentQueues.Domain.Entities.QueueItemFile", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id");

                    b.Property<DateTime>("CreatedTime")
                        .HasColumnName("CreatedTime");

                        b.Property<string>("FileName")
                            .IsRequired()
                            .HasColumnName("FileName")
                            .HasColumnType("TEXT COLLATE NOCASE");

                        b.Property<DateTime>("ModifiedTime")
                            .HasColumnName("ModifiedTime");

                        b.Property<Guid>("QueueItemId")
                            .HasColumnName("QueueItemId");

                        b.Property<long>("Size")
                            .HasColumnName("Size");

                        b.Property<string>("StoreFileName")
                            .IsRequired()
                            .HasColumnName("StoreFileName")
                            .HasColumnType("TEXT COLLATE NOCASE");

                        b.HasKey("Id");

                        // The composite unique index, with FileName under NOCASE collation,
                        // rejects "Report.pdf" and "report.pdf" on the same item while allowing
                        // the same name on different items.
                        b.HasIndex("QueueItemId", "FileName")
                            .IsUnique()
                            .HasName("IX_QueueItemId_FileName");

                        b.ToTable("QueueItemFiles");
                    });

            // Relationships come after all entities are declared, and each foreign key cascades,
            // so deleting a queue removes its items and, through them, their claims and files.
            modelBuilder.Entity("PriraTor.Server.DocumentQueues.Domain.Entities.QueueItem", b =>
                {
                    b.HasOne("PriraTor.Server.DocumentQueues.Domain.Entities.Queue", "Queue")
                        .WithMany("Items")
                        .HasForeignKey("QueueId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("PriraTor.Server.DocumentQueues.Domain.Entities.QueueItemClaim", b =>
                {
                    b.HasOne("PriraTor.Server.DocumentQueues.Domain.Entities.QueueItem", "QueueItem")
                        .WithMany("Claims")
                        .HasForeignKey("QueueItemId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("PriraTor.Server.DocumentQueues.Domain.Entities.QueueItemFile", b =>
                {
                    b.HasOne("PriraTor.Server.DocumentQueues.Domain.Entities.QueueItem", "QueueItem")
                        .WithMany("Files")
                        .HasForeignKey("QueueItemId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
