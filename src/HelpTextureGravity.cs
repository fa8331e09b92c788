/*
 * A help-page arrow that moves the shared GUITexture one image through resim1 to resim5 on each
 * click: backward when geri is set, forward otherwise. Going back from resim1 wraps around to
 * resim5. Going forward from resim5 clears the texture, loads scene 2 and spawns the loading
 * object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class HelpTextureGravity : MonoBehaviour
{
    public Texture2D resim1;

    public Texture2D resim2;

    public Texture2D resim3;

    public Texture2D resim4;

    public Texture2D resim5;

    public GUITexture GuiTexture;

    public bool geri;

    public GameObject loading;

    public void OnMouseDown()
    {
        if (geri)
        {
            // The shown texture is checked against each image in turn. For example, with resim3
            // shown and geri set, the third test matches and resim2 is shown. If the texture
            // matches none of the images, the click does nothing.
            if (RuntimeServices.EqualityOperator(GuiTexture.guiTexture.texture, resim1))
                GuiTexture.guiTexture.texture = resim5;
            else if (RuntimeServices.EqualityOperator(GuiTexture.guiTexture.texture, resim2))
                GuiTexture.guiTexture.texture = resim1;
            else if (RuntimeServices.EqualityOperator(GuiTexture.guiTexture.texture, resim3))
                GuiTexture.guiTexture.texture = resim2;
            else if (RuntimeServices.EqualityOperator(GuiTexture.guiTexture.texture, resim4))
                GuiTexture.guiTexture.texture = resim3;
            else if (RuntimeServices.EqualityOperator(GuiTexture.guiTexture.texture, resim5))
                GuiTexture.guiTexture.texture = resim4;
        }
        else if (!geri)
            if (RuntimeServices.EqualityOperator(GuiTexture.guiTexture.texture, resim1))
                GuiTexture.guiTexture.texture = resim2;
            else if (RuntimeServices.EqualityOperator(GuiTexture.guiTexture.texture, resim2))
                GuiTexture.guiTexture.texture = resim3;
            else if (RuntimeServices.EqualityOperator(GuiTexture.guiTexture.texture, resim3))
                GuiTexture.guiTexture.texture = resim4;
            else if (RuntimeServices.EqualityOperator(GuiTexture.guiTexture.texture, resim4))
                GuiTexture.guiTexture.texture = resim5;
            else if (RuntimeServices.EqualityOperator(GuiTexture.guiTexture.texture, resim5))
            {
                GuiTexture.guiTexture.texture = null;
                Application.LoadLevel(2);
                UnityEngine.Object.Instantiate(loading);
            }
    }

    public void Main()
    {
    }
}
