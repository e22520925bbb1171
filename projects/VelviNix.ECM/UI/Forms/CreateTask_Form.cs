/*
 * The form is constructed first. ShowDialog then loads actions and members from the client,
 * filters them, preselects the recent ones and copies task_options into _options. The list box
 * mirrors _options through ShowTasks after every change: Add builds an entry from the editor
 * controls, and Remove drops the selected one by index. Selecting an action asks the client for
 * its defaults. On OK the list, and the action name and assignee id last chosen, go back through
 * the ref parameters; any other result leaves them untouched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;

namespace PriraTor.Connectors.VelviNix.Ecm.UI.Forms
{
    /// <summary>
    /// Builds the list of tasks to start on a document: for each a task action, the member it goes to and a
    /// deadline (none, a date, or a number of working days, days or hours). Choosing an action fills in its default
    /// recipient and deadline; the action and assignee last used are offered first.
    /// </summary>
    public class CreateTask_Form : Form
    {
        /// <summary>
        /// The indices are shared by ShowDeadline, ShowDefaults and AddTask: 0 none, 1 date, 2
        /// working days, 3 days, 4 hours. Reordering this array breaks all three.
        /// </summary>
        private static readonly string[] DeadlineKinds = { "No deadline", "Date", "Working days", "Days", "Hours" };

        private readonly IContext _context;
        private readonly IEcmClient _client;
        private readonly ListBox _tasks = new ListBox { Dock = DockStyle.Fill };
        private readonly ComboBox _action = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, DisplayMember = nameof(TaskInfo.TaskName) };
        private readonly ComboBox _assignee = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, DisplayMember = nameof(MemberInfo.MemberName) };
        private readonly ComboBox _deadlineKind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
        private readonly DateTimePicker _deadlineDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        /// <summary>
        /// With a Minimum of 1, any period deadline is at least one unit.
        /// </summary>
        private readonly NumericUpDown _deadlinePeriod = new NumericUpDown { Minimum = 1, Maximum = 999, Width = 60 };
        private readonly List<CreateTaskOptions> _options = new List<CreateTaskOptions>();

        public CreateTask_Form(IContext context, IEcmClient client)
        {
            _context = context;
            _client = client;
            Text = "Create Task";
            StartPosition = FormStartPosition.CenterParent;
            Width = 620;
            Height = 400;

            _deadlineKind.Items.AddRange(DeadlineKinds);
            _deadlineKind.SelectedIndex = 0;
            var add = new Button { Text = "Add", AutoSize = true };
            var remove = new Button { Text = "Remove", AutoSize = true };
            var editor = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            editor.Controls.AddRange(new Control[]
            {
                new Label { Text = "Action", AutoSize = true }, _action, new Label { Text = "Assign to", AutoSize = true }, _assignee,
                new Label { Text = "Deadline", AutoSize = true }, _deadlineKind, _deadlineDate, _deadlinePeriod, add, remove
            });
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            // _tasks is added first, so it fills the space left once the editor is docked at the
            // top and the buttons at the bottom.
            Controls.AddRange(new Control[] { _tasks, buttons, editor });
            AcceptButton = ok;
            CancelButton = cancel;

            _action.SelectedIndexChanged += (_, __) => ShowDefaults();
            _deadlineKind.SelectedIndexChanged += (_, __) => ShowDeadline();
            add.Click += (_, __) => AddTask();
            // The list box index matches _options because ShowTasks lists the options in order.
            remove.Click += (_, __) => { if (_tasks.SelectedIndex >= 0) { _options.RemoveAt(_tasks.SelectedIndex); ShowTasks(); } };
            // Needed because SelectedIndex was set before the handler was attached; this hides
            // both the date and the period controls.
            ShowDeadline();
        }

        /// <summary>
        /// Shows the tasks with the actions and members the filters allow (empty filters allow all); OK gives the
        /// tasks and the action and assignee last chosen.
        /// </summary>
        public DialogResult ShowDialog(string[] task_names_filter, string[] member_names_filter, ref string recent_task_action_name, ref string recent_task_assignee_id, ref CreateTaskOptions[] task_options, IntPtr parentWindow, ISetting formPosition)
        {
            var tasks = _client.GetTasks();
            var members = _client.GetMembers(true);
            // If either call fails, its error is logged and the dialog is never shown, so the ref
            // values stay as they were.
            if (!tasks.Success || !members.Success)
            {
                _context.LogUserErrorMessage(tasks.Success ? members.ErrorMessage : tasks.ErrorMessage);
                return DialogResult.Cancel;
            }

            _assignee.Items.AddRange(Allowed(members.Value, m => m.MemberName, member_names_filter).ToArray());
            _action.Items.AddRange(Allowed(tasks.Value, t => t.TaskName, task_names_filter).ToArray());
            // A ref parameter can't be used inside a lambda, so the values are copied into locals.
            var recent_action = recent_task_action_name;
            var recent_assignee = recent_task_assignee_id;
            // Selecting the action runs ShowDefaults. The next line then sets the recent assignee
            // over the action's default recipient, and with no match it clears the assignee
            // selection.
            _action.SelectedItem = _action.Items.Cast<TaskInfo>().FirstOrDefault(t => t.TaskName == recent_action);
            _assignee.SelectedItem = _assignee.Items.Cast<MemberInfo>().FirstOrDefault(m => m.MemberID.ToString(CultureInfo.InvariantCulture) == recent_assignee);
            // A null task_options starts an empty list.
            _options.AddRange(task_options ?? new CreateTaskOptions[0]);
            ShowTasks();

            var window_manager = _context.GetService<IWindowManager>();
            // The window manager, which keeps the form position, is used only when both it and the
            // setting exist; otherwise this is a plain modal dialog.
            var result = window_manager != null && formPosition != null ? window_manager.ShowDialog(this, formPosition, parentWindow) : ShowDialog();
            if (result == DialogResult.OK)
            {
                task_options = _options.ToArray();
                // If nothing is selected, the previous name is kept.
                recent_task_action_name = (_action.SelectedItem as TaskInfo)?.TaskName ?? recent_task_action_name;
                recent_task_assignee_id = (_assignee.SelectedItem as MemberInfo)?.MemberID.ToString(CultureInfo.InvariantCulture) ?? recent_task_assignee_id;
            }
            return result;
        }

        private static IEnumerable<T> Allowed<T>(IEnumerable<T> items, Func<T, string> name, string[] filter)
        {
            // A null or empty filter allows every item; names are matched with case ignored.
            return items.Where(i => filter == null || filter.Length == 0 || filter.Contains(name(i), StringComparer.CurrentCultureIgnoreCase));
        }

        private void ShowDefaults()
        {
            if (!(_action.SelectedItem is TaskInfo task))
                return;

            var defaults = _client.GetTaskDefaults(task.TaskID);
            // If the client call fails, the controls keep what they show.
            if (!defaults.Success)
                return;

            var value = defaults.Value;
            // A default recipient outside the filtered members leaves the current assignee.
            _assignee.SelectedItem = _assignee.Items.Cast<MemberInfo>().FirstOrDefault(m => m.MemberID == value.RecipientId) ?? _assignee.SelectedItem;
            if (value.Deadline == DeadlineTypes.Period)
            {
                _deadlineKind.SelectedIndex = 2;
                // The value is raised to at least 1 to match the control's Minimum: a default of 0
                // working days shows 1.
                _deadlinePeriod.Value = Math.Max(1, value.WorkingDays);
            }
            else if (value.Deadline == DeadlineTypes.Date)
            {
                _deadlineKind.SelectedIndex = 1;
                // Without a fixed date, the offsets are added to today at midnight: Months 1 and
                // Days 2 give a deadline one month and two days ahead. AddTask later keeps only
                // the date.
                _deadlineDate.Value = value.Date != default ? value.Date : DateTime.Today.AddMonths(value.Months).AddDays(value.Days).AddHours(value.Hours).AddMinutes(value.Minutes);
            }
            else
            {
                _deadlineKind.SelectedIndex = 0;
            }
        }

        private void ShowDeadline()
        {
            _deadlineDate.Visible = _deadlineKind.SelectedIndex == 1;
            // Kinds 2 to 4 share the one period box.
            _deadlinePeriod.Visible = _deadlineKind.SelectedIndex > 1;
        }

        private void AddTask()
        {
            if (!(_action.SelectedItem is TaskInfo task) || !(_assignee.SelectedItem is MemberInfo member))
            {
                _context.LogUserErrorMessage("Choose the task action and who it is assigned to");
                return;
            }

            // The period is read whatever the kind, but only the field matching the chosen kind
            // receives it; the others stay 0.
            var period = (int)_deadlinePeriod.Value;
            _options.Add(new CreateTaskOptions
            {
                TaskId = task.TaskID,
                TaskName = task.TaskName,
                AssigneeId = member.MemberID,
                AssigneeName = member.MemberName,
                Deadline = _deadlineKind.SelectedIndex == 1 ? _deadlineDate.Value.Date : (DateTime?)null,
                WorkDays = _deadlineKind.SelectedIndex == 2 ? period : 0,
                Days = _deadlineKind.SelectedIndex == 3 ? period : 0,
                Hours = _deadlineKind.SelectedIndex == 4 ? period : 0,
            });
            ShowTasks();
        }

        private void ShowTasks()
        {
            _tasks.Items.Clear();
            // Only date deadlines are shown, as a short date in the current culture; period
            // deadlines don't appear in the list.
            _tasks.Items.AddRange(_options.Select(o => $"{o.TaskName} → {o.AssigneeName}" + (o.Deadline.HasValue ? $" by {o.Deadline:d}" : "")).Cast<object>().ToArray());
        }
    }
}
