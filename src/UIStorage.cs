/*
 * Runs the storage window's scroll sequence. Show slides the scroll in, OpenScroll plays a sound
 * and unrolls it, and ShowBody loads, parents, initializes and shows the storage body. Closing
 * runs OnBodyClose, SlideOutScroll and ScrollCloseDone before calling the caller's delegate. Each
 * step is scheduled by name with Invoke.
 */
using UnityEngine;

public class UIStorage : MonoBehaviour {

	Camp.OnUICloseDelegate m_onUICloseDelegate = null;

	UIStorageBody	  m_storageBody = null;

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
			
		GameObject storageBodyGameObject = Instantiate(Resources.Load(ResourcePath.StorageBodyObject),transform.position,Quaternion.identity) as GameObject;
			
		if(storageBodyGameObject != null){
				
			storageBodyGameObject.transform.parent = transform;
            // NGUITools.AddChild creates a new empty child object under the body.
            NGUITools.AddChild(storageBodyGameObject);
				
			m_storageBody = storageBodyGameObject.GetComponent<UIStorageBody>();
			
			m_storageBody.Initialize();
				
			m_storageBody.Show(OnBodyClose);
		}
	}
	
	void OnBodyClose(){
			
		if(m_storageBody != null){
			// The body is only hidden here; ScrollCloseDone destroys it once the close animations
			// have had time to finish.
			m_storageBody.gameObject.SetActive(false);
		}
			
		animation.Play("CloseScroll");
			
		Invoke("SlideOutScroll",0.6f);
	}
	
	void SlideOutScroll(){
			
		animation.Play("SlidOutScroll");
			
		Invoke("ScrollCloseDone",0.3f);
	}
	
	void ScrollCloseDone(){
			
		if(m_storageBody != null){
				
			Destroy(m_storageBody.gameObject);
				
			m_storageBody = null;

            Resources.UnloadUnusedAssets();
		}
			
		if(m_onUICloseDelegate != null){
			m_onUICloseDelegate();
		}
	}
}
