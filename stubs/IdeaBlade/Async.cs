// Stand-in for IdeaBlade DevForce Classic: asynchronous queries (GetEntitiesAsync, CancelAsync, GetEntitiesCompleted).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace IdeaBlade.Persistence
{
    public class GetEntitiesCompletedEventArgs : AsyncCompletedEventArgs
    {
        public GetEntitiesCompletedEventArgs(EntityList<Entity> entities, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState) { Entities = entities; }
        /// <summary>The query's rows in query order (empty, never null, on error or cancel).</summary>
        public EntityList<Entity> Entities { get; }
        /// <summary>The query runs again after this many ms when it is non-zero once the handlers return.</summary>
        public int TimerInterval { get; set; }
    }

    public partial class PersistenceManager
    {
        public event EventHandler<GetEntitiesCompletedEventArgs> GetEntitiesCompleted;

        // Pending async queries by token, over all managers (CancelAsync may be called on another manager).
        static readonly Dictionary<object, AsyncQuery> pending = new Dictionary<object, AsyncQuery>();

        class AsyncQuery
        {
            public PersistenceManager Pm; public EntityQuery Query; public QueryStrategy Strategy; public object Token; public int Period;
            public SynchronizationContext Context; public CancellationTokenSource Cancel = new CancellationTokenSource();
        }

        /// <summary>Waits timerInterval ms, fetches on a worker thread, merges and raises GetEntitiesCompleted in the caller's
        /// SynchronizationContext; repeats while the handlers leave TimerInterval non-zero.</summary>
        public void GetEntitiesAsync<T>(EntityQuery query, QueryStrategy strategy, object userState, int timerInterval) where T : Entity
        {
            if (strategy.FetchStrategy != FetchStrategy.CacheOnly && !IsConnected) throw new InvalidOperationException("This PersistenceManager is not connected");
            var op = new AsyncQuery { Pm = this, Query = query, Strategy = strategy, Token = userState, Period = timerInterval, Context = SynchronizationContext.Current ?? new SynchronizationContext() };
            lock (pending) {
                if (pending.TryGetValue(userState, out var old)) old.Cancel.Cancel(); // a token names one query at a time
                pending[userState] = op;
            }
            Schedule(op, timerInterval);
        }

        public void CancelAsync(object userState)
        {
            lock (pending) if (userState != null && pending.TryGetValue(userState, out var op)) op.Cancel.Cancel();
        }

        static void Schedule(AsyncQuery op, int delay)
        {
            Task.Delay(Math.Max(0, delay), op.Cancel.Token).ContinueWith(_ => {
                PersistenceManager.Fetched f = null; Exception err = null;
                if (!op.Cancel.IsCancellationRequested)
                    try { if (op.Strategy.FetchStrategy != FetchStrategy.CacheOnly) f = op.Pm.Fetch(op.Query); } catch (Exception e) { err = e; }
                op.Context.Post(s => op.Pm.Complete(op, f, err), null);
            });
        }

        void Complete(AsyncQuery op, Fetched f, Exception err)
        {
            bool cancelled = op.Cancel.IsCancellationRequested;
            var list = new EntityList<Entity>();
            if (!cancelled && err == null)
                try {
                    lock (SyncRoot) list.ReplaceRange(f == null ? QuerySql.Evaluate(this, op.Query)
                        : MergeFetched(f, op.Strategy.MergeStrategy).Where(EntityTable.IsLive));
                } catch (Exception e) { err = e; }
            var args = new GetEntitiesCompletedEventArgs(list, err, cancelled, op.Token);
            args.TimerInterval = op.Period;
            try { GetEntitiesCompleted?.Invoke(this, args); }
            finally {
                if (!cancelled && args.TimerInterval != 0) Schedule(op, op.Period = args.TimerInterval);
                else lock (pending) if (pending.TryGetValue(op.Token, out var cur) && cur == op) pending.Remove(op.Token);
            }
        }
    }
}
