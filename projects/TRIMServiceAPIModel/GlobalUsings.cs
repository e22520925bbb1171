// ScheduledTaskRef.cs takes TaskStatus from System.Threading.Tasks; ScheduledTask.cs names the same
// property's type without that import, so both files get the one enum.
global using TaskStatus = System.Threading.Tasks.TaskStatus;
