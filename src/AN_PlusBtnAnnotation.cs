/// <summary>
/// Three annotation choices, none, bubble and inline, with implicit values 0, 1 and 2.
/// </summary>
public enum AN_PlusBtnAnnotation
{
    ANNOTATION_NONE,
    ANNOTATION_BUBBLE,
    ANNOTATION_INLINE,
}
