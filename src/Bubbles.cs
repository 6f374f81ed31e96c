/*
 * MonoBehaviour with an empty constructor, Start and Update; it adds no behaviour.
 */
using UnityEngine;

public class Bubbles : MonoBehaviour
{
	public Bubbles()
	{
	}
	void Start()
	{
	}
	void Update()
	{
	}
}
