using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class ComboLevelTable
{
	public int standardLine;		// 발동 표준 라인
	public float attackIncreseFactor;	// 공격력 증가

	/// <summary>
	/// XmlSerializer needs this public parameterless constructor to create rows.
	/// </summary>
	public ComboLevelTable( ) 
	{
	}
}
