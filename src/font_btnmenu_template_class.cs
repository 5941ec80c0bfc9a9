/*
 * Registers this 3D-text font template with MainMenuGlobClass, choosing the setter by the object's
 * exact name, with SetReferenceFontBtnMenuTeplateObj for any other name.
 */
using UnityEngine;

public class font_btnmenu_template_class : MonoBehaviour
{
    void Awake()
    {
        if (gameObject.name == "Text3dArialFontTemplate")
            MainMenuGlobClass.SetReferenceFontArialTeplateObj(gameObject);
        else if (gameObject.name == "Text3dGeorgeFontTemplate")
            MainMenuGlobClass.SetReferenceFontGeorgiaTeplateObj(gameObject);
        else MainMenuGlobClass.SetReferenceFontBtnMenuTeplateObj(gameObject);
        // DontDestroyOnLoad keeps the template through scene loads, and deactivating it keeps it
        // hidden while MainMenuGlobClass still holds the reference.
        DontDestroyOnLoad(gameObject);
        gameObject.SetActive(false);
    }
}
