/*
 * Keeps a locked set of unfinished tasks: Track adds a task and drops it when it completes,
 * HasPending reports whether any remain, and Drain waits on a snapshot of them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BotClient {
    public sealed class SubmissionTracker {
        private readonly object gate = new object();
        private readonly HashSet<Task> pending = new HashSet<Task>();

        public bool HasPending {
            get { lock (gate) return pending.Count != 0; }
        }

        public Task<T> Track<T>(Task<T> task) {
            lock (gate) pending.Add(task);
            task.ContinueWith(done => {
                lock (gate) pending.Remove(done);
            }, TaskContinuationOptions.ExecuteSynchronously);
            return task;
        }

        public async Task Drain() {
            Task[] current;
            lock (gate) { current = new Task[pending.Count]; pending.CopyTo(current); }
            // Tasks tracked after the snapshot are not awaited, and faults and cancellations are
            // swallowed, so Drain itself always completes normally.
            try { await Task.WhenAll(current); } catch {}
        }
    }
}
