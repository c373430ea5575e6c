/*
 * Searches a transform's descendants depth-first, testing each child's name before looking inside
 * it. Returns the first match, or null if there is none; the parent itself is never compared.
 */
using UnityEngine;
    
public class TransformUtils
{
    public static Transform RecursiveFindChild(Transform parent, string childName)
    {
        foreach (Transform child in parent)
        {
            if (child.name == childName)
            {
                return child;
            }
            else
            {
                Transform found = RecursiveFindChild(child, childName);
                if (found != null)
                {
                    return found;
                }
            }
        }

        return null;
    }
}
