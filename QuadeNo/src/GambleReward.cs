/*
 * Plain data pair of a loot number and an item, both initially empty.
 */
using UnityEngine;

public class GambleReward {
    public uint lootNum = 0;
    public ItemBase item = null;
}
