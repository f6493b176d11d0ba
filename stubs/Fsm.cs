// Stand-in for the PlayMaker plug-in's Fsm: no state machines run here; each event sent is printed.
using System;

public class Fsm
{
	public void Event(string eventName)
	{
		Console.WriteLine("[playmaker] event " + eventName);
	}
}
