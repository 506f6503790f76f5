// Stand-in for the Symbol barcode reader API. There is no scanner here: a read that
// Actions.Read arms stays pending until a test calls Reader.SimulateScan.
using System;
using System.Collections.Generic;

namespace Symbol.Barcode
{
    public enum ReaderDataTypes { Text }
    public enum ReaderDataLengths { MaximumLabel = 2710 }

    /// <summary>The buffer one read fills.</summary>
    public class ReaderData : IDisposable
    {
        public ReaderData(ReaderDataTypes type, ReaderDataLengths length) { }

        public Symbol.Results Result { get; internal set; } = Symbol.Results.CANCELED;
        public string Text { get; internal set; } = "";
        public bool IsPending { get; internal set; }

        public void Dispose() { }
    }

    public class Reader : IDisposable
    {
        readonly Queue<ReaderData> done = new Queue<ReaderData>();
        internal ReaderData pending;
        internal bool enabled;

        public Reader()
        {
            Actions = new ReaderActions(this);
        }

        public event EventHandler ReadNotify;
        public ReaderActions Actions { get; }
        public ReaderParameters Parameters { get; } = new ReaderParameters();

        /// <summary>The data of the oldest finished read, or null.</summary>
        public ReaderData GetNextReaderData() => done.Count > 0 ? done.Dequeue() : null;

        /// <summary>Stand-in only: completes the pending read with <paramref name="text"/>, as a scan would.</summary>
        public void SimulateScan(string text)
        {
            ReaderData data = pending;
            if (!enabled || data == null) return;
            pending = null;
            data.Text = text;
            data.Result = Symbol.Results.SUCCESS;
            data.IsPending = false;
            done.Enqueue(data);
            ReadNotify?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            enabled = false;
            pending = null;
        }
    }

    public class ReaderActions
    {
        readonly Reader reader;
        internal ReaderActions(Reader reader) { this.reader = reader; }

        public void Enable() => reader.enabled = true;
        public void Disable() { reader.enabled = false; Flush(); }

        /// <summary>Arms one read into <paramref name="data"/>.</summary>
        public void Read(ReaderData data)
        {
            if (!reader.enabled) throw new InvalidOperationException("The reader is not enabled.");
            data.IsPending = true;
            reader.pending = data;
        }

        /// <summary>Cancels the pending read.</summary>
        public void Flush()
        {
            if (reader.pending == null) return;
            reader.pending.IsPending = false;
            reader.pending.Result = Symbol.Results.CANCELED;
            reader.pending = null;
        }
    }

    public class ReaderParameters
    {
        public FeedbackParameters Feedback { get; } = new FeedbackParameters();
    }

    public class FeedbackParameters
    {
        public FeedbackSettings Success { get; } = new FeedbackSettings();
    }

    public class FeedbackSettings
    {
        public int BeepTime { get; set; }
        public string WaveFile { get; set; }
    }
}
