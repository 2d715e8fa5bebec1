/*
 * Derives from GameTimer and adds nothing to it.
 */
using UnityEngine;

public class Timer : GameTimer
{
}
