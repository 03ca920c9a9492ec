/*
 * Plain data holder with an ID, timing, hero flag, atlas path, sprite name and text.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using data;

public class StoryTalkTemplate
{
	public StoryTalkTemplate(){}

	public uint Id;
	public uint timing;
	public bool isHero;
	public string atlasPath;
	public string spriteName;
	public string text;
}
