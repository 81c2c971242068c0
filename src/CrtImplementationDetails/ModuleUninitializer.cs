/*
 * Runs cleanup callbacks when the application domain unloads or the process exits, newest first.
 * The static constructor creates the single instance, and its constructor subscribes
 * SingletonDomainUnload to both events. AddHandler pushes each callback onto the inherited Stack.
 * SingletonDomainUnload later walks the stack and calls each one with the event's own source and
 * arguments. Both methods hold the same static lock, so a handler cannot be added while the
 * callbacks are running.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails
{
	internal class ModuleUninitializer : Stack
	{
		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
				// Prepares the delegate ahead of time so it can run during shutdown.
				RuntimeHelpers.PrepareDelegate(handler);
				this.Push(handler);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(ModuleUninitializer.@lock);
				}
			}
		}

		[SecurityCritical]
		static ModuleUninitializer()
		{
			ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			EventHandler value = new EventHandler(this.SingletonDomainUnload);
			// The same handler serves both events.
			AppDomain.CurrentDomain.DomainUnload += value;
			AppDomain.CurrentDomain.ProcessExit += value;
		}

		[SecurityCritical]
		[PrePrepareMethod]
		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
				IEnumerator enumerator = this.GetEnumerator();
				try
				{
					// The Stack enumerator yields the most recently pushed handler first.
					while (enumerator.MoveNext())
					{
						((EventHandler)enumerator.Current)(source, arguments);
					}
				}
				finally
				{
					IDisposable disposable;
					if ((disposable = (enumerator as IDisposable)) != null)
					{
						disposable.Dispose();
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(ModuleUninitializer.@lock);
				}
			}
		}

		/// <summary>
		/// Static field initializers run before the static constructor body, so the lock exists
		/// before any instance is made.
		/// </summary>
		private static object @lock = new object();

		internal static ModuleUninitializer _ModuleUninitializer;
	}
}
