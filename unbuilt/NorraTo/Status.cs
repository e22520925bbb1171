/*
 * Keeps a process-wide stack of nested status items. Callers push with Begin and pop with End, and
 * the two must pair in strict last-in, first-out order. Progress changes the text, position or
 * maximum of the top item. Each change recomputes a combined completion fraction by narrowing a
 * range through every level of the stack, then raises OnChange. If no handler is set and
 * CanShowStatusForm allows it, a StatusForm is opened on the first Begin instead, and it is closed
 * when the stack empties. All state is static, and the stack is created lazily on first access,
 * which also resets the optional log file.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace NorraTo
{
    public class Status
    {
        /// <summary>
        /// When false, Begin and End only stamp StartTime or EndTime on the item, and the
        /// Enabled-checking Progress overloads do nothing, so no stack, cursor, form or logging
        /// work happens.
        /// </summary>
        public static bool Enabled = true;

        public delegate void ShowStackErrorEvent(Exception ex);

        private static List<StatusItem> FStatusStack = null;

        /// <summary>
        /// Stack of StatusItem.  This can be accessed directly, but a much
        /// safer method is to use Begin() and End().
        /// </summary>
        protected static List<StatusItem> StatusStack
        {
            // The list is assigned before Initialise runs. Initialise's call to Log reads
            // StatusStack.Count, and that read must find the field already set.
            get
            {
                if (FStatusStack == null)
                {
                    FStatusStack = new List<StatusItem>();

                    Initialise();
                }
                return FStatusStack;
            }
        }

        protected static StatusForm FStatusForm = null;

        /// <summary>
        /// This is signalled when the Status text should be updated, whether
        /// this is a Status.Progress() or a Status.End(), etc.  Set to null (the
        /// default) when StatusForm is being used.
        /// </summary>
        public static StatusChangeHandler OnChange = null;
        /// <summary>
        /// Fired by Begin only when the stack was empty before the push, and by End only when the
        /// pop leaves it empty. Each fires once per outermost Begin/End pair.
        /// </summary>
        public static StatusStartOrEndHandler OnStatusBegin = null;
        public static StatusStartOrEndHandler OnStatusEnd = null;

        public static string DefaultText = "";

        public static NorraTo.Options.Boolean ShowDebugInStatus = new NorraTo.Options.Boolean("ShowDebugInStatus", false);

        public static NorraTo.Options.Boolean ShowStatusStackErrors = new NorraTo.Options.Boolean("ShowStatusStackErrors", false);

        public static NorraTo.Options.Boolean LogStatusToFile = new NorraTo.Options.Boolean("LogStatusToFile", false);

        public static NorraTo.Options.Boolean LogStatusStackTraceToFile = new NorraTo.Options.Boolean("LogStatusStackTraceToFile", false);

        /// <summary>
        /// The total percentage is recomputed before OnChange is raised, so a handler that reads
        /// TotalPositionPercentage sees the updated value.
        /// </summary>
        protected static void Change(bool Major, bool UpdateTotalPercentage)
        {
            if (UpdateTotalPercentage)
                UpdateTotalPositionPercentage();

            if (OnChange != null)
                OnChange(Major);
        }

        /// <summary>
        /// Holding Ctrl, Shift and P together is the pause combination checked by Begin when
        /// support mode is on.
        /// </summary>
        private static Keys[] PauseKeys = { Keys.ControlKey, Keys.ShiftKey, Keys.P };

        #region Begin method overloads
        public static StatusItem Begin(string Text, bool Major)
        {
            StatusItem Item = new StatusItem(Text, Major);
            Begin(Item);
            return Item;
        }

        /// <summary>
        /// Position starts at Minimum, so an item begun as (10, 20) reports position 10 until
        /// Progress moves it.
        /// </summary>
        public static StatusItem Begin(string Text, bool Major, long Minimum, long Maximum)
        {
            StatusItem Item = new StatusItem(Text, Major);
            Item.Minimum = Minimum;
            Item.Maximum = Maximum;
            Item.Position = Minimum;
            Begin(Item);
            return Item;
        }

        /// <summary>
        /// Without any of the three debug flags, this still pushes an item, with empty text and not
        /// major. It must be matched by End, and CurrentText skips it and shows the nearest
        /// parent's text.
        /// </summary>
        public static StatusItem BeginDebug(string Text)
        {
            if (ShowDebugInStatus.Value || LANREROApplication.SlowMotion || LANREROApplication.ShowDebugStatusOnScreen)
                return Begin(Text, true);
            else
                return Begin();
        }

        public static StatusItem Begin()
        {
            return Begin("", false);
        }

        public static StatusItem Begin(long Minimum, long Maximum)
        {
            return Begin("", false, Minimum, Maximum);
        }
        #endregion

        /// <summary>
        /// Reports the current process working set in bytes. Any exception from the process query
        /// leaves the target at 0 instead of propagating.
        /// </summary>
        private static void ApplyMemoryStats(ref long WorkingSet)
        {
            try
            {
                System.Diagnostics.Process Proc = System.Diagnostics.Process.GetCurrentProcess();
                WorkingSet = Proc.WorkingSet64;
            }
            catch
            {
                WorkingSet = 0;
            }
        }

        /// <summary>
        /// This must be matched by an End.  The StatusItem may be
        /// created and managed internally by Status.Begin() (above).
        /// To correctly establish this sequence call the object's
        /// constructor and pass the object to this function.
        /// You can access Status.Item to modify the current status item,
        /// but it must be "owned" by whoever constructs it.
        /// </summary>
        /// <param name="Item"></param>
        public static void Begin(StatusItem Item)
        {
            // StartTime is stamped even when Enabled is false, so duration data exists regardless
            // of whether the stack is in use.
            Item.StartTime = DateTime.Now;
            if (Enabled)
            {
                // Force sleep for easier identification of slow lines while stepping through
                bool SlowMotion = LANREROApplication.SlowMotion;

                // Force pauses at certain common places for user reporting
                bool SupportMode = Keyboard.KeysDown(PauseKeys) && LANREROApplication.SupportMode.Value;

                if ((StatusStack.Count == 0) && (OnStatusBegin != null))
                    OnStatusBegin();

                // The previous cursor is stored on the item so that End can put it back when this
                // item is popped.
                Item.OldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                if (LANREROApplication.MemoryProfilerEnabled.Value)
                    ApplyMemoryStats(ref Item.Memory_WorkingSet_Before);

                // The item is pushed before ShowChange and Log. The percentage, the displayed text
                // and the log indentation therefore already include this new level.
                StatusStack.Add(Item);

                // A push is treated as major when the item is major, when it is the only item on
                // the stack, or when slow motion or a support pause is active.
                ShowChange(true, Item.Major || (StatusStack.Count == 1) || SlowMotion || SupportMode, true);

                if (StatusHistoryForm.Instance != null)
                    StatusHistoryForm.Instance.StatusBegin(Item);

                if (LogStatusToFile.Value)
                    Log("> " + Item.Text, 0);

                if (LANREROApplication.ShowDebugStatusOnScreen)
                {
                    // Draws onto the screen surface through the zero window handle. The nested
                    // text, at most 30 lines with 4-space indents, is rendered on a white bitmap
                    // with a red 3-pixel border and 10 pixels of padding, placed 10 pixels from
                    // the corner.
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    string T = GetNestedCurrentText(4, 30);
                    System.Drawing.Font F = new System.Drawing.Font("Tahoma", 9.0f);
                    System.Drawing.SizeF S = g.MeasureString(T, F);
                    if (S.Width > 0 && S.Height > 0)
                    {
                        System.Drawing.Bitmap OutputBitmap = new System.Drawing.Bitmap((int)S.Width + 20, (int)S.Height + 20, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                        System.Drawing.Graphics G2 = System.Drawing.Graphics.FromImage(OutputBitmap);
                        G2.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), 0, 0, S.Width + 20, S.Height + 20);
                        G2.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Red, 3), 0, 0, S.Width + 19, S.Height + 19);

                        G2.DrawString(T, F, new System.Drawing.SolidBrush(System.Drawing.Color.Black), 10, 10);

                        g.DrawImage(OutputBitmap, 10, 10);
                    }
                }

                if (SlowMotion) // Sleep for easy step through
                    System.Threading.Thread.Sleep(1000);

                // Blocks the calling thread until the pause keys are released, pressed again and
                // released again. The user can therefore step through each Begin one at a time.
                if (SupportMode)
                {
                    while (Keyboard.KeysDown(PauseKeys)) ; // Wait for release
                    while (!Keyboard.KeysDown(PauseKeys)) ; // Wait for press
                    while (Keyboard.KeysDown(PauseKeys)) ; // Wait for release
                }
            }
        }

        #region Progress method overloads
        /// <summary>
        /// Progress() can be used to fire OnChange() for the last Status.Begin()
        /// on the stack without affecting the Position.  If the StatusForm is
        /// being run then it will also update the display directly.
        /// </summary>
        /// <param name="Major"></param>
        public static void Progress(bool Major)
        {
            Progress((string)null, Major);
        }

        /// <summary>
        /// Needs at least one item on the stack. With an empty stack the index is -1 and the list
        /// indexer throws.
        /// </summary>
        public static void Progress(string NewText, bool Major, long Position)
        {
            if (Enabled)
            {
                StatusItem Item = StatusStack[StatusStack.Count - 1];
                Item.Position = Position;
                Progress(NewText, Major);
            }
        }

        public static void Progress(bool Major, long Position)
        {
            Progress((string)null, Major, Position);
        }

        public static void Progress(long Position)
        {
            Progress(false, Position);
        }

        /// <summary>
        /// The maximum is changed before the position update triggers the change notification, so
        /// the new range is in effect when the percentage is recomputed.
        /// </summary>
        public static void Progress(long Position, long NewMaximum)
        {
            if (Enabled)
            {
                StatusItem Item = StatusStack[StatusStack.Count - 1];
                Item.Maximum = NewMaximum;
                Progress(false, Position);
            }
        }

        /// <summary>
        /// Progress can also be used to change the Text of the last Status.Begin()
        /// on the stack.
        /// </summary>
        /// <param name="NewText"></param>
        /// <param name="Major"></param>
        public static void Progress(string NewText, bool Major)
        {
            if (Enabled && (StatusStack.Count > 0))
            {
                StatusItem Item;
                // A null NewText leaves the text alone. Only OriginalText is captured, and only on
                // the first rename, so several renames still keep the text the item began with.
                if (NewText != null)
                {
                    Item = StatusStack[StatusStack.Count - 1];
                    if (Item.OriginalText == null)
                        Item.OriginalText = Item.Text;
                    Item.Text = NewText;
                }
                // Passes true so that every progress call recomputes TotalPositionPercentage
                // before notifying.
                Change(Major, true);
            }
        }
        #endregion

        /// <summary>
        /// Advances by one only while Position is below Maximum. With Maximum 3 the position stops
        /// at 3, and repeated calls after that fire no change.
        /// </summary>
        public static void ProgressNext(bool Major)
        {
            if (StatusStack.Count > 0)
            {
                StatusItem Item = StatusStack[StatusStack.Count - 1];
                if (Item.Position < Item.Maximum)
                    Progress(Major, Item.Position + 1);
            }
        }

        /// <summary>
        /// Each line is the timestamp, the duration right-aligned in 10 characters (blank when 0),
        /// then 3 spaces per stack level. Begin logs after its push and End logs before its pop, so
        /// both lines of a pair share the same indent.
        /// </summary>
        private static void Log(string Message, long Duration)
        {
            string S = "";
            if (Duration > 0)
                S = Duration.ToString();
            FileHelper.WriteTextToFile(DateTime.Now.ToString() + " " + S.PadLeft(10) + " " + new string(' ', StatusStack.Count * 3) + Message, LogFilename, false, true);

            // When enabled, the current call stack is written after the entry, one frame per line,
            // indented 40 spaces and framed by blank lines.
            if (LogStatusStackTraceToFile.Value)
            {
                StringList StackList = StringList.FromString(Environment.StackTrace, "\r\n");

                FileHelper.WriteTextToFile("", LogFilename, false, true);
                foreach (string S2 in StackList)
                {
                    FileHelper.WriteTextToFile(StringHelper.Repeat(" ", 40) + S2, LogFilename, false, true);
                }
                FileHelper.WriteTextToFile("", LogFilename, false, true);
            }
        }


        private static string FLogFilename = null;

        /// <summary>
        /// Built once from the application path and name, ending in "_Status.log", and then cached
        /// for the life of the process.
        /// </summary>
        public static string LogFilename
        {
            get
            {
                if (FLogFilename == null)
                    FLogFilename = LANREROApplication.ApplicationPath + "\\" + LANREROApplication.ApplicationName + "_Status.log";

                return FLogFilename;
            }
        }

        private static bool? FCanShowStatusForm = null;
        /// <summary>
        /// Evaluated on the first read only. Changing AllowDefaultStatusForm or the design-mode
        /// setting afterwards does not change the cached answer.
        /// </summary>
        public static bool CanShowStatusForm
        {
            get
            {
                if (!FCanShowStatusForm.HasValue)
                    FCanShowStatusForm = GetCanShowStatusForm();
                return FCanShowStatusForm.Value;
            }
        }

        /// <summary>
        /// Set to false to prevent default StatusForm window.
        /// </summary>
        public static bool AllowDefaultStatusForm = true;

        private static bool GetCanShowStatusForm()
        {
            if (!AllowDefaultStatusForm)
                return false;

            // The default form is allowed only when LANREROApplication.DesignMode is true.
            if (!LANREROApplication.DesignMode)
                return false;
            return true;
        }

        private static DateTime FLastShowChangeTime = DateTime.MinValue;

        /// <summary>
        /// Promotes any change to major when more than 3 seconds have passed since the last call.
        /// For example, a minor push 4 seconds after the previous one is reported as major.
        /// </summary>
        private static void ShowChange(bool BeginStatus, bool Major, bool UpdateTotalPercentage)
        {
            DateTime t = DateTime.Now;
            TimeSpan S = t - FLastShowChangeTime;
            Change(Major || (S.TotalSeconds > 3), UpdateTotalPercentage);

            // The default form is created only on a Begin, and only when no OnChange handler is
            // attached and no form exists yet.
            if (BeginStatus && (OnChange == null) && (FStatusForm == null) && CanShowStatusForm)
                ShowStatusForm();

            if (FStatusForm != null)
                FStatusForm.UpdateStatus();

            FLastShowChangeTime = t;
        }

        public static void ShowStatusForm()
        {
            if (FStatusForm == null)
            {
                FStatusForm = new StatusForm();
                FStatusForm.Show();
            }
        }

        /// <summary>
        /// Ends whatever item is on top. When that empties the stack, the item's performance is
        /// logged because it was the outermost status.
        /// </summary>
        public static void End()
        {
            if (Enabled)
            {
                StatusItem Item = StatusStack[StatusStack.Count - 1]; 
                End(Item);
                if (StackDepth == 0)
                    Item.LogPerformance("");
            }
        }

        public static void End(StatusItem Item)
        {
            Item.EndTime = DateTime.Now;
            if (Enabled)
            {
                // A garbage collection is forced before the working set is read, so the after
                // figure reflects live memory rather than uncollected garbage.
                if (LANREROApplication.MemoryProfilerEnabled.Value)
                {
                    LANREROApplication.GarbageCollect();
                    ApplyMemoryStats(ref Item.Memory_WorkingSet_After);
                }

                // The original text is put back before logging, so the "<" line names the item as
                // it was begun and matches its ">" line.
                Item.RestoreOriginalText();

                if (LogStatusToFile.Value)
                    Log("< " + Item.Text, (int)Item.Duration.Value.TotalMilliseconds);

                if (StatusStack.Count > 0)
                {
                    // Only the top item may be popped. Ending an item that is lower in the stack,
                    // or not on it, throws through ThrowStackError and leaves the stack unchanged.
                    if (StatusStack[StatusStack.Count - 1] == Item)
                    {
                        Cursor.Current = Item.OldCursor;
                        StatusStack.RemoveAt(StatusStack.Count - 1);

                        if (StatusStack.Count == 0)
                        {
                            // The final change is always major, and it closes any default form
                            // before OnStatusEnd runs.
                            Change(true, true);
                            if (FStatusForm != null)
                            {
                                FStatusForm.Close();
                                FStatusForm = null;
                            }
                            if (OnStatusEnd != null)
                                OnStatusEnd();
                        }
                        else
                        {
                            StatusItem I = StatusStack[StatusStack.Count - 1];
                            // After a nested pop, the display is refreshed using the major flag of
                            // the item that is now on top, without recomputing the percentage.
                            ShowChange(false, I.Major, false);
                        }
                    }
                    else if (StatusStack.Contains(Item))
                    {
                        ThrowStackError("Status item (\"" + Item.Text + "\") ended before \"" + StatusStack[StatusStack.Count-1].Text + "\"");
                    }
                    else
                        ThrowStackError("Status item (\"" + Item.Text + "\") ended at incorrect time");
                }
                if (StatusHistoryForm.Instance != null)
                    StatusHistoryForm.Instance.StatusEnd(Item);
            }
        }


        public static decimal TotalPositionPercentage
        {
            get
            {
                return FTotalPositionPercentage;
            }
        }

        private static decimal FTotalPositionPercentage = 0;
        /// <summary>
        /// Each level narrows the range [Min, Max) to the slice for its own Offset out of Size,
        /// with a Size of 0 treated as 1. For example, Size 4 with Offset 1 gives [0.25, 0.5). A
        /// nested level with Size 10 and Offset 5 then gives [0.375, 0.4), so the result is 0.375.
        /// An empty stack yields 1.
        /// </summary>
        private static void UpdateTotalPositionPercentage()
        {
            decimal Min = 0;
            decimal Max = 1;
            decimal Result = Max;

            foreach (StatusItem Item in StatusStack)
            {
                decimal Size = (decimal)Item.Size;
                if (Size == 0)
                    Size = 1;
                decimal Offset = (decimal)Item.Offset;
                decimal ResultLow = ((Max - Min) * (Offset / Size)) + Min;
                decimal ResultHigh = ((Max - Min) * ((Offset + 1) / Size)) + Min;
                Min = ResultLow;
                Max = ResultHigh;

                Result = ResultLow;
            }
            // The result is passed through MathHelper.Limit with the bounds 0 and 1.
            FTotalPositionPercentage = MathHelper.Limit(Result, 0, 1);
        }

        public delegate void StatusChangeHandler(bool Major);
        public delegate void StatusStartOrEndHandler();

        public static event ShowStackErrorEvent OnShowStackError;

        /// <summary>
        /// The OnShowStackError event is raised only when the option is on and a handler is
        /// attached, but the exception is thrown in every case.
        /// </summary>
        private static void ThrowStackError(string Message)
        {
            Exception E = new Exception(Message);
            if (ShowStatusStackErrors.Value)
                if (OnShowStackError != null)
                    OnShowStackError(E);
            throw E;
        }

        #region Text manager
        public static string CurrentText
        {
            get
            {
                // Searches from the top of the stack downward for the first non-empty text, so
                // items with empty text inherit the text shown by their parent.
                for (int i = StatusStack.Count - 1; i >= 0; i--)
                {
                    StatusItem Item = StatusStack[i];
                    if (Item.Text.Length > 0)
                        return Item.Text;
                }

                if (StatusStack.Count > 0)
                    return "Please wait...";
                else
                    return DefaultText;
            }
        }

        public static bool IsCurrentMajor
        {
            get
            {
                return (StatusStack.Count >= 1) && StatusStack[StatusStack.Count - 1].Major;
            }
        }

        /// <summary>
        /// The indent grows by one step for each non-empty line already added, not by stack depth.
        /// Items with empty text leave no gaps in the nesting.
        /// </summary>
        public static string GetNestedCurrentText(int IndentSize, int MaxLineCount)
        {
            StringList OutputStack = new StringList();
            for (int i = 0; i <= StatusStack.Count - 1; i++)
            {
                StatusItem Item = StatusStack[i];
                if (Item.Text.Length > 0)
                {
                    OutputStack.Add(new String(' ', OutputStack.Count * IndentSize) + Item.Text);
                }
            }
            int FirstLine;
            int LastLine = OutputStack.Count - 1;
            // The first line index comes from MathHelper.GetFirstOfLastRangeInRange given
            // MaxLineCount, and the lines from that index through LastLine are joined with CRLF.
            MathHelper.GetFirstOfLastRangeInRange(0, LastLine, MaxLineCount, out FirstLine);

            return OutputStack.ToString("\r\n", FirstLine, LastLine);
        }
        #endregion

        #region Status queries
        public static bool IsActive
        {
            get
            {
                return (StatusStack.Count > 0);
            }
        }

        public static int StackDepth
        {
            get
            {
                return StatusStack.Count;
            }
        }
        /// <summary>
        /// Gives the same answer as IsActive, since both test for a non-empty stack.
        /// </summary>
        public static bool IsInProgress
        {
            get
            {
                return StackDepth > 0;
            }
        }
        #endregion

        /// <summary>
        /// Runs once, when the stack is first created. If file logging is on, it deletes any
        /// earlier log and starts the new one with the product title.
        /// </summary>
        private static void Initialise()
        {
            if (LogStatusToFile.Value)
            {
                if (System.IO.File.Exists(LogFilename))
                    System.IO.File.Delete(LogFilename);

                Log(LANREROApplication.ProductTitle, 0);
            }
        }
    }
}
