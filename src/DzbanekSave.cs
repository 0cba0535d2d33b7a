/*
 * One pot's record, stored as JSON by SaveGame; a saveID of -1 matches no saved pot, so saving it
 * makes a new one.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A pot's record.
/// </summary>
[Serializable]
public class DzbanekSave
{
	public int saveID = -1;
	public int glinka_id;
	public int ornament_id;
	public int bump_id;
	public List<int> wzorki = new List<int>();
	public List<int> farby = new List<int>();
}
