// Stand-in for TextureScale (the community script that resizes a Texture2D in place): the
// texture is resampled to the new size, by nearest pixel (Point) or by blending the four
// nearest pixels (Bilinear).
using UnityEngine;

public class TextureScale
{
    public static void Point(Texture2D tex, int newWidth, int newHeight)
    {
        Scale(tex, newWidth, newHeight, false);
    }

    public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
    {
        Scale(tex, newWidth, newHeight, true);
    }

    private static void Scale(Texture2D tex, int newWidth, int newHeight, bool bilinear)
    {
        int oldWidth = tex.width;
        int oldHeight = tex.height;
        if (oldWidth == 0 || oldHeight == 0)
        {
            tex.Resize(newWidth, newHeight);
            return;
        }
        Color[] source = tex.GetPixels();
        Color[] target = new Color[newWidth * newHeight];
        float ratioX = (float)oldWidth / newWidth;
        float ratioY = (float)oldHeight / newHeight;
        for (int y = 0; y < newHeight; y++)
        {
            for (int x = 0; x < newWidth; x++)
            {
                Color c;
                if (bilinear)
                {
                    float fx = Mathf.Clamp((x + 0.5f) * ratioX - 0.5f, 0, oldWidth - 1);
                    float fy = Mathf.Clamp((y + 0.5f) * ratioY - 0.5f, 0, oldHeight - 1);
                    int x0 = (int)fx;
                    int y0 = (int)fy;
                    int x1 = Mathf.Min(x0 + 1, oldWidth - 1);
                    int y1 = Mathf.Min(y0 + 1, oldHeight - 1);
                    Color bottom = Color.Lerp(source[y0 * oldWidth + x0], source[y0 * oldWidth + x1], fx - x0);
                    Color top = Color.Lerp(source[y1 * oldWidth + x0], source[y1 * oldWidth + x1], fx - x0);
                    c = Color.Lerp(bottom, top, fy - y0);
                }
                else
                {
                    c = source[(int)(y * ratioY) * oldWidth + (int)(x * ratioX)];
                }
                target[y * newWidth + x] = c;
            }
        }
        tex.Resize(newWidth, newHeight);
        tex.SetPixels(target);
        tex.Apply();
    }
}
