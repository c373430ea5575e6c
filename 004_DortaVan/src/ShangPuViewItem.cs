/*
 * Holds the UI references of one list row, plus a callback the owning view sets for each row, so
 * UpdateCell can redraw the row for the add-max state.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

public class ShangPuViewItem : MonoBehaviour
{
    public Text btnTxt;
    public Image btnIcon;
    public Text descTxt;
    public Slider energyBar;


    public Text info_name;
    public Text info_prod_rate;
    public Text info_materials;
    public Text info_end_time;

    /// <summary>
    /// Placeholder rows never set this, so UpdateCell does nothing for them.
    /// </summary>
    public Action<bool> onUpdateCell;

    public void UpdateCell(bool addMax)
    {
        onUpdateCell?.Invoke(addMax);
    }

}
