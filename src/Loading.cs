/*
 * Once loading reaches state 2, applies the player's saved workshop, toolbox and vulcanization
 * types, moves to state 3, and hides itself.
 */
using UnityEngine;

public class Loading : MonoBehaviour 
{
    void Update()
    {
        if (Gui.mLoadingState == 2)
        {
            Player.SetWorkshopType(Player.mWorkshopSet);
            Player.SetToolboxType(Player.mToolboxSet);
            Player.SetVulcanizationType(Player.mVulcanizationSet);
            Gui.mLoadingState = 3;
            gameObject.SetActive(false);
        }
    }
}
