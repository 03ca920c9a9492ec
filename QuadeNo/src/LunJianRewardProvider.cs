/*
 * Adapts LunJianRewardPanel to the dynamic grid's content-provider interface: each override
 * forwards straight to the panel's count, fetch, init and release methods, and the release ignores
 * the index.
 */
using UnityEngine;

public class LunJianRewardProvider : IUIGridDynContentProvider
{
    private LunJianRewardPanel reward;

    public LunJianRewardProvider(LunJianRewardPanel _reward)
    {
        reward = _reward;
    }

    public override GameObject FetchGameObject(int index)
    {
        return reward.FetchGO(index);
    }

    public override int GetContentCount()
    {
        return reward.GetContentCount();
    }

    public override void InitGameObject(int index)
    {
        reward.InitGO(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        reward.ReleaseObj(go);
    }
}
