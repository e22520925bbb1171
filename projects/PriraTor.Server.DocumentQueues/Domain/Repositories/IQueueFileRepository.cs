/*
 * Stream-based file storage addressed by name: create, read and delete.
 */
namespace PriraTor.Server.DocumentQueues.Domain.Repositories;

public interface IQueueFileRepository
{
    Stream CreateFile(string file_name);
    Stream ReadFile(string file_name);
    void DeleteFile(string file_name);
}
