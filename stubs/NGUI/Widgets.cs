// Stand-in for NGUI: widgets, button and panel.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
}

public class UI2DSprite : UIWidget
{
    public Sprite sprite2D;
}

public class UIButton : MonoBehaviour
{
    // Whether clicks reach the button (NGUI switches its collider); the host sends OnClick only while true.
    public bool isEnabled = true;
}

public class UIPanel : MonoBehaviour
{
}
