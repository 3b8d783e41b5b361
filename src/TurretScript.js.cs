/// <summary>
/// A component with no behaviour beyond an empty Main method.
/// </summary>
[System.Serializable]
public class TurretScript : UnityEngine.MonoBehaviour
{
	public virtual void  Main (){}
}
