[System.Serializable]
public class forTurrentOnCamera : UnityEngine.MonoBehaviour
{
	public static float anglecam; 
	public static UnityEngine.Quaternion defaultpos;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	
		
		// This reads the target set by forturrentadil, and waits until that has found an enemy.
		if (!forturrentadil.target) return;
		UnityEngine.Vector3 heading = forturrentadil.target.transform.position - this.transform.position;
		
		
		// Vector3.Angle is unsigned, from 0 to 180, so left and right give the same value.
		anglecam = UnityEngine.Vector3.Angle(this.transform.forward, heading);
		
	}
	
	public virtual void  Main (){
	}
}
