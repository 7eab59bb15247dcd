using UnityEngine;


public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public bool shouldTrack;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	void LateUpdate()
	{
        
            // 이동 회전각을 계산합니다.
            float targetRotationAngle = target.eulerAngles.y;
        
        
        // 이동 높이(y)를 계산합니다.
        float targetHeight = target.position.y + height;

		// 현재의 회전과 높이값을 얻습니다.
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		// 감쇠(Damping)를 이용하여 현재의 회전과 높이를 변화시킵니다. (서서히 감소시키거나 증가시킴)
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, targetRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, targetHeight, heightDamping * Time.deltaTime);

		// Converts the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

		// Set the position of the camera on the x-z plane to distance meteres behind the target
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;

		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		// 카메라의 방향을 언제나 타겟을 향하도록 한다.
		transform.LookAt(target,Vector3.up);
		
	}
	
	void Start()
    {
		
	}
    
    private void Update()
    {
     
    }
  
}
