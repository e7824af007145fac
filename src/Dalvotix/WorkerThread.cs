using System;
using System.Collections;
using System.Threading;

namespace Dalvotix.Mobile.PPC
{
	/// <summary>
	/// Static state of the one background run at a time: a worker class derives from it and
	/// reports through it, and a screen polls it. A run is running from OnThreadStart until
	/// OnThreadFinish or OnThreadException, and complete after either.
	/// </summary>
	public class WorkerThread
	{
		public static ArrayList ThreadParameters = new ArrayList();
		public static Thread TheThread;
		public static volatile string ThreadMessage = "";
		public static volatile Exception ThreadException;

		private static volatile bool aborting;
		private static volatile bool running;
		private static volatile bool complete;

		public static bool IsAbortingThread
		{
			get { return aborting; }
		}

		public static bool ThreadStatusIsRunning
		{
			get { return running; }
		}

		public static bool ThreadStatusIsComplete
		{
			get { return complete; }
		}

		/// <summary>
		/// Clears what the last run left: its parameters, message, exception and abort request.
		/// </summary>
		public static void OnThreadStart()
		{
			ThreadParameters.Clear();
			ThreadMessage = "";
			ThreadException = null;
			aborting = false;
			complete = false;
			running = true;
		}

		/// <summary>
		/// The run already counts as running from OnThreadStart, so a worker that ends before this
		/// call is not marked running again.
		/// </summary>
		public static void OnThreadStarted()
		{
		}

		public static void OnThreadFinish()
		{
			running = false;
			complete = true;
		}

		/// <summary>
		/// The worker sets ThreadMessage and ThreadException before it calls this.
		/// </summary>
		public static void OnThreadException()
		{
			running = false;
			complete = true;
		}

		/// <summary>
		/// Only asks: the worker stops at its next check of IsAbortingThread.
		/// </summary>
		public static void AbortCurrentThread()
		{
			aborting = true;
		}
	}
}
