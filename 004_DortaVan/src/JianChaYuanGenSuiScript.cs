/*
 * Declares an empty MonoBehaviour with no fields or methods.
 */
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using UnityEngine;
using YooAsset;

public class JianChaYuanGenSuiScript : MonoBehaviour
{
   
}
