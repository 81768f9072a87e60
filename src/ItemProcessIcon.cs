using UnityEngine;

/// <summary>
/// Timer icon for an active power-up; it slides in on start, takes a free vertical slot, and frees
/// it on hide.
/// </summary>
public class ItemProcessIcon : MonoBehaviour {
	
	public UISprite icon;
	
	public UISlider processBar;
	
	public ItemEffect effect;
	
	public TweenPosition tween;
	
	bool isShow;
	
	const float HEIGHT = -125;
	
	int yIndex = -1;

	// Use this for initialization
	void Start () {
		effect.OnChange+=OnChange;
		
		if(effect.HasEffect){
			Show();	
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if(effect == null){
			return;	
		}
		
		// Hide only once the effect has run out and the slide-in has reached x 320.
		if(effect.Process <= 0){
			if(tween.transform.localPosition.x >= 320){
			   Hide();	
			}
		}
		
		processBar.value = effect.Process;
		
	}
	
	void OnChange(bool isStart){
		if(isStart){
			Show();	
		}
		else{
			Hide();	
		}
	}
	
	public void Show(){
		AtlasManager.s_Instance.SetItemIconById(ConfigItem.GetByKey(effect.ItemId).ItemId,icon,false);  
		// The icon is refreshed even when already shown, so a restarted effect shows the current
		// item.
		if(isShow){
			return;	
		}
		
		isShow = true;
		
		yIndex = GamePlayPage.Instance.GetItemPos();
		
		// Each slot is 125 units lower; slot 2 sits at y -250.
		transform.localPosition = new Vector3(0,HEIGHT * yIndex,0);
		
		tween.ResetToBeginning();
		tween.Play();
	}
	
	public void Hide(){
		// Only a shown icon has a slot to return, a sound to play and a slide to reverse.
		if(!isShow){
			return;
		}
		GamePlayPage.Instance.ReturnItemPos(yIndex);
		isShow = false;
		tween.PlayReverse();
		AudioManager.Instance.PlayGameEffectsMusic(Sound.itemtimeup,false);
	}
	
	public void AfterTween(){
		
	}
}
