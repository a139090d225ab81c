/*
 * Detects a rightward drag across this object's collider. While the left mouse button is held,
 * each frame raycasts from the pointer and remembers the x of the first hit. It calls the
 * swipe-right delegate whenever a later hit lies further right in world x.
 */
using UnityEngine;

public class UISwipeDetector : MonoBehaviour {
	
	public delegate void OnSwipeRight();
		
	OnSwipeRight m_onSwipeRight = null;
	
	bool		 m_swiping = false;
	float		 m_enterSwipingX = 0.0f;
	
	public void SetOnSwipeRightDelegate(OnSwipeRight onSwipeRight){
			
		m_onSwipeRight = onSwipeRight;
	}
		
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButton(0)){
				
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				
			RaycastHit hitInfo = new RaycastHit();
				
			if(Physics.Raycast(ray,out hitInfo)){
					
				if(hitInfo.collider == collider){
						
					if(!m_swiping){
						
						m_swiping = true;
							
						m_enterSwipingX = hitInfo.point.x;
					}
					else{
							
						if(hitInfo.point.x - m_enterSwipingX > 0 && m_onSwipeRight != null){
								
							m_onSwipeRight();
						}
					}
				}
				else
				{
					
					// Hitting another collider ends the swipe, so the next hit on this one sets a
					// new start.
					if(m_swiping){
						m_swiping = false;
					}
				}
			}
		}
		else if(Input.GetMouseButtonUp(0)){
				
			if(m_swiping){
					
				m_swiping = false;
			}
		}
		
	}
}
