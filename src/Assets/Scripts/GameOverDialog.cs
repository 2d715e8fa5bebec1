/*
 * Declares an empty type with no members and no base class.
 */
using UnityEngine;

public class GameOverDialog
{
}
