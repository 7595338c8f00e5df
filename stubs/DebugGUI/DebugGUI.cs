// Stand-in for the DebugGUI graph plugin: keeps each graph's settings and values, draws nothing.
using System.Collections.Generic;
using UnityEngine;

public static class DebugGUI
{
	internal class GraphData
	{
		internal string label;
		internal float min;
		internal float max;
		internal int group;
		internal Color color;
		internal bool autoScale;
		internal readonly List<float> values = new List<float>();
	}

	private const int MaxValues = 1000;
	private static readonly Dictionary<object, GraphData> graphs = new Dictionary<object, GraphData>();

	public static void SetGraphProperties(object key, string label, float min, float max, int group, Color color, bool autoScale)
	{
		GraphData graph = Get(key);
		graph.label = label;
		graph.min = min;
		graph.max = max;
		graph.group = group;
		graph.color = color;
		graph.autoScale = autoScale;
	}

	public static void Graph(object key, float val)
	{
		List<float> values = Get(key).values;
		values.Add(val);
		if (values.Count > MaxValues)
		{
			values.RemoveAt(0);
		}
	}

	internal static void StandInReset()
	{
		graphs.Clear();
	}

	private static GraphData Get(object key)
	{
		if (!graphs.TryGetValue(key, out GraphData graph))
		{
			graph = new GraphData();
			graphs[key] = graph;
		}
		return graph;
	}
}
