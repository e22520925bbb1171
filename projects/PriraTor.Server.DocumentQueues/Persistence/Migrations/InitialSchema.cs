/*
 * Up creates the tables parents first, because each foreign key needs its referenced table to
 * exist. Down drops them children first for the same reason. Guids and DateTimes are stored as
 * TEXT. The name columns use NOCASE collation, so names that differ only in ASCII letter case
 * count as equal in comparisons and in the unique indexes.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace PriraTor.Server.DocumentQueues.Persistence.Migrations
{
    /// <summary>
    /// Creates the four queue tables and their indexes as the model snapshot describes them; deleting
    /// a queue cascades to its items and from them to their files and claims.
    /// </summary>
    [DbContext(typeof(QueuesDbContext))]
    [Migration("20190601000000_InitialSchema")]
    public class InitialSchema : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Queue names are capped at 255 characters and compared without case; with IX_Name
            // below, "Inbox" and "inbox" cannot both exist.
            migrationBuilder.CreateTable(
                name: "Queues",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ModifiedTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT COLLATE NOCASE", maxLength: 255, nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Queues", x => x.Id));

            migrationBuilder.CreateTable(
                name: "QueueItems",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ModifiedTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    QueueId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Subject = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QueueItems", x => x.Id);
                    // A removed queue row takes its item rows with it, and those cascade on to
                    // claims and files; only rows go, the stored files on disk stay untouched by
                    // the database.
                    table.ForeignKey("FK_QueueItems_Queues_QueueId", x => x.QueueId, "Queues", "Id", onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "QueueItemClaims",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ModifiedTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    QueueItemId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QueueItemClaims", x => x.Id);
                    table.ForeignKey("FK_QueueItemClaims_QueueItems_QueueItemId", x => x.QueueItemId, "QueueItems", "Id", onDelete: ReferentialAction.Cascade);
                });

            // FileName is the item's file name and StoreFileName the name in the file store
            // (QueueService passes it to DeleteFile); Size is a 64-bit INTEGER.
            migrationBuilder.CreateTable(
                name: "QueueItemFiles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    FileName = table.Column<string>(type: "TEXT COLLATE NOCASE", nullable: false),
                    ModifiedTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    QueueItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Size = table.Column<long>(type: "INTEGER", nullable: false),
                    StoreFileName = table.Column<string>(type: "TEXT COLLATE NOCASE", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QueueItemFiles", x => x.Id);
                    table.ForeignKey("FK_QueueItemFiles_QueueItems_QueueItemId", x => x.QueueItemId, "QueueItems", "Id", onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(name: "IX_Name", table: "Queues", column: "Name", unique: true);
            // Non-unique index so that finding a queue's items by QueueId need not scan the whole
            // table.
            migrationBuilder.CreateIndex(name: "IX_QueueItems_QueueId", table: "QueueItems", column: "QueueId");
            // Unique on QueueItemId: an item holds at most one claim row at a time, so a second
            // claim row for the same item is rejected.
            migrationBuilder.CreateIndex(name: "IX_QueueItemId", table: "QueueItemClaims", column: "QueueItemId", unique: true);
            // Unique per item and file name under NOCASE, so one item cannot hold both "a.pdf" and
            // "A.PDF", while different items may share a name.
            migrationBuilder.CreateIndex(name: "IX_QueueItemId_FileName", table: "QueueItemFiles", columns: new[] { "QueueItemId", "FileName" }, unique: true);
        }

        /// <summary>
        /// Drops the claims and files tables before QueueItems, and QueueItems before Queues, so no
        /// drop leaves a foreign key pointing at a missing table.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "QueueItemClaims");
            migrationBuilder.DropTable(name: "QueueItemFiles");
            migrationBuilder.DropTable(name: "QueueItems");
            migrationBuilder.DropTable(name: "Queues");
        }
    }
}
