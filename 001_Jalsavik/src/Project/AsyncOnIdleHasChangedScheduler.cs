/*
 * Defers delegate calls until the Windows Forms message loop goes idle: Add queues a handler and
 * its arguments unless an equal call is already waiting, and the Application.Idle handler attached
 * in the constructor runs the queue in arrival order. Each queued call keeps a short stack trace
 * of where it was added, used only for logging.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;

namespace Jalsavik.Project {
	public class AsyncOnIdleHasChangedScheduler {
		private class CallInfo {
			private Delegate _callHandler;
			private object[] _parameters;
			private string _sender;

			public Delegate CallHandler {
				get {
					return _callHandler;
				}
			}

			public object[] Parameters {
				get {
					return _parameters;
				}
			}

			public string Sender {
				get {
					return _sender;
				}
			}

			public CallInfo(string sender, Delegate callHandler, params object[] parameters) {
				_callHandler = callHandler;
				_parameters = parameters;
				_sender = sender;
			}
		}

		private Queue<CallInfo> _callsQueue;

		public AsyncOnIdleHasChangedScheduler() {
			_callsQueue = new Queue<CallInfo>();
			Application.Idle += Application_Idle;
		}

		public void Add(Delegate callHandler, params object[] parameters) {
			// A call is a duplicate when Delegate.Equals matches the handler and every argument
			// matches by object.Equals, so adding (h, 1) twice queues it once.
			foreach (CallInfo c in _callsQueue) {
				if (c.CallHandler.Equals(callHandler) &&
					c.Parameters.Length == parameters.Length)
				{
					bool isEqual = true;

					for (int i = 0; i < c.Parameters.Length; i++) {
						if (!object.Equals(c.Parameters[i], parameters[i])) {
							isEqual = false;
							break;
						}
					}

					if (isEqual) {
						Log.Debug("Ignoring command because it is a duplicate and already in the queue (\"{0}\"; \"{1}\").", callHandler.Method.ToString(), callHandler.Target == null ? "" : callHandler.Target.ToString());
						return; // Don't add this new call
					}
				}
			}

			_callsQueue.Enqueue(new CallInfo(Log.GetCompleteShortStackTrace(1, 16), callHandler, parameters));
		}

		private void Application_Idle(object sender, EventArgs e) {
			if (_callsQueue.Count > 0) {
				// Calls added by running handlers are drained in the same pass, so the log may
				// show 3/2.
				int num = _callsQueue.Count;
				int i = 1;
				while (_callsQueue.Count > 0) {
					CallInfo callInfo = _callsQueue.Dequeue();
					string tarNameStr = "";
					object tar = callInfo.CallHandler.Target;
					while (tar != null) {
						tarNameStr += "-> " + tar.ToString();
						if (!(tar is Delegate)) {
							break;
						}
						tar = ((Delegate)tar).Target;
					}
					Log.Debug("Application.Idle ({0}/{1}): Execute scheduled call (Handler: \"{2}\") (Sender: \"{3}\")", i++, num, tarNameStr, callInfo.Sender);
					try {
						callInfo.CallHandler.DynamicInvoke(callInfo.Parameters);
					}
					catch (TargetInvocationException ex) {
						throw ex.InnerException;
					}
				}
				Log.Debug("Application.Idle Done.");
			}
		}
	}
}
