/*
 * Holds share and comment URLs for one client type.
 */
using QuadeNo;
using Mono.Data.Sqlite;


public class UrlLinkTemplate
{	
	public uint clientType;
	public string shareUrl;
	public string commentUrl;
}
