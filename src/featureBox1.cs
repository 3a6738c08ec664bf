/// <summary>
/// featureBox for OnClickBox1's board.
/// </summary>
public class featureBox1 : featureBox {
	protected override string player () {
		return OnClickBox1.player;
	}
}
