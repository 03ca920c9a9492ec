/*
 * An empty class with no state, only a parameterless constructor.
 */
using UnityEngine;
using data;

public class NothingItem
{
    public NothingItem()
    {}
}
