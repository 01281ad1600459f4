/*
 * Gives the framework a single-threaded awaitable. ETTask and ETTask<T> hold a state, a captured
 * exception and the continuations waiting on them. The builder structs let `async ETTask`, `async
 * ETTask<T>` and `async ETVoid` methods produce and complete these tasks. Each builder's Start
 * runs the state machine right away on the caller's thread, and each await hands the awaiter a
 * callback that resumes the state machine. SetResult or SetException marks the task done and runs
 * the stored continuations inline. An ETVoid method has no task to hand back, so its builder logs
 * any exception instead.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ETModel
{
    /// <summary>
    /// An awaitable task of the framework. Continuations run where SetResult is called; on the main
    /// thread that is the one-thread synchronization context the start installs.
    /// </summary>
    [AsyncMethodBuilder(typeof(ETAsyncTaskMethodBuilder))]
    public class ETTask : ICriticalNotifyCompletion
    {
        /// <summary>
        /// Makes a new, already succeeded instance on every read, so awaiting it never suspends.
        /// </summary>
        public static ETTask CompletedTask
        {
            get
            {
                ETTask task = new ETTask();
                task.m_State = AwaiterStatus.Succeeded;
                return task;
            }
        }

        protected enum AwaiterStatus : byte { Pending, Succeeded, Faulted }

        /// <summary>
        /// Moves only from Pending to Succeeded or Faulted, once; the SetResult and SetException
        /// methods throw on a second completion.
        /// </summary>
        protected AwaiterStatus m_State;
        protected ExceptionDispatchInfo m_Exception;
        /// <summary>
        /// Several awaiters may be chained here, since UnsafeOnCompleted combines delegates with
        /// +=.
        /// </summary>
        protected Action m_Continuation;

        public static ETTask Create() => new ETTask();

        public bool IsCompleted => m_State != AwaiterStatus.Pending;

        public bool IsFaulted => m_State == AwaiterStatus.Faulted;

        public Exception Exception => m_Exception?.SourceException;

        public ETTask GetAwaiter() => this;

        /// <summary>
        /// On a fault, ExceptionDispatchInfo.Throw rethrows the original exception with its
        /// original stack trace. Reading the result of a task that is still pending throws instead
        /// of blocking.
        /// </summary>
        public void GetResult()
        {
            if (m_State == AwaiterStatus.Faulted)
                m_Exception.Throw();
            if (m_State == AwaiterStatus.Pending)
                throw new InvalidOperationException("ETTask is not completed");
        }

        public void SetResult()
        {
            if (m_State != AwaiterStatus.Pending)
                throw new InvalidOperationException("ETTask already completed");
            m_State = AwaiterStatus.Succeeded;
            RunContinuation();
        }

        public void SetException(Exception e)
        {
            if (m_State != AwaiterStatus.Pending)
                throw new InvalidOperationException("ETTask already completed");
            m_State = AwaiterStatus.Faulted;
            m_Exception = ExceptionDispatchInfo.Capture(e);
            RunContinuation();
        }

        protected void RunContinuation()
        {
            // Clears the field before invoking, so each stored continuation runs only once. A
            // continuation that awaits this task again sees a completed state and runs at once
            // rather than being stored.
            Action c = m_Continuation;
            m_Continuation = null;
            c?.Invoke();
        }

        public void OnCompleted(Action continuation) => UnsafeOnCompleted(continuation);

        public void UnsafeOnCompleted(Action continuation)
        {
            // Runs a late continuation inline and synchronously on the caller's thread, so the
            // awaiting method resumes before UnsafeOnCompleted returns.
            if (m_State != AwaiterStatus.Pending)
            {
                continuation();
                return;
            }
            m_Continuation += continuation;
        }

        /// <summary>
        /// Runs the task without awaiting it; a fault is logged.
        /// </summary>
        public void Coroutine()
        {
            InnerCoroutine().Forget();
        }

        /// <summary>
        /// Awaiting a faulted task makes GetResult throw inside this ETVoid method.
        /// AsyncETVoidMethodBuilder.SetException then logs the error, which is how Coroutine
        /// reports faults.
        /// </summary>
        private async ETVoid InnerCoroutine()
        {
            await this;
        }
    }

    [AsyncMethodBuilder(typeof(ETAsyncTaskMethodBuilder<>))]
    public class ETTask<T> : ETTask
    {
        private T m_Result;

        public static new ETTask<T> Create() => new ETTask<T>();

        public static ETTask<T> FromResult(T value)
        {
            ETTask<T> task = new ETTask<T>();
            task.SetResult(value);
            return task;
        }

        /// <summary>
        /// Hides the base members so an await on an ETTask&lt;T&gt; binds to this GetAwaiter and to
        /// the GetResult that returns T.
        /// </summary>
        public new ETTask<T> GetAwaiter() => this;

        public new T GetResult()
        {
            base.GetResult();
            return m_Result;
        }

        public void SetResult(T result)
        {
            if (m_State != AwaiterStatus.Pending)
                throw new InvalidOperationException("ETTask already completed");
            // Stores the result before changing the state, so a continuation that runs from
            // RunContinuation reads the value through GetResult.
            m_Result = result;
            m_State = AwaiterStatus.Succeeded;
            RunContinuation();
        }

        /// <summary>
        /// Logs a fault that happens after nobody awaits the task any more.
        /// </summary>
        public void ObserveLateFault()
        {
            // Registers a callback that checks the state once the task completes, or at once if it
            // already has. It logs only a fault; a success passes silently.
            UnsafeOnCompleted(() =>
            {
                if (IsFaulted)
                    Log.Error(Exception);
            });
        }

        public new void Coroutine()
        {
            InnerCoroutine().Forget();
        }

        private async ETVoid InnerCoroutine()
        {
            await this;
        }
    }

    /// <summary>
    /// Return type of fire-and-forget async methods; a fault is logged.
    /// </summary>
    [AsyncMethodBuilder(typeof(AsyncETVoidMethodBuilder))]
    public struct ETVoid : ICriticalNotifyCompletion
    {
        public void Forget()
        {
        }

        /// <summary>
        /// Runs the async method on its own (it has already started); the form the callers write.
        /// </summary>
        public void Coroutine()
        {
        }

        /// <summary>
        /// Reports completion right away, so awaiting an ETVoid continues at once without
        /// registering anything.
        /// </summary>
        public bool IsCompleted => true;

        public ETVoid GetAwaiter() => this;

        public void GetResult()
        {
        }

        public void OnCompleted(Action continuation)
        {
        }

        public void UnsafeOnCompleted(Action continuation)
        {
        }
    }

    public struct ETAsyncTaskMethodBuilder
    {
        private ETTask m_Task;

        /// <summary>
        /// Creates the task before Start runs. The Task property then returns the same object the
        /// state machine later completes, even if the method finishes synchronously.
        /// </summary>
        public static ETAsyncTaskMethodBuilder Create() => new ETAsyncTaskMethodBuilder { m_Task = new ETTask() };

        public ETTask Task => m_Task;

        public void SetException(Exception exception) => m_Task.SetException(exception);

        public void SetResult() => m_Task.SetResult();

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            // Resumes the state machine by calling its MoveNext from the awaiter's continuation,
            // wherever the awaited task gets completed.
            awaiter.OnCompleted(stateMachine.MoveNext);
        }

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            awaiter.UnsafeOnCompleted(stateMachine.MoveNext);
        }

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            // Runs the async method's body synchronously up to its first await of an incomplete
            // awaiter.
            stateMachine.MoveNext();
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }

    public struct ETAsyncTaskMethodBuilder<T>
    {
        private ETTask<T> m_Task;

        /// <summary>
        /// Same role as the non-generic builder, except SetResult carries the method's return value
        /// into the ETTask&lt;T&gt;.
        /// </summary>
        public static ETAsyncTaskMethodBuilder<T> Create() => new ETAsyncTaskMethodBuilder<T> { m_Task = new ETTask<T>() };

        public ETTask<T> Task => m_Task;

        public void SetException(Exception exception) => m_Task.SetException(exception);

        public void SetResult(T result) => m_Task.SetResult(result);

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            awaiter.OnCompleted(stateMachine.MoveNext);
        }

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            awaiter.UnsafeOnCompleted(stateMachine.MoveNext);
        }

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            stateMachine.MoveNext();
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }

    public struct AsyncETVoidMethodBuilder
    {
        public static AsyncETVoidMethodBuilder Create() => new AsyncETVoidMethodBuilder();

        /// <summary>
        /// An ETVoid carries no state, so every call to such a method returns the default value and
        /// the caller has nothing to observe.
        /// </summary>
        public ETVoid Task => default;

        /// <summary>
        /// An exception that escapes an async ETVoid method is logged here. It reaches no caller.
        /// </summary>
        public void SetException(Exception exception) => Log.Error(exception);

        public void SetResult()
        {
        }

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            awaiter.OnCompleted(stateMachine.MoveNext);
        }

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            awaiter.UnsafeOnCompleted(stateMachine.MoveNext);
        }

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            stateMachine.MoveNext();
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }
}
