// Stand-in for the PlayMaker plug-in's state machine component: it holds an Fsm that the game sends events to.
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
	public Fsm Fsm = new Fsm();
}
