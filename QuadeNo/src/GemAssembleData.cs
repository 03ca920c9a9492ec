/*
 * Plain data pair: an equipment unique id and an index.
 */
using UnityEngine;
using data;


public class GemAssembleData
{
    public PBUniqueId equipId;
    public uint idx;
}
