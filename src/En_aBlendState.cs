/// <summary>
/// Fade state of a window that shows and hides by alpha blending; inv_disappear is hidden.
/// </summary>
public enum En_aBlendState
{
	inv_disappear = 0,
	appearing,
	vis_appear,
	disappearing
};
