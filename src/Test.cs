/*
 * Empty MonoBehaviour whose Start, Update and Main methods do nothing.
 */
using System;
using UnityEngine;
[Serializable]
public class Test : MonoBehaviour
{
	public Test()
	{
	}
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
	}
	public virtual void  Main()
	{
	}
}
