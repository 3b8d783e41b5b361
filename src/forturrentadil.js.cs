/// <summary>
/// Each frame picks the nearest object tagged Enemy3 as the shared static target and enables its
/// TextureOnObjects. The turret turns toward it only while forTurrentOnCamera.anglecam lies
/// strictly between 0 and 35 degrees; otherwise it turns back toward refernce.
/// </summary>
[System.Serializable]
public class forturrentadil : UnityEngine.MonoBehaviour
{
	
	public UnityEngine.GameObject closest;
	public UnityEngine.GameObject refernce;
	public static UnityEngine.GameObject target;
	public float angel;
	public EnemyScript1 obj; 
	
	public static UnityEngine.GameObject TargetChild;
	public static string LookupTag;
	
	public UnityEngine.Transform ReferenceTransform;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	
	// closest keeps last frame's pick, so with no Enemy3 left target stays that object; once
	// destroyed it compares as null and the check below returns.
	target = this.closest;
	
	UnityEngine.GameObject[] targets = null;
				targets = UnityEngine.GameObject.FindGameObjectsWithTag("Enemy3");
				float distance = float.PositiveInfinity;
				
				
				for (int i = 0; i < targets.Length; i++) {
                UnityEngine.Vector3 diff = (UnityEngine.Vector3)(targets[i].transform.position - this.transform.position);
                // Squared distance keeps the same ordering as distance without a square root.
                float curDistance = diff.sqrMagnitude;
                if (curDistance < distance) {
                    closest = targets[i];
                    distance = curDistance;
                }
				target = closest;
							 
				
				// Runs on each pass, so it ends as the first child of the closest enemy; that
				// enemy must have at least one child.
				TargetChild = target.transform.GetChild (0).gameObject;
		}
	
			

		// Until an enemy is found the turret holds still; a target without TextureOnObjects throws.
		if (!target) return;
		TextureOnObjects textureScript = (TextureOnObjects)target.GetComponent(typeof(TextureOnObjects));
		textureScript.enabled = true;
	
		UnityEngine.Vector3 newHeading = target.transform.position - this.transform.position;
		angel = UnityEngine.Vector3.Angle(this.transform.forward, newHeading);
		if(!(UnityEngine.Mathf.Abs(forTurrentOnCamera.anglecam) <= 0) && !(UnityEngine.Mathf.Abs(forTurrentOnCamera.anglecam) >= 35))
		{
			// RotateTowards takes radians, so this turns at 1.5 rad/s; a 0.02 s frame gives 0.03
			// rad, about 1.7 degrees.
			float step = 1.5f * UnityEngine.Time.deltaTime;
			var newDir = UnityEngine.Vector3.RotateTowards(this.transform.forward, newHeading, step, 0.0f);
			UnityEngine.Debug.DrawRay(this.transform.position, newDir, UnityEngine.Color.red);
			//Rotate the arrow towards the target
			this.transform.rotation = UnityEngine.Quaternion.LookRotation(newDir);
		}
		else
		{
			var refernce = this.refernce.transform.position - this.transform.position;
			var backDir = UnityEngine.Vector3.RotateTowards(this.transform.forward, refernce, 1.5f*UnityEngine.Time.deltaTime, 0.0f);
			UnityEngine.Debug.DrawRay(this.transform.position, backDir, UnityEngine.Color.red);
			this.transform.rotation = UnityEngine.Quaternion.LookRotation(backDir);
		}
}
	
	public virtual void  Main (){
	}
}
