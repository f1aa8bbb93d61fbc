namespace CALDARIO.Common
{
    /// <summary>
    /// Receives the progress of a long job; returning false has no effect on the job.
    /// </summary>
    public delegate bool TrackProgress(ProgressDetails progressDetails);

    /// <summary>
    /// One progress report of a long job: a header giving the number of steps, the start of a
    /// step, or its success or failure, with the text to show.
    /// </summary>
    public class ProgressDetails
    {
        /// <summary>
        /// The data layer names the same three step states in several ways; each name stands for
        /// StepStart, Ok or Fail, which the progress displays handle.
        /// </summary>
        public enum eState
        {
            Header,
            StepStart,
            Ok,
            Fail,
            Started = StepStart,
            stageStarted = StepStart,
            eInProgress = StepStart,
            Success = Ok,
            itemCompleted = Ok,
            Failed = Fail,
            errorOccured = Fail
        }

        public eState State { get; private set; }
        public string Text { get; private set; }
        public int MaximumSteps { get; private set; }

        /// <summary>
        /// A header announcing how many steps follow.
        /// </summary>
        public ProgressDetails(int maximumSteps)
        {
            State = eState.Header;
            Text = "";
            MaximumSteps = maximumSteps;
        }

        public ProgressDetails(eState state) : this(state, "")
        {
        }

        public ProgressDetails(eState state, string text)
        {
            State = state;
            Text = text ?? "";
        }
    }

    /// <summary>
    /// What a background job calls to show its progress in a window on the UI thread.
    /// </summary>
    public interface IProgressCallback
    {
        void Begin(int minimum, int maximum);
        void BeginAsMarquee();
        void SetText(string text);
        void Increment(int value);
        void End();
    }
}
