/*
 * Serializable pair of a MonoBehaviour reference and a context variable name.
 */
using UnityEngine;

[System.Serializable]
public class kgBehaviourContextVar
{
	public MonoBehaviour monoBehaviourRef;
	public string contextVar = string.Empty;
}
