/*
 * Runs the shop window's open and close as a chain of timed steps. Show slides the scroll in,
 * OpenScroll unrolls it, and ShowBody loads the shop body under it. Closing reverses this through
 * OnBodyClose, SlideOutScroll and ScrollCloseDone. Each step schedules the next by name with
 * Invoke, after a delay that lets the current animation play.
 */
using UnityEngine;

public class UIShop : MonoBehaviour {

	Camp.OnUICloseDelegate m_onUICloseDelegate = null;

	UIShopBody			m_shopBody = null;

	public UICashDisplay m_cashDisplay;

	public void Show(Camp.OnUICloseDelegate onUICloseDelegate){
			
		m_onUICloseDelegate = onUICloseDelegate;
		
		animation.Play("SlidInScroll");
			
		Invoke("OpenScroll",0.4f);
	}
	
	void OpenScroll(){
			
		SoundSpecific sSE = Hermes.GetSoundSpecific();
			
		Ekho.PlaySound(sSE.m_openScrollSE);
			
		animation.Play("OpenScroll");
			
		Invoke("ShowBody",0.55f);
	}
	
	void ShowBody(){
			
		// The body is spawned at this scroll's position. If the load does not yield a GameObject,
		// the body is skipped and no close chain can start from it.
		GameObject shopBodyGameObject = Instantiate(Resources.Load(ResourcePath.ShopBodyObject),transform.position,Quaternion.identity) as GameObject;
			
		if(shopBodyGameObject != null){
				
			shopBodyGameObject.transform.parent = transform;
				
			m_shopBody = shopBodyGameObject.GetComponent<UIShopBody>();
			
			m_shopBody.Initialize();
				
			m_shopBody.Show(OnBodyClose,m_cashDisplay);
		}
	}
	
	void OnBodyClose(){
			
		if(m_shopBody != null){
			// The body is only hidden here, so it stays out of view during the close animations;
			// it is destroyed later in ScrollCloseDone.
			m_shopBody.gameObject.SetActive(false);
		}
			
		animation.Play("CloseScroll");
			
		Invoke("SlideOutScroll",0.6f);
	}
	
	
	void SlideOutScroll(){
			
		animation.Play("SlidOutScroll");
			
		Invoke("ScrollCloseDone",0.3f);
	}
	
	void ScrollCloseDone(){
			
		if(m_shopBody != null){
				
			// The body is destroyed and unused assets are released before the caller's close
			// callback runs.
			Destroy(m_shopBody.gameObject);
				
			m_shopBody = null;

            Resources.UnloadUnusedAssets();
		}
			
		if(m_onUICloseDelegate != null){
			m_onUICloseDelegate();
		}
	}
}
