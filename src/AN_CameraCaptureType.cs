/// <summary>
/// Two capture modes, a thumbnail or a full-size photo, valued 0 and 1.
/// </summary>
public enum AN_CameraCaptureType
{
	Thumbnail,
	FullSizePhoto
}
