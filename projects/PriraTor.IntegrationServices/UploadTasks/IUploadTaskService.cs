/*
 * Manages upload tasks keyed by a long id. Tasks can be added, updated, started, cancelled and
 * deleted, and listed in full or filtered to those modified after a given time, with or without
 * details. Named files attached to a task can be read, written or validated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PriraTor.IntegrationServices.UploadTasks.DataModels;

namespace PriraTor.IntegrationServices.UploadTasks;

internal interface IUploadTaskService
{
    void AddTask(UploadTask upload_task);

    void CancelTask(long task_id);

    void DeleteTask(long task_id);

    IEnumerable<UploadTask> GetAll(bool include_details);

    UploadTask GetTask(long task_id);

    Stream ReadTaskFile(long task_id, string name);

    void StartTask(long task_id);

    void UpdateTask(UploadTask upload_task);

    void ValidateTaskFile(long task_id, string name);

    IEnumerable<UploadTask> Where(DateTime modified_after, bool include_details);

    long WriteTaskFile(long task_id, string name, Stream content, bool append);
}
