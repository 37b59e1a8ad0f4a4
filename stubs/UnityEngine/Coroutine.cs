// Stand-in for Unity's yield instructions: Coroutine, WaitForSeconds, AsyncOperation.
using System.Collections;
namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string method;
		internal bool done;
		internal object wait;   // what the routine last yielded
		internal float until;   // for WaitForSeconds
		internal int frame;     // the frame it yielded in
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}
}
