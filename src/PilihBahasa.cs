/*
 * Works as the language picker prefab: it keeps only the sprite for the current language. Either
 * button sets LANGUAGE and destroys the picker, which ends the wait in AutoRun.ChangeLang.
 */
using UnityEngine;

public class PilihBahasa : MonoBehaviour
{
    public UIButton btnIndo;
	public UIButton btnEng;
	
	public exSprite lakomIndo;
    public exSprite lakomEng;
	
    // Use this for initialization
    void Start()
    {
	    if(GlobalDefines.Instance.LANGUAGE == "Indo")
        {
            Destroy(lakomEng.gameObject);
        }else{
            Destroy(lakomIndo.gameObject);			
        }
	    btnIndo.SetValueChangedDelegate(changeLang);
	    btnEng.SetValueChangedDelegate(changeLang);
    }
    
    void changeLang(IUIObject obj)
    {
        // Any button whose name lacks "Eng" selects Indo.
        if(obj.name.Contains("Eng"))
        {
            GlobalDefines.Instance.LANGUAGE = "Eng";
        }else{
            GlobalDefines.Instance.LANGUAGE = "Indo";
        }
        
        Destroy(gameObject);
    }
    
}
