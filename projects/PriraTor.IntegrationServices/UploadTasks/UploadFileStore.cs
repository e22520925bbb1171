/*
 * Keeps upload task files and audit logs under one root folder, as root/taskId/files and
 * root/taskId/logs/yyyyMMdd. GenerateFilePath returns a path relative to the root, which is read
 * back as UploadFile.StorePath. The open methods resolve that path against the root and create its
 * folder first. DeleteTaskDirectory removes everything stored for a task.
 */
using System;
using System.IO;
using PriraTor.IntegrationServices.UploadTasks.DataModels;
using Microsoft.Extensions.Logging;



namespace PriraTor.IntegrationServices.UploadTasks;

internal class UploadFileStore
{
    public UploadFileStore(ILogger logger, string root_folder)
	{
		_logger = logger;
        _rootFolder = root_folder;
    }

    public string CreateAuditFolder(long task_id, DateTime audit_date)
    {
	    // Unlike GenerateFilePath this returns an absolute path, e.g. task 42 gives root/42/logs/
	    // followed by the eight-digit date.
	    var dir = Path.Combine(_rootFolder, task_id.ToString(), "logs", audit_date.ToString("yyyyMMdd"));
	    
        if (!Directory.Exists(dir))
        {
            _logger.LogInformation("Creating audit directory '" + dir + "'");
            Directory.CreateDirectory(dir);
        }

        return dir;
    }

    public string GenerateFilePath(long task_id, string file_name)
    {
	    // Relative to the root, so it can be kept in StorePath; task 42 with a.csv gives
	    // 42/files/a.csv.
	    return Path.Combine(task_id.ToString(), "files", file_name);
    }

    public FileStream OpenReadStream(UploadFile file)
	{
        var path = GetFullPath(file.StorePath);
		
		CreateFileDirectory(path);
		
		_logger.LogInformation("Opening file stream '" + path + "' for read");

		return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
	}

	public FileStream OpenWriteStream(UploadFile file)
	{
        var path = GetFullPath(file.StorePath);
		
		CreateFileDirectory(path);
		
		_logger.LogInformation("Opening file stream '" + path + "' for write");
		// OpenOrCreate does not truncate, so a shorter write leaves an existing file's trailing
		// bytes in place.
		return new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
	}

	public void DeleteTaskDirectory(long task_id)
	{
		try
		{
            var path = GetFullPath(task_id.ToString());

            if (Directory.Exists(path))
			{
				_logger.LogInformation("Deleting upload task file store '" + path + "'");
				// The recursive delete removes both files and logs; failures are only logged,
				// never thrown.
				Directory.Delete(path, true);
			}
		}
		catch (Exception ex)
		{
			_logger.LogError("{ex}", ex);
		}
	}

    private string GetFullPath(string relative_path)
    {
        return Path.Combine(_rootFolder, relative_path);
    }
    
    private void CreateFileDirectory(string file_path)
    {
        var dir = Path.GetDirectoryName(file_path);
	    
        if (!Directory.Exists(dir))
        {
            _logger.LogInformation("Creating upload file directory '" + dir + "'");
            Directory.CreateDirectory(dir!);
        }
    }

    private readonly ILogger _logger;
	private readonly string _rootFolder;
}
