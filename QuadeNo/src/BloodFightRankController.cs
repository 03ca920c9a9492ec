using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// Blood fight ranking popup, opened by the rank button of the blood fight page. It asks for the
/// ranking as it starts and lists the reply's roles, each with its level and the points of its best
/// spot. There is one live instance, reachable through Instance, and the reference is cleared on
/// destroy.
/// </summary>
public class BloodFightRankController : MonoBehaviour
{
    private static BloodFightRankController instance;

    private SpriteLink spriteLink;
    private List<GameObject> rows = new List<GameObject>();

    public static BloodFightRankController Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMessage.target = gameObject;
        btnMessage.functionName = "OnClickClose";
    }

    void Start()
    {
        // The ranking is kept by the cards fought with (four, five or six, the type plus 3); the
        // role's formation names its tier.
        int cards = HeroData.Instance.GetFormation().fightWarriors.Count;
        GSNetManager.Instance.SendCGGetBloodFightRankReq((uint)Mathf.Clamp(cards - 3, (int)EBloodFightRankType.BFRT_FourCards, (int)EBloodFightRankType.BFRT_SixCards));
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// One row for each role of the reply, in its order: the rank, the name, the level and the
    /// points of the role's best spot, as the blood fight page shows its own.
    /// </summary>
    public void OnRecvBloodFightRank(protocol.GCGetBloodFightRankAck data)
    {
        ScrollList list = spriteLink.GetScroll("list");
        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_PaiHang_Res);
        for (int i = 0; i < data.rank.Count; i++)
        {
            if (i >= rows.Count)
            {
                GameObject row = UIHelper.AddChild(list.grid.gameObject, prefab);
                row.name = "rank " + i;
                rows.Add(row);
            }
            rows[i].SetActive(true);
            PBBloodFightRankItem item = data.rank[i];
            SpriteLink link = rows[i].GetComponent<SpriteLink>();
            link.GetSpriteText("rank").text = string.Empty + (i + 1);
            LanguageManager.Instance.SetSpriteText(link.GetSpriteText("name"), item.nick);
            link.GetSpriteText("level").text = string.Empty + item.level;
            // A best spot of 0 (none yet) has no row in the ladder and shows 0 points.
            uint point = 0;
            if (item.final_spot != 0)
            {
                point = ConfigInstance.Instance().GetBlootFightBaseById(item.final_spot).point;
            }
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("points"), "static.bloodFight.points", point);
        }
        for (int i = data.rank.Count; i < rows.Count; i++)
        {
            rows[i].SetActive(false);
        }
        list.grid.Reposition();
    }

    private void OnClickClose(GameObject go)
    {
        Destroy(gameObject);
    }
}
