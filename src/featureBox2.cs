/// <summary>
/// featureBox for OnClickBox2's board.
/// </summary>
public class featureBox2 : featureBox {
	protected override string player () {
		return OnClickBox2.player;
	}
}
