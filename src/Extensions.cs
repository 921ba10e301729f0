/*
 * Changes only the alpha of an Image, keeping its RGB; Color is a struct, so it is read, edited
 * and assigned back. A null image is ignored.
 */
using UnityEngine;
using UnityEngine.UI;
 
public static class Extensions {
    public static void SetTransparency (this Image p_image, float p_transparency) {
         
        if (p_image != null) {
 
            Color color = p_image.color;
            color.a = p_transparency;
            p_image.color = color;
 
        }
         
    }
 
}
