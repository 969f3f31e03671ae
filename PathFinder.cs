/*
 * Computes all-pairs shortest paths over an undirected weighted graph of up to 100 vertices with
 * the Floyd–Warshall algorithm. MakeGraph records the vertex range, writes the edges symmetrically
 * into m_Edges and copies them to m_Archs. It then relaxes every pair through every intermediate
 * vertex and records the last improving intermediate in m_Path. Search rebuilds a route
 * recursively from m_Path. The value 10000 serves both as the missing-edge distance and as the
 * no-intermediate marker.
 */
using System.Collections.Generic;

public class PathFinder
{
	private int m_uiMinVerIdx;

	private int m_uiMaxVerIdx;

	private double[,] m_Edges = new double[100, 100];

	private double[,] m_Archs = new double[100, 100];

	private int[,] m_Path = new int[100, 100];

	public PathFinder()
	{
		this.Init();
	}

	public void Init()
	{
		this.m_uiMinVerIdx = 0;
		this.m_uiMaxVerIdx = 0;
		for (int i = 0; i < 100; i++)
		{
			for (int j = 0; j < 100; j++)
			{
				if (i == j)
				{
					this.m_Edges[i, j] = 0.0;
				}
				else
				{
					this.m_Edges[i, j] = 10000.0;
				}
			}
		}
	}

	public void SetEdge(int uiFrom, int uiTo, double dWeight = 1.0)
	{
		// Edges with an end outside the current range are ignored; Init sets the range to 0..0.
		if (uiFrom >= this.m_uiMinVerIdx && uiFrom <= this.m_uiMaxVerIdx && uiTo >= this.m_uiMinVerIdx && uiTo <= this.m_uiMaxVerIdx)
		{
			this.m_Edges[uiFrom, uiTo] = dWeight;
			this.m_Edges[uiTo, uiFrom] = dWeight;
		}
	}

	public bool MakeGraph(int uiMinVerIdx, int uiMaxVerIdx, List<stEdgeNode> InputEdges)
	{
		bool result;
		// Only the upper bounds are checked, and edges from earlier calls stay in m_Edges until
		// Init runs again.
		if (uiMinVerIdx >= 100 || uiMaxVerIdx >= 100)
		{
			result = false;
		}
		else
		{
			this.m_uiMinVerIdx = uiMinVerIdx;
			this.m_uiMaxVerIdx = uiMaxVerIdx;
			for (int i = 0; i < InputEdges.Count; i++)
			{
				this.SetEdge(InputEdges[i].uiEdgeEnd1, InputEdges[i].uiEdgeEnd2, InputEdges[i].dWaight);
			}
			for (int j = 0; j < 100; j++)
			{
				for (int k = 0; k < 100; k++)
				{
					this.m_Archs[j, k] = this.m_Edges[j, k];
					this.m_Path[j, k] = 10000;
				}
			}
			// Relaxation covers all 100 vertices regardless of the range.
			for (int l = 0; l < 100; l++)
			{
				for (int m = 0; m < 100; m++)
				{
					for (int n = 0; n < 100; n++)
					{
						if (this.m_Archs[m, n] > this.m_Archs[m, l] + this.m_Archs[l, n])
						{
							this.m_Archs[m, n] = this.m_Archs[m, l] + this.m_Archs[l, n];
							this.m_Path[m, n] = l;
						}
					}
				}
			}
			result = true;
		}
		return result;
	}

	private void GetPath(uint uiFrom, uint uiTo, List<uint> NewPath)
	{
		uint uiMid = (uint)this.m_Path[uiFrom, uiTo];
		if (uiMid != 10000u)
		{
			this.GetPath(uiFrom, uiMid, NewPath);
			NewPath.Add(uiMid);
			this.GetPath(uiMid, uiTo, NewPath);
		}
	}

	public bool Search(uint uiFrom, uint uiTo, List<uint> NewPath)
	{
		bool result;
		// A distance still exactly 10000 means no route.
		if (this.m_Archs[uiFrom, uiTo] != 10000.0)
		{
			// The route excludes uiFrom and ends with uiTo, e.g. 0-1-2 gives [1, 2]; it is
			// appended without clearing NewPath.
			this.GetPath(uiFrom, uiTo, NewPath);
			NewPath.Add(uiTo);
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}
}
