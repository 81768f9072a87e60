// Stand-in for NGUI's widgets and controls: UIWidget (size and alpha), UILabel, UISprite, UIButton,
// UIInput, UIProgressBar and UISlider. Nothing is drawn; they keep the state the game sets and reads.
using UnityEngine;

/// <summary>A widget is centred on its transform; width and height are in its local units.</summary>
public class UIWidget : MonoBehaviour
{
    public int width = 100;
    public int height = 100;
    public float alpha = 1f;
    /// <summary>NGUI sizes the widget to its art; blank art has no size, so it stays as it is.</summary>
    public void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    float mFillAmount = 1f;
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

public class UIInput : MonoBehaviour
{
    public string value = "";
}

public class UIProgressBar : MonoBehaviour
{
    float mValue = 1f;
    public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UISlider : UIProgressBar { }
