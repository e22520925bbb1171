/*
 * Rewrites every stored CreatedTime and ModifiedTime value in the four queue tables into plain UTC
 * text with seven fractional second digits. Down undoes this by appending a '+00:00' suffix. Both
 * directions run raw SQLite SQL, one UPDATE per table with no WHERE clause, so every row changes.
 * Each statement reads and writes only columns of its own row, so the order of the tables does not
 * matter.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PriraTor.Server.DocumentQueues.Persistence.Migrations
{
    /// <summary>
    /// The attribute ties the migration to QueuesDbContext and gives its id, which EF Core uses to
    /// order migrations and records in its history table once the migration is applied.
    /// </summary>
    [DbContext(typeof(QueuesDbContext))]
    [Migration("20231107021907_UtcDateTimeConversion")]
    public class UtcDateTimeConversion : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // strftime parses each value, shifting any +HH:MM or -HH:MM suffix to UTC, and prints
            // seconds to three decimals, which the literal 0000 pads to seven digits. In the time
            // part, 12:30:05.123+00:00 becomes 12:30:05.1230000, and 09:00:00.000+02:00 becomes
            // 07:00:00.0000000.
            migrationBuilder.Sql(
                  @"UPDATE [Queues]
SET [CreatedTime] = strftime('%Y-%m-%d %H:%M:%f0000', [CreatedTime]),
    [ModifiedTime] = strftime('%Y-%m-%d %H:%M:%f0000', [ModifiedTime])");

            // The same rewrite applies to claim rows; seven fractional digits equal the
            // 100-nanosecond tick resolution of a .NET DateTime.
            migrationBuilder.Sql(
                     @"UPDATE [QueueItemClaims]
SET [CreatedTime] = strftime('%Y-%m-%d %H:%M:%f0000', [CreatedTime]),
    [ModifiedTime] = strftime('%Y-%m-%d %H:%M:%f0000', [ModifiedTime])");

            // Item rows get the same rewrite; SQLite reads fractions longer than three digits, so
            // an already converted value is parsed and written back with the same digits.
            migrationBuilder.Sql(
                       @"UPDATE [QueueItems]
SET [CreatedTime] = strftime('%Y-%m-%d %H:%M:%f0000', [CreatedTime]),
    [ModifiedTime] = strftime('%Y-%m-%d %H:%M:%f0000', [ModifiedTime])");

            // File rows come last; together the four statements cover every table that has
            // timestamp columns in the model below.
            migrationBuilder.Sql(
                       @"UPDATE [QueueItemFiles]
SET [CreatedTime] = strftime('%Y-%m-%d %H:%M:%f0000', [CreatedTime]),
    [ModifiedTime] = strftime('%Y-%m-%d %H:%M:%f0000', [ModifiedTime])");
        }

        /// <summary>
        /// Down appends '+00:00' to each value without converting it, which matches because Up left
        /// every value in UTC. The seven-digit fraction from Up is kept, so 12:30:05.1230000
        /// becomes 12:30:05.1230000+00:00.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(
                    @"UPDATE [Queues]
SET [CreatedTime] = [CreatedTime] || '+00:00',
    [ModifiedTime] = [ModifiedTime] || '+00:00'");
            // Claims, items and files follow with the same concatenation, and again the order of
            // the tables does not matter.
            migrationBuilder.Sql(
                       @"UPDATE [QueueItemClaims]
SET [CreatedTime]= [CreatedTime] || '+00:00',
    [ModifiedTime]= [ModifiedTime] || '+00:00'");
            migrationBuilder.Sql(
                       @"UPDATE [QueueItems]
SET [CreatedTime]= [CreatedTime] || '+00:00',
    [ModifiedTime]= [ModifiedTime] || '+00:00'");
            migrationBuilder.Sql(
                       @"UPDATE [QueueItemFiles]
SET [CreatedTime]= [CreatedTime] || '+00:00',
    [ModifiedTime]= [ModifiedTime] || '+00:00'");
        }
        /// <summary>
        /// Describes the full model as this migration leaves it; it matches the snapshot because Up
        /// and Down change only stored values, not columns, keys or indexes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

            // Entity blocks mirror the snapshot, including the case-insensitive unique indexes on
            // Name and on QueueItemId with FileName.
            modelBuilder.Entity("PriraTor.Server.DocumentQueues.Domain.Entities.Queue", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id");

                    b.Property<DateTime>("CreatedTime")
                        .HasColumnName("CreatedTime");

                    b.Property<DateTime>("ModifiedTime")
                        .HasColumnName("ModifiedTime");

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

                    b.HasIndex("QueueItemId")
                        .IsUnique()
                        .HasName("IX_QueueItemId");

                    b.ToTable("QueueItemClaims");
                });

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

                        b.HasIndex("QueueItemId", "FileName")
                            .IsUnique()
                            .HasName("IX_QueueItemId_FileName");

                        b.ToTable("QueueItemFiles");
                    });

            // Cascade deletes run from a queue to its items and from items to their claims and
            // files, as in the snapshot.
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
