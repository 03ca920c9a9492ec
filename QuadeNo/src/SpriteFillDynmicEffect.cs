using UnityEngine;

/// <summary>
/// Fills the UISprite it sits on: SetFillAmount at once, MoveToFillAmount at moveSpeed (fill per
/// second). A begin sprite, when given, marks the edge of the fill, moving in effectParent's space
/// over a square or a circle of the given size.
/// </summary>
public class SpriteFillDynmicEffect : MonoBehaviour
{
    public enum SpriteShapeType
    {
        Square,
        Circle,
    }

    public float moveSpeed = 1f;

    private SpriteShapeType shapeType;
    private float size;
    private Transform effectParent;
    private UISprite beginSprite;
    private UISprite sprite;

    private float nowFillAmount;
    private float targetFillAmount;

    public void Init(SpriteShapeType shape, float shapeSize, Transform parent, UISprite begin)
    {
        shapeType = shape;
        size = shapeSize;
        effectParent = parent;
        beginSprite = begin;
        sprite = GetComponent<UISprite>();
    }

    public void SetFillAmount(float amount)
    {
        nowFillAmount = amount;
        targetFillAmount = amount;
        Apply();
    }

    public void MoveToFillAmount(float amount)
    {
        targetFillAmount = amount;
    }

    void Update()
    {
        if (nowFillAmount == targetFillAmount)
        {
            return;
        }
        nowFillAmount = Mathf.MoveTowards(nowFillAmount, targetFillAmount, moveSpeed * Time.deltaTime);
        Apply();
    }

    private void Apply()
    {
        if (sprite == null)
        {
            sprite = GetComponent<UISprite>();
        }
        sprite.fillAmount = nowFillAmount;

        if (beginSprite == null)
        {
            return;
        }
        // The edge shows only while the fill is under way.
        beginSprite.gameObject.SetActive(nowFillAmount > 0f && nowFillAmount < 1f);
        Vector3 edge;
        if (shapeType == SpriteShapeType.Square)
        {
            // Fills from the bottom up.
            edge = new Vector3(0f, -size / 2f + nowFillAmount * size, 0f);
        }
        else
        {
            // Fills clockwise from the top.
            float angle = nowFillAmount * 2f * Mathf.PI;
            edge = new Vector3(Mathf.Sin(angle), Mathf.Cos(angle), 0f) * (size / 2f);
        }
        beginSprite.transform.position = effectParent.TransformPoint(edge);
    }
}
