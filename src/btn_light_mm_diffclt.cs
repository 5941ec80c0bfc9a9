/// <summary>
/// Light mode button of the difficulty submenu: a click stores difficulty 1 for the current player.
/// </summary>
public class btn_light_mm_diffclt : btn_mode_mm_diffclt
{
	protected override int DifficultMode { get { return 1; } }
}
