// Stand-in for the Windows Runtime: Windows.Foundation's closable/stringable interfaces and the
// asynchronous-operation types, run on .NET tasks.
using System;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public interface IClosable
    {
        void Close();
    }

    public interface IStringable
    {
        string ToString();
    }

    public enum AsyncStatus { Started = 0, Completed = 1, Canceled = 2, Error = 3 }

    public delegate void AsyncOperationCompletedHandler<TResult>(IAsyncOperation<TResult> asyncInfo, AsyncStatus asyncStatus);

    public interface IAsyncInfo
    {
        AsyncStatus Status { get; }
        Exception ErrorCode { get; }
    }

    public interface IAsyncOperation<TResult> : IAsyncInfo
    {
        AsyncOperationCompletedHandler<TResult> Completed { get; set; }
        TResult GetResults();
    }

    /// <summary>An operation over a .NET task; the handler runs once the task ends, at once if it already has.</summary>
    public class AsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        readonly Task<TResult> task;
        AsyncOperationCompletedHandler<TResult> completed;

        public AsyncOperation(Func<TResult> work)
        {
            task = Task.Run(work);
        }

        public AsyncStatus Status
        {
            get
            {
                if (!task.IsCompleted) return AsyncStatus.Started;
                if (task.IsCanceled) return AsyncStatus.Canceled;
                return task.IsFaulted ? AsyncStatus.Error : AsyncStatus.Completed;
            }
        }

        public Exception ErrorCode => task.IsFaulted ? task.Exception.InnerException : null;

        public AsyncOperationCompletedHandler<TResult> Completed
        {
            get => completed;
            set
            {
                completed = value;
                task.ContinueWith(t => value(this, Status), TaskContinuationOptions.ExecuteSynchronously);
            }
        }

        /// <summary>
        /// Blocks until the task ends; WinRT's GetResults throws at once if called before
        /// completion.
        /// </summary>
        public TResult GetResults() => task.Result;
    }
}

namespace Windows.Foundation.Collections
{
    public interface IVector<T> : System.Collections.Generic.IList<T>
    {
    }
}
