/*
 * Holds the physics layer index used for the player, as a constant.
 */
using UnityEngine;

public static class Layers {

    public const int PLAYER = 8;

}
