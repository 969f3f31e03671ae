
/// <summary>
/// Holds one weighted edge between two vertex indices, weight 1 by default.
/// </summary>
public class stEdgeNode
{
	public int uiEdgeEnd1;

	public int uiEdgeEnd2;

	public double dWaight;

	public stEdgeNode(int uiEnd1, int uiEnd2, double dW = 1.0)
	{
		this.uiEdgeEnd1 = uiEnd1;
		this.uiEdgeEnd2 = uiEnd2;
		this.dWaight = dW;
	}
}
