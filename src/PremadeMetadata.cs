using System;
using System.Collections.Generic;
using ProcGen;
using UnityEngine;

/// <summary>
/// Catalogue of the endless-mode premades, read from the Resources text asset PremadeMetadata.
/// Ids 0 to 4 are the rest and state-change sections the generator places by id; only ids from 100
/// up are picked at random, weighted by difficulty. Each id's prefab is Premades/Premade_(id).
/// </summary>
public static class PremadeMetadata
{
	public static Algorithm.PremadeData[] premades = new Algorithm.PremadeData[0];

	[Serializable]
	public class Entry
	{
		public int id;
		public float difficulty;
		public int length;
		public bool allowInNormal = true;
		public bool allowInTeleport = true;
		public bool allowInGravity = true;
		/// <summary>
		/// Lanes, relative to the lane the premade starts on, where it lets the course go on.
		/// </summary>
		public int[] endPoints;
	}

	[Serializable]
	public class Catalogue
	{
		public Entry[] premades;
	}

	/// <summary>
	/// Reloads the whole catalogue, so premades an earlier pool setup invalidated are back.
	/// </summary>
	public static void init()
	{
		List<Algorithm.PremadeData> list = new List<Algorithm.PremadeData>();
		TextAsset data = Resources.Load<TextAsset>("PremadeMetadata");
		Catalogue catalogue = data != null ? JsonUtility.FromJson<Catalogue>(data.text) : null;
		if (catalogue != null && catalogue.premades != null)
		{
			foreach (Entry entry in catalogue.premades)
			{
				int[] endPoints = entry.endPoints != null && entry.endPoints.Length > 0 ? entry.endPoints : new int[1];
				list.Add(new Algorithm.PremadeData(entry.id, entry.difficulty, entry.length, entry.allowInNormal, entry.allowInTeleport, entry.allowInGravity, endPoints));
			}
		}
		premades = list.ToArray();
	}

	/// <summary>
	/// Drops the premades whose prefab failed to load, so the generator never picks them.
	/// </summary>
	public static void InvalidatePremades(int[] ids)
	{
		premades = Array.FindAll(premades, premade => Array.IndexOf(ids, premade.id) == -1);
	}
}
