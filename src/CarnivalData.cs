/*
 * Private fields for one carnival task's state; nothing here reads them.
 */
using UnityEngine;

public class CarnivalData
{
	private int id;
	private bool rewarded;
	private bool finished;
	private int progress;// finished->finish target, unfinish->progress
	private int target;
}
