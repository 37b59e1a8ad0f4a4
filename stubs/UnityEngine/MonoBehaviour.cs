// Stand-in for Unity's MonoBehaviour: coroutines and Invoke timers; the Host calls the lifecycle methods by name.
using System.Collections;
namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		// Lifecycle state: Awake done, OnEnable done (and not yet OnDisable), Start queued, Start done.
		internal bool awoken, on, startQueued, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName)
		{
			return Host.StartCoroutine(this, Host.CallMethod(this, methodName, true) as IEnumerator, methodName);
		}
		public void StopCoroutine(string methodName) { Host.StopCoroutines(this, methodName); }
		public void StopAllCoroutines() { Host.StopCoroutines(this, null); }

		public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time, 0f); }
		// A repeat rate of 0 or less calls once.
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Host.invokes.RemoveAll(i => ReferenceEquals(i.owner, this)); }
		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => ReferenceEquals(i.owner, this) && i.method == methodName); }
		public bool IsInvoking() { return Host.invokes.Exists(i => ReferenceEquals(i.owner, this)); }
		public bool IsInvoking(string methodName) { return Host.invokes.Exists(i => ReferenceEquals(i.owner, this) && i.method == methodName); }

		public static void print(object message) { Debug.Log(message); }
	}
}
