// Stand-in for Unity's Behaviour: a component that can be enabled; a MonoBehaviour gets OnEnable/OnDisable.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool en = true;
		public bool enabled
		{
			get { return en; }
			set { if (en == value) return; en = value; if (this is MonoBehaviour mb) Host.Sync(mb); }
		}
	}
}
