/// <summary>
/// Details of the game's screens.
/// </summary>
public class UIDetail {
	public static int chapter;	//シェア画面に表示する章
}
