/// <summary>
/// Normal mode button of the difficulty submenu: a click stores difficulty 2 for the current player.
/// </summary>
public class btn_normal_mm_diffclt : btn_mode_mm_diffclt
{
	protected override int DifficultMode { get { return 2; } }
}
