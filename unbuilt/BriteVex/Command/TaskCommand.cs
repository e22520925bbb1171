using System;
using System.Collections.Generic;
using ConveyanceLink.Core;
using Evosquare.Core;
using Evosquare.Core.DataAccess;

namespace BriteVex.Command
{
    /// <summary>
    /// Reads case tasks, as single tasks or per property.
    /// </summary>
    public class TaskCommand : CommandBase
    {

        public TaskCommand(Connection connection) : base(connection)
        {

        }

        /// <summary>
        /// Gets a task.
        /// </summary>
        /// <param name="id">The task ID.</param>
        /// <returns>Task</returns>
        public Task GetTask(Guid id)
        {
            // An empty ID gives a blank Task without a lookup.
            if (id == Guid.Empty)
                return new Task();

            ConveyanceLink.Core.Task rpmTask;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmTask = new ConveyanceLink.Core.Task(id);
            }
            return GetTask(rpmTask);
        }

        private Task GetTask(ConveyanceLink.Core.Task rpmTask)
        {
            Task task;

            if (rpmTask != null)
            {
                task = new Task();
                task.LoadRPMStoredObject(rpmTask, connection, false);
            }
            else
            {
                task = new Task();
            }

            return task;
        }

        /// <summary>
        /// Gets a list of tasks for a particular property.
        /// </summary>
        /// <param name="uprn">The UPRN of the property.</param>
        /// <returns>List of tasks</returns>
        public List<Task> GetTasks(string uprn)
        {
            // Resolves the property through CaseCommand, which shares this connection.
            CaseCommand cc = new CaseCommand(connection);
            return GetTasks(cc.GetRPMProperty(uprn));
        }

        /// <summary>
        /// Gets a list of tasks for a particular property/matter.
        /// </summary>
        /// <param name="matterId">The matter ID.</param>
        /// <returns>List of tasks</returns>
        public List<Task> GetTasks(Guid matterId)
        {
            CaseCommand cc = new CaseCommand(connection);
            return GetTasks(cc.GetRPMProperty(matterId));
        }

        /// <summary>
        /// property must not be null, and the task collection is iterated with no null check.
        /// </summary>
        private List<Task> GetTasks(ConveyanceLink.Core.Property property)
        {
            List<Task> tasks = new List<Task>();

            TaskCollection tc;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                tc = TaskFactory.Static.GetTasksCollection(property.ID);
            }
            foreach (ConveyanceLink.Core.Task rpmTask in tc)
            {
                tasks.Add(GetTask(rpmTask));
            }
            return tasks;
        }
    }
}
