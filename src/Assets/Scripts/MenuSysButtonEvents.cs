/*
 * Adds no members and behaves exactly like its base, MenuSysData.
 */
using UnityEngine;

public class MenuSysButtonEvents : MenuSysData
{
	
}
