/*
 * A single-threaded async model: the builders below run an ETTask, ETTask<T> or ETVoid method
 * synchronously until it awaits an unfinished task, then register the state machine's MoveNext as
 * that task's continuation. Whoever later calls SetResult or SetException runs that continuation
 * inline, so the method resumes inside that call. A task finishes exactly once, and ETVoid methods
 * send any failure to Log.Error because no caller receives it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ETModel
{
	/// <summary>
	/// A single-threaded awaitable: continuations run on the thread that completes it, which here is
	/// always the frame loop's.
	/// </summary>
	[AsyncMethodBuilder(typeof (ETAsyncTaskMethodBuilder))]
	public class ETTask: ICriticalNotifyCompletion
	{
		/// <summary>
		/// Several awaiters combine into one multicast delegate, which is cleared as it is invoked.
		/// </summary>
		private Action continuation;
		private Exception exception;

		public bool IsCompleted { get; private set; }

		/// <summary>
		/// Gives a fresh completed task on each access, so awaiting it continues at once.
		/// </summary>
		public static ETTask CompletedTask => new ETTask { IsCompleted = true };

		public ETTask GetAwaiter()
		{
			return this;
		}

		public void GetResult()
		{
			this.ThrowIfFailed();
		}

		protected void ThrowIfFailed()
		{
			if (this.exception != null)
			{
				// Rethrows while keeping the original stack trace, instead of starting a new one
				// at the await.
				ExceptionDispatchInfo.Capture(this.exception).Throw();
			}
		}

		public void SetResult()
		{
			this.Complete();
		}

		public void SetException(Exception e)
		{
			this.exception = e;
			this.Complete();
		}

		protected void Complete()
		{
			// A second SetResult or SetException throws here, and awaiters that have already
			// resumed are not run again.
			if (this.IsCompleted)
			{
				throw new InvalidOperationException("ETTask completed twice");
			}
			this.IsCompleted = true;
			// The continuation is taken and cleared before it runs, so the awaiting code resumes
			// inline on this thread, within the caller's SetResult or SetException.
			Action action = this.continuation;
			this.continuation = null;
			action?.Invoke();
		}

		public void OnCompleted(Action action)
		{
			// If the task has already finished, the new continuation runs at once, synchronously.
			if (this.IsCompleted)
			{
				action();
				return;
			}
			this.continuation += action;
		}

		public void UnsafeOnCompleted(Action action)
		{
			this.OnCompleted(action);
		}
	}

	[AsyncMethodBuilder(typeof (ETAsyncTaskMethodBuilder<>))]
	public class ETTask<T>: ETTask
	{
		private T result;

		public new ETTask<T> GetAwaiter()
		{
			return this;
		}

		/// <summary>
		/// Hides the base version so that await on ETTask&lt;T&gt; yields the stored value, after
		/// rethrowing any stored exception.
		/// </summary>
		public new T GetResult()
		{
			this.ThrowIfFailed();
			return this.result;
		}

		public void SetResult(T value)
		{
			// The value is stored before Complete, so resumed continuations can read it.
			this.result = value;
			this.Complete();
		}
	}

	/// <summary>
	/// The result of a fire-and-forget async method: it starts at once, and an exception it throws is
	/// logged, as nobody awaits it.
	/// </summary>
	[AsyncMethodBuilder(typeof (AsyncETVoidMethodBuilder))]
	public struct ETVoid
	{
		/// <summary>
		/// Calling it has no effect; by the time the method returns, it has already run up to its
		/// first pending await.
		/// </summary>
		public void Coroutine()
		{
		}
	}

	public struct ETAsyncTaskMethodBuilder
	{
		public static ETAsyncTaskMethodBuilder Create() => new ETAsyncTaskMethodBuilder { Task = new ETTask() };

		public ETTask Task { get; private set; }

		public void SetResult() => this.Task.SetResult();

		public void SetException(Exception exception) => this.Task.SetException(exception);

		/// <summary>
		/// Runs the method body at once on the calling thread.
		/// </summary>
		public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine => stateMachine.MoveNext();

		public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine => awaiter.OnCompleted(stateMachine.MoveNext);

		public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine => awaiter.UnsafeOnCompleted(stateMachine.MoveNext);

		public void SetStateMachine(IAsyncStateMachine stateMachine)
		{
		}
	}

	public struct ETAsyncTaskMethodBuilder<T>
	{
		public static ETAsyncTaskMethodBuilder<T> Create() => new ETAsyncTaskMethodBuilder<T> { Task = new ETTask<T>() };

		public ETTask<T> Task { get; private set; }

		public void SetResult(T result) => this.Task.SetResult(result);

		public void SetException(Exception exception) => this.Task.SetException(exception);

		public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine => stateMachine.MoveNext();

		public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine => awaiter.OnCompleted(stateMachine.MoveNext);

		public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine => awaiter.UnsafeOnCompleted(stateMachine.MoveNext);

		public void SetStateMachine(IAsyncStateMachine stateMachine)
		{
		}
	}

	public struct AsyncETVoidMethodBuilder
	{
		public static AsyncETVoidMethodBuilder Create() => new AsyncETVoidMethodBuilder();

		public ETVoid Task => default;

		public void SetResult()
		{
		}

		/// <summary>
		/// An exception that escapes a fire-and-forget method is logged and goes no further.
		/// </summary>
		public void SetException(Exception exception) => Log.Error(exception);

		public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine => stateMachine.MoveNext();

		public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine => awaiter.OnCompleted(stateMachine.MoveNext);

		public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine => awaiter.UnsafeOnCompleted(stateMachine.MoveNext);

		public void SetStateMachine(IAsyncStateMachine stateMachine)
		{
		}
	}
}
